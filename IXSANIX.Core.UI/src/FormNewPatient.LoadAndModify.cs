/*
 * Moves one patient record between a PatientInformation object, the entry form's controls and the
 * exam store. LoadPatientInfo fills the controls from a record and then decides which fields stay
 * editable according to ShowNewPatienInfo, and ModifyPatientInfo passes every field of a record to
 * UpdateExamMasterRow. IsPatientIDExist looks up the typed patient ID. When a match exists, it
 * either copies that patient's demographics into the form for checking, or saves a new record,
 * opens a sample viewer and closes this form. On closing, FormClosing may ask before discarding
 * changes and then snapshots the controls into controlInitialState, and FormClosed clears shared
 * Common flags and refreshes other views after a save; the checkModified flag links the
 * duplicate-ID path to that closing prompt.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using AxSampleOCXLib;
namespace IXSANIX.Core.UI
{
    //患者信息输入窗口
    public partial class FormNewPatient : Form
    {
        /// <summary>
        /// 载入病人信息
        /// </summary>
        /// <param name="patientInfo">病人信息</param>
        private void LoadPatientInfo(PatientInformation patientInfo)
        {
            //病人基本信息
            txtPatientID.Text = patientInfo.PatientID;
            //en-us 姓名拆分
            Setting.FormPatientInfoSetting FormPatientInfoSettingForm = new Setting.FormPatientInfoSetting();
            // A settings form is created on every load only to read its Name flag. When true, the
            // name is shown in two boxes (last name and given name), otherwise in one box.
            // IsPatientIDExist and SaveInitialState read the same flag in the same way, so all
            // three must agree on the layout.
            if (FormPatientInfoSettingForm.Name == true)
            {

                this.tableLayoutPanel_LastName.Visible = true;
                if (!String.IsNullOrEmpty(patientInfo.PatientName))
                {
                    string UserName = string.Empty;
                    string LastName = string.Empty;
                    // The stored name uses '^' between parts: "Smith^John" gives last name "Smith"
                    // and given name "John". Unlike the duplicate-ID fill below, a name without
                    // '^' such as "Smith" goes entirely into the last-name box and txtName is
                    // emptied. Parts after the second, as in "A^B^C", are not shown.
                    string[] sArray = patientInfo.PatientName.Split('^');
                    if (sArray != null)
                    {
                        if (sArray.Length > 1)
                        {
                            UserName = sArray[1].ToString();
                            LastName = sArray[0].ToString();
                        }
                        else
                        {
                            LastName = sArray[0].ToString();
                        }
                        this.txtName.Text = UserName;
                        this.textBoxRegex_LastName.Text = LastName;
                    }
                }
                else
                {
                    this.txtName.Text = "";
                    this.textBoxRegex_LastName.Text = "";
                }

            }
            else
            {
                this.tableLayoutPanel_LastName.Visible = false;
                if (!String.IsNullOrEmpty(patientInfo.PatientName))
                {
                    // With the split layout off, each '^' becomes a space in the single name box.
                    this.txtName.Text = patientInfo.PatientName.Replace("^", " ");
                }
                else
                {
                    this.txtName.Text = "";
                }
            }
            // Sex, consultation purpose, age unit, patient source, race, the two custom fields and
            // the device are written only when the record has a value, so an empty value leaves
            // whatever the control already held. Many other fields are explicitly cleared to null
            // instead.
            if (!string.IsNullOrEmpty(patientInfo.PatientSex))
            {
                this.cbosex.SelectedValue = patientInfo.PatientSex;
            }
            if (!string.IsNullOrEmpty(patientInfo.ConsultationPurpose))
            {
                this.txtcheckmsg.Text = patientInfo.ConsultationPurpose;
            }
            // Birth date takes precedence over age. When BirthDate is set, only the date picker is
            // written and txtAge is left unchanged. The age box is filled only when there is no
            // birth date, and it is cleared when neither value is present.
            if (patientInfo.BirthDate != null)
            {
                dtpBirth.Value = patientInfo.BirthDate.Value;
            }
            else if (patientInfo.Age != null)
            {
                txtAge.Text = patientInfo.Age.ToString();
            }
            else
            {
                txtAge.Text = null;

            }
            if (!string.IsNullOrEmpty(patientInfo.AgeUnit))
            {
                cboAge.SelectedValue = patientInfo.AgeUnit;//ageUnit
            }
            //病人查询信息
            if (!string.IsNullOrEmpty(patientInfo.RequestDeptName))
            {
                this.comboBox_requestDept.Text = patientInfo.RequestDeptName;
            }
            else
            {
                comboBox_requestDept.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.PatientSource))
            {
                this.comboBox_patientComeFrom.SelectedValue = patientInfo.PatientSource;
            }
            if (!string.IsNullOrEmpty(patientInfo.VisitID))
            {
                this.txtOutpatientID.Text = patientInfo.VisitID;
            }
            else
            {
                txtOutpatientID.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.SickbedNo))
            {
                this.txtBedNO.Text = patientInfo.SickbedNo;
            }
            else
            {
                txtBedNO.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.ClinDiag))
            {
                this.cboClinicalDiagnose.Text = patientInfo.ClinDiag;
            }
            else
            {
                cboClinicalDiagnose.Text = null;
            }
            // en - us
            if (patientInfo.ExamClass == "1")
            {
                // Within exam class "1", item codes 1, 2, 8 and 9 all select resting ECG, 4
                // selects HRV, 5 selects rdoVECGandSAECG and 10 selects drug study; any other code
                // leaves all four unchecked. The exercise button is unchecked in every class "1"
                // case.
                if (patientInfo.ExamItem == "1" || patientInfo.ExamItem == "2" || patientInfo.ExamItem == "8"|| patientInfo.ExamItem == "9")
                {
                    this.rdoRestingECG.Checked = true;
                    this.rdoHRV.Checked = false;
                    this.rdoVECGandSAECG.Checked = false;
                    this.raoDrugStudy.Checked = false;
                }
                else if (patientInfo.ExamItem == "4")
                {
                    this.rdoHRV.Checked = true;
                    this.rdoRestingECG.Checked = false;
                    this.rdoVECGandSAECG.Checked = false;
                    this.raoDrugStudy.Checked = false;
                }
                else if (patientInfo.ExamItem == "5")
                {
                    this.rdoVECGandSAECG.Checked = true;
                    this.rdoRestingECG.Checked = false;
                    this.rdoHRV.Checked = false;
                    this.raoDrugStudy.Checked = false;
                }
                else if (patientInfo.ExamItem == "10")
                {
                    this.rdoVECGandSAECG.Checked = false;
                    this.rdoRestingECG.Checked = false;
                    this.rdoHRV.Checked = false;
                    this.raoDrugStudy.Checked = true;
                }
                else
                {
                    this.rdoRestingECG.Checked = false;
                    this.rdoHRV.Checked = false;
                    this.rdoVECGandSAECG.Checked = false;
                    this.raoDrugStudy.Checked = false;
                }
                this.radioButtonExerciseECG.Checked = false;
            }
            else if (radioButtonExerciseECG.Visible && patientInfo.ExamClass == "2")
            {
                // Class "2" checks the exercise button only while that button is visible; when it
                // is hidden, class "2" falls to the last branch and nothing is checked.
                // raoDrugStudy is not touched in this branch or the next, so it keeps its earlier
                // state.
                this.rdoRestingECG.Checked = false;
                this.rdoHRV.Checked = false;
                this.rdoVECGandSAECG.Checked = false;
                this.radioButtonExerciseECG.Checked = true;
            }
            else
            {
                this.rdoRestingECG.Checked = false;
                this.rdoVECGandSAECG.Checked = false;
                this.rdoHRV.Checked = false;
                this.radioButtonExerciseECG.Checked = false;
            }

            // Only the exact string "1" checks the pacemaker box; null, empty or any other value
            // clears it.
            if (patientInfo.Pacemake == "1")
            {
                this.chkPacemaker.Checked = true;
            }
            else
            {
                this.chkPacemaker.Checked = false;
            }

            #region 根据菜单选项控制各个选项框可编辑性
            // This region runs after the exam-type buttons were set from the record, so its
            // choices win. In PatientIDSample mode resting ECG ends up checked whatever ExamItem
            // held, and in every other mode the type buttons are disabled.
            if (Common.ShowPatientInfoType.PatientIDSample == ShowNewPatienInfo)
            {
                rdoRestingECG.Enabled = true;
                rdoRestingECG.Checked = true;
                rdoHRV.Enabled = true;
                rdoVECGandSAECG.Enabled = true;

                // The exercise button starts disabled here and is enabled only when
                // Common.IsShowExerciseForm or Common.IsPcecgDemo is true; while it is hidden its
                // Enabled state is not changed.
                if (radioButtonExerciseECG.Visible)
                {
                    radioButtonExerciseECG.Enabled = false;
                    if (Common.IsShowExerciseForm || Common.IsPcecgDemo)
                    {
                        radioButtonExerciseECG.Enabled = true;
                    }
                }
            }
            else
            {
                rdoRestingECG.Enabled = false;
                rdoHRV.Enabled = false;
                rdoVECGandSAECG.Enabled = false;
                raoDrugStudy.Enabled = false;
                if (radioButtonExerciseECG.Visible)
                {
                    radioButtonExerciseECG.Enabled = false;
                }
            }

            // Every direct child of leftcontrol is disabled first and the listed panels are
            // re-enabled afterwards. The re-enable steps must follow the loop, or the loop would
            // switch them off again.
            if (Common.ShowPatientInfoType.ModifyPatientInfoByPatientID == ShowNewPatienInfo)
            {
                //禁用大部分信息
                foreach (Control c in this.leftcontrol.Controls)
                {
                    c.Enabled = false;
                }
                ixsanixGroupBox1.Enabled = true;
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
                // Editing by exam ID only disables the exam department panel; everything else
                // keeps the state set above.
                tbLpnlExamDept.Enabled = false;
            }

            // This is a separate if, so it runs after the modify-mode settings above. In merge
            // mode the demographic panels are disabled and txtPatientID is the one editable
            // identity field; every other mode makes the ID read-only.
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

                //病人的类别和部位不允许修改
                rdoRestingECG.Enabled = false;
                rdoHRV.Enabled = false;
                rdoVECGandSAECG.Enabled = false;
            }
            else
            {
                txtPatientID.Enabled = false;
            }
            #endregion

            //生命体征
            #region 对血压信息判断，看是否有单位信息。
            if (patientInfo.SystolicPressure != null)
            {

                // The unit label's trimmed text picks the display. "mmHg" and any unrecognised
                // text show the stored value as is, while "kPa" divides it by 1000, so a stored
                // 120 is shown as 0.12 with the current culture's decimal separator. The diastolic
                // block below applies the same rule.
                string temValue = label_pressureUnit.Text.Trim();

                if (temValue == "mmHg")
                {

                    txtSystolic.Text = patientInfo.SystolicPressure.ToString();
                }

                else if (temValue == "kPa")
                {

                    double cache_SystolicPressure = Convert.ToDouble(patientInfo.SystolicPressure) / 1000;
                    txtSystolic.Text = cache_SystolicPressure.ToString();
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
                string temValue = label_pressureUnit.Text.Trim();

                if (temValue == "mmHg")
                {

                    txtDiastolic.Text = patientInfo.DiastolicPressure.ToString();
                }
                else if (temValue == "kPa")
                {

                    double cache_DiastolicPressure = Convert.ToDouble(patientInfo.DiastolicPressure) / 1000;
                    txtDiastolic.Text = cache_DiastolicPressure.ToString();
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
            #endregion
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
            //初始化英文名称
            AcUserManagement.GetInstance();
            // The requesting physician passes through CommonFunc.ChangeOtherName before display;
            // an empty value clears the combo.
            if (!string.IsNullOrEmpty(patientInfo.RequestPhysician))
            {
                comboBox_requestDoctor.Text = IXSANIX.Core.CommonSettings.CommonFunc.ChangeOtherName(patientInfo.RequestPhysician);
            }
            else
            {
                comboBox_requestDoctor.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.DiseaseHistory))
            {
                this.cboHistory.Text = patientInfo.DiseaseHistory;
            }
            else
            {
                cboHistory.Text = null;
            }

            // Drug, telephone and address, and further down request ID and doctor advice, are
            // assigned without checks, so a null in the record empties the box.
            comboBox_drug.Text = patientInfo.DrugUsage;
            txtTelephone.Text = patientInfo.PhoneNumber;
            txtAddress.Text = patientInfo.MailingAddress;
            if (!string.IsNullOrEmpty(patientInfo.Custom1))
            {
                txtCustom1.Text = patientInfo.Custom1;
            }
            if (!string.IsNullOrEmpty(patientInfo.Custom2))
            {
                txtCustom2.Text = patientInfo.Custom2;
            }
            try
            {
                // Any value other than the exact empty string, null included, is tried as the
                // selected department. Only an empty string falls back to the first list entry,
                // and only when the list has items. Exceptions from the selection are swallowed so
                // the rest of the load still runs.
                if (patientInfo.PerformedDept != string.Empty)
                {
                    this.comboBox_examDept.SelectedValue = patientInfo.PerformedDept;
                }
                else if (this.comboBox_examDept.Items.Count > 0)
                {
                    this.comboBox_examDept.SelectedIndex = 0;
                }
            }
            catch
            {
            }
            //技师初始化
            try
            {
                // A record value is selected by value. When the record has none, editing an
                // existing record (isModify) applies that empty value as is, while new entry types
                // in the default from custom.Technician. That default is then blanked if the combo
                // is disabled, so no default shows in a locked box.
                if (!string.IsNullOrEmpty(patientInfo.Technician))
                    this.cboTechnician.SelectedValue = patientInfo.Technician;
                else
                {
                    if (isModify)
                        this.cboTechnician.SelectedValue = patientInfo.Technician;
                    else
                    {
                        this.cboTechnician.Text = custom.Technician;
                        if (!cboTechnician.Enabled)
                        {
                            this.cboTechnician.Text = string.Empty;
                        }
                    }
                }
            }
            catch
            {
            }
            //诊断医生初始化
            try
            {
                // Follows the same three-way rule as the technician, with custom.DiagPhysician as
                // the new-entry default.
                if (!string.IsNullOrEmpty(patientInfo.Diagnostician))
                    this.cboDiagPhysician.SelectedValue = patientInfo.Diagnostician;
                else
                {
                    if (isModify)
                        this.cboDiagPhysician.SelectedValue = patientInfo.Diagnostician;
                    else
                    {
                        this.cboDiagPhysician.Text = custom.DiagPhysician;
                        if (!cboDiagPhysician.Enabled)
                        {
                            this.cboDiagPhysician.Text = string.Empty;
                        }
                    }
                }
            }
            catch
            {
            }
            //紧急度
            try
            {
                // Severity and priority are assigned directly by value; any exception from either
                // assignment is swallowed.
                this.comboBox_severity.SelectedValue = patientInfo.SeverityCode;
            }
            catch { }
            //优先处理
            try
            {
                this.cbo_PRIORITY.SelectedValue = patientInfo.Priority;
            }
            catch { }
            // FEE is shown through ToString. The currency label is replaced only for EUR, RMB, USD
            // and HKD, using strings looked up by key; any other code leaves the label's current
            // text.
            this.textBoxRateFee.Text = patientInfo.FEE.ToString();
            if (patientInfo.CURRENCY_UNIT == "EUR")
                this.lblRateFeeUnit.Text = MultiLanguageSet.GetString("eur_eur", "欧元");
            else if (patientInfo.CURRENCY_UNIT == "RMB")
                this.lblRateFeeUnit.Text = MultiLanguageSet.GetString("rmb_rmb", "元");
            else if (patientInfo.CURRENCY_UNIT == "USD")
                this.lblRateFeeUnit.Text = MultiLanguageSet.GetString("usb_usb", "美元");
            else if (patientInfo.CURRENCY_UNIT == "HKD")
                this.lblRateFeeUnit.Text = MultiLanguageSet.GetString("hkd_hkd", "港元");

            // Weight is written when present. A null weight clears the box, like height.
            if (patientInfo.BodyWeight != null)
            {
                this.txtWeight.Text = patientInfo.BodyWeight.ToString();
            }
            else
            {
                this.txtWeight.Text = null;
            }
            this.textBoxRequestID.Text = patientInfo.AppointID;
            this.textBox_DOCTORADVICE.Text = patientInfo.DoctorAdvice;
            if (!string.IsNullOrEmpty(patientInfo.DeviceID))
            {
                this.comboBox_machine.SelectedValue = patientInfo.DeviceID;
            }
        }

        /// <summary>
        /// 修改病人资料
        /// </summary>
        /// <param name="patientInfo"></param>
        /// <returns></returns>
        private bool ModifyPatientInfo(PatientInformation patientInfo)
        {
            // Sends every field of the record, by position, to UpdateExamMasterRow keyed by
            // ExamID. Returns true when that call returns a non-empty string, and false for null
            // or empty. Height, weight and both pressures go through Common.ToInt first. The
            // current user from IXSANIXDataCenter.Default.User is inserted between Pacemake and
            // Priority, so the argument order must match the callee's parameter list exactly.
            if (!string.IsNullOrEmpty(AcRgExam.GetAcRgExam().UpdateExamMasterRow(
                                        patientInfo.ExamID,
                                        patientInfo.AppointID,
                                        patientInfo.PerformedDept,
                                        patientInfo.ExamClass,
                                        patientInfo.ExamItem,
                                        patientInfo.PatientID,
                                        patientInfo.PatientName,
                                        patientInfo.PatientSex,
                                        patientInfo.BirthDate,
                                        patientInfo.Race,
                                        patientInfo.Unit,
                                        patientInfo.MailingAddress,
                                        patientInfo.ZipCode,
                                        patientInfo.PhoneNumber,
                                        patientInfo.Age,
                                        patientInfo.AgeUnit,
                                        Common.ToInt(patientInfo.BodyHeight),
                                        patientInfo.BodyHeightUnit,
                                        Common.ToInt(patientInfo.BodyWeight),
                                        patientInfo.BodyWeightUnit,
                                        Common.ToInt(patientInfo.SystolicPressure),
                                        Common.ToInt(patientInfo.DiastolicPressure),
                                        patientInfo.PressureUnit,
                                        patientInfo.ExamReason,
                                        patientInfo.ClinSYMP,
                                        patientInfo.PhysSign,
                                        patientInfo.RelevantLabTest,
                                        patientInfo.RelevantDiag,
                                        patientInfo.PatientSource,
                                        patientInfo.VisitID,
                                        patientInfo.WardNo,
                                        patientInfo.SickbedNo,
                                        patientInfo.FEE,
                                        patientInfo.CURRENCY_UNIT,
                                        patientInfo.RequestDateTime,
                                        patientInfo.RequestDeptName,
                                        patientInfo.RequestPhysician,
                                        patientInfo.ReqMEMO,
                                        patientInfo.DeviceID,
                                        patientInfo.ClinDiag,
                                        patientInfo.ResultStatus,
                                        patientInfo.Custom1,
                                        patientInfo.Custom2,
                                        patientInfo.DrugUsage,
                                        patientInfo.PatientStatement,
                                        patientInfo.DiseaseHistory,
                                        patientInfo.RegistUserID,
                                        patientInfo.OrderDatetime,
                                         patientInfo.Pacemake,
                                          Data.IXSANIXDataCenter.Default.User,
                                          patientInfo.Priority,//优先度
                                          patientInfo.ReasonStatements,//检查理由
                                          patientInfo.SeverityCode,//紧急标志
                                          patientInfo.Diagnostician,//诊断医生
                                          patientInfo.Technician,//检查技师
                                          patientInfo.DoctorAdvice,//医嘱信息
                                          patientInfo.PrintStatus//打印状态
                                        )))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断病人ID是否存在
        /// </summary>
        /// <returns>是否要退出当前录入窗口</returns>
        private bool IsPatientIDExist()
        {
            // Merge mode returns false without any lookup, and so does an ID with no stored
            // patient. When a match exists, the method fills name, sex, birth date or age, and
            // race from it, then asks the user. Yes keeps the form open with demographics locked;
            // No saves a new record and closes the form. Both answers return true, as does a
            // failed free-space check.
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                //合并病人资料不要求重复患者ID
                return false;
            }


            DataTable resultDataTable = AcRgExam.GetAcRgExam().GetPatientInfoByPatientID(txtPatientID.Text);
            // Only Rows[0] is read, so when several rows share the ID the first returned row
            // supplies every value.
            if (resultDataTable.Rows.Count > 0)//重复患者ID存在
            {
                //en-us
                Setting.FormPatientInfoSetting FormPatientInfoSettingForm = new Setting.FormPatientInfoSetting();
                string UserName = string.Empty;
                string LastName = string.Empty;
                string name = resultDataTable.Rows[0]["patient_name"].ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    string[] sArray = name.Split('^');
                    if (sArray != null && sArray.Length == 1)
                    {
                        LastName = sArray[0].ToString();
                    }
                    else if (sArray != null && sArray.Length == 2)
                    {
                        UserName = sArray[1].ToString();
                        LastName = sArray[0].ToString();
                    }
                    if (FormPatientInfoSettingForm.Name == true)
                    {
                        this.tableLayoutPanel_LastName.Visible = true;
                        // Here a name without "^" goes into txtName, not the last-name box. The
                        // branch below shows "^" as a space, so "Smith^John" becomes
                        // "Smith John".
                        string[] NameArray = name.Split('^');
                        if (NameArray.Length > 1)
                        {
                            UserName = NameArray[1].ToString();
                            LastName = NameArray[0].ToString();
                        }
                        else
                        {
                            UserName = NameArray[0].ToString();
                        }

                        this.txtName.Text = UserName;
                        this.textBoxRegex_LastName.Text = LastName;
                    }
                    else
                    {
                        this.tableLayoutPanel_LastName.Visible = false;
                        this.txtName.Text = name.Replace("^", " ");
                    }
                }
                string sex = resultDataTable.Rows[0]["sex"].ToString();
                if (!string.IsNullOrEmpty(sex))
                {
                    cbosex.SelectedValue = sex;
                }
                try
                {
                    // A stored birth date takes precedence. Without one, age and its unit come
                    // from the first exam master row for the ID. Any exception here, for example
                    // from an empty exam table or an unparsable date, is logged, and the remaining
                    // fields are still filled.
                    if (resultDataTable.Rows[0]["date_of_birth"].ToString() != "")
                    {
                        dtpBirth.Value = Convert.ToDateTime(resultDataTable.Rows[0]["date_of_birth"].ToString());
                    }
                    else
                    {
                        DataTable resultTable = AcUcExam.GetUcExamInstance().GetExamMasterTableByPatientID(txtPatientID.Text);
                        if (resultTable.Rows[0]["age"].ToString() != "")
                        {
                            txtAge.Text = resultTable.Rows[0]["age"].ToString();
                            if (!string.IsNullOrEmpty(resultTable.Rows[0]["age_unit"].ToString()))
                            {
                                cboAge.SelectedValue = resultTable.Rows[0]["age_unit"].ToString();//ageUnit
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Error.ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                }

                // Race is assigned from the row even when it is empty.
                comboBox_race.SelectedValue = resultDataTable.Rows[0]["race"].ToString();
                //en-us
                if (MessageBox.Show(MultiLanguageSet.GetString("PatientExist", "当前病人已经存在，是否核对病人信息？"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    //en-us
                    tbLpnlName.Enabled = false;
                    // On Yes the user is checking the found patient, so name, sex and race are
                    // disabled. For age, only the visible entry mode stays editable: with the date
                    // picker visible, the age fields are disabled and the picker is re-enabled;
                    // otherwise the age fields are enabled and the picker stays disabled.
                    tbLpnlSex.Enabled = false;
                    tbLpnlRace.Enabled = false;
                    txtName.Enabled = false;
                    textBoxRegex_LastName.Enabled = false;
                    this.dtpBirth.Enabled = false;
                    if (this.dtpBirth.Visible)
                    {
                        this.txtAge.Enabled = false;
                        this.cboAge.Enabled = false;
                        tbLpnlAge.Enabled = false;
                        this.dtpBirth.Enabled = true;
                    }
                    else
                    {
                        this.txtAge.Enabled = true;
                        this.cboAge.Enabled = true;
                        tbLpnlAge.Enabled = true;
                    }
                }
                else
                {
                    // On No a new record is created. 200 * 1024 * 1024 is 209,715,200 bytes; if
                    // Common.CheckIsFreeSpaceEnough reports too little, the method returns true
                    // with nothing saved and the form still open.
                    if (!Common.CheckIsFreeSpaceEnough(200 * 1024 * 1024, true))
                    {
                        return true;
                    }
                    // Values are read from the controls and stored in patientInfomation both
                    // before and after Common.AddNewRecord, so the field ends up holding the
                    // record AddNewRecord returns. The form is hidden before the save.
                    PatientInformation patientInfo = this.EvaluateFromViewer();
                    this.patientInfomation = patientInfo;
                    this.Visible = false;
                    patientInfo = Common.AddNewRecord(patientInfo);// 查询患者信息
                    //如果不加判断就全设为新规了
                    this.patientInfomation = patientInfo;
                    // FormClosing reads a false flag as "skip the prompt once" and sets it back to
                    // true, so the this.Close() in the finally block below closes without asking.
                    checkModified = false;//防止出现关闭发生信息对话已改变对话框
                    try
                    {
                        //使用隐藏窗口，可以解决快速关闭
                        if (Common.samleViewer != null)
                        {
                            // Any viewer still referenced in Common.samleViewer is closed and
                            // dropped before a new one is shown modally. ShowDialog blocks until
                            // that viewer closes, and the finally block closes this form even if
                            // opening the viewer throws.
                            Common.samleViewer.Close();
                            Common.samleViewer = null;
                        }
                        FormSampleViewer sampleViewer = new FormSampleViewer(patientInfo, true);
                        Common.isSampleViewer = true;
                        sampleViewer.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        Error.ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }
                    finally
                    {
                        this.Close();
                    }
                }

                // Reached after either answer; on the Yes path the form is still open for
                // checking.
                return true;
            }
            return false;
        }

        /// <summary>
        /// DialogResult is set before Close so the caller sees Cancel. FormClosing can still stop
        /// the close when the user answers No to the unsaved-changes prompt.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs after the form has closed and clears the shared Common fields that mark this form
        /// as open. When Common.IsOk is true, it calls InvokingEvent on the search, register and
        /// three statistics views. Exceptions from these calls are logged, not rethrown.
        /// DialogResult is then forced to Cancel and a full garbage collection is requested.
        /// </summary>
        private void FormNewPatient_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                Common.IsNewPatientForm = false;
                Common.FormNewPatientPage = null;
                if (Common.IsOk)//信息保存成功
                {
                    //检索
                    UcSearchRetrieve.InvokingEvent();
                    //登记
                    UcSearchRegister.InvokingEvent();

                    //统计-开单医生统计
                    UcStatisticReqDoctor.InvokingEvent();
                    //统计-开单科室
                    UcStatisticReqDept.InvokingEvent();
                    //统计-年月费率统计
                    UcStatisticAllRateTotal.InvokingEvent();
                }
            }
            catch (Exception ex)
            {
                Error.ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            this.DialogResult = DialogResult.Cancel;
            GC.Collect();
        }
        private void FormNewPatient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Demo mode (Common.IsPcecgDemo) shows no prompt. Otherwise, when checkModified is
            // true and CheckModified reports changes, the user is asked; No cancels the close and
            // returns before the snapshot. A false checkModified suppresses the prompt for this
            // one close and resets the flag to true.
            if (Common.IsPcecgDemo != true)
            {
                if (checkModified)
                {
                    if (CheckModified())
                    {
                        if (MessageBox.Show(MultiLanguageLibrary.MultiLanguageSet.GetString(
                                               "ModifiedAttention",
                                               "对话框内容已经改变，是否关闭对话框？"),
                                               this.Text,
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Warning,
                                               MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    checkModified = true;
                }
            }
            // Reached for every close that is not cancelled, so the snapshot reflects the controls
            // as they stand at closing.
            SaveInitialState();
        }

        /// <summary>
        /// Copies the current control values into controlInitialState. Combo values come from
        /// SelectedValue and become String.Empty when nothing is selected; free-text combos and
        /// text boxes contribute their Text.
        /// </summary>
        private void SaveInitialState()
        {
            controlInitialState.patientID = txtPatientID.Text;
            //en - us 姓名拆分
            Setting.FormPatientInfoSetting FormPatientInfoSettingForm = new Setting.FormPatientInfoSetting();
            // Also re-applies the last-name panel's visibility from the setting. With split names,
            // the snapshot joins the trimmed last and given names with no separator, so "Smith"
            // and "John" give "SmithJohn"; otherwise the untrimmed txtName text is kept.
            if (FormPatientInfoSettingForm.Name == true)
            {
                
                this.tableLayoutPanel_LastName.Visible = true;
                controlInitialState.name = textBoxRegex_LastName.Text.Trim() + txtName.Text.Trim();
            }
            else
            {
                this.tableLayoutPanel_LastName.Visible = false;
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
                controlInitialState.ageUnit = String.Empty;
            }
            controlInitialState.requestDept = comboBox_requestDept.Text;
            if (comboBox_examDept.SelectedValue != null)
            {
                controlInitialState.examDept = comboBox_examDept.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.examDept = String.Empty;
            }
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                controlInitialState.patientSource = comboBox_patientComeFrom.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.patientSource = String.Empty;
            }
            controlInitialState.visitID = txtOutpatientID.Text;
            controlInitialState.bedNO = txtBedNO.Text;
            controlInitialState.ClinDiag = cboClinicalDiagnose.Text;
            // Systolic and diastolic are stored as one concatenated string, so "120" and "80" give
            // "12080".
            controlInitialState.systolic = txtSystolic.Text + txtDiastolic.Text;
            if (comboBox_pressure.SelectedValue != null)
            {
                controlInitialState.pressureUnit = comboBox_pressure.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.pressureUnit = String.Empty;
            }
            controlInitialState.height = txtHeight.Text;
            if (comboBox_height.SelectedValue != null)
            {
                controlInitialState.heightUnit = comboBox_height.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.heightUnit = String.Empty;
            }
            controlInitialState.weight = txtWeight.Text;
            if (comboBox_weight.SelectedValue != null)
            {
                controlInitialState.weightUnit = comboBox_weight.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.weightUnit = String.Empty;
            }

            if (comboBox_race.SelectedValue != null)
            {
                controlInitialState.race = comboBox_race.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.race = String.Empty;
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
            controlInitialState.Technician = this.cboTechnician.Text;
            controlInitialState.DiagPhysician = this.cboDiagPhysician.Text;
            controlInitialState.DoctorAdvice = this.textBox_DOCTORADVICE.Text;
            if (this.cbo_PRIORITY.SelectedValue != null)
            {
                controlInitialState.Priority = this.cbo_PRIORITY.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.Priority = String.Empty;
            }

            controlInitialState.rate = this.textBoxRateFee.Text;
            controlInitialState.requestID = this.textBoxRequestID.Text;
            //选择机械号
            if (this.comboBox_machine.SelectedValue != null)
            {
                // Besides the snapshot, the selected machine is written to
                // custom.RegisterECGMachine, so closing records the last chosen device. With no
                // selection, that setting is left unchanged.
                controlInitialState.device = this.comboBox_machine.SelectedValue.ToString();
                custom.RegisterECGMachine = this.comboBox_machine.SelectedValue.ToString();//机械号保存

            }
            else
            {
                controlInitialState.device = String.Empty;
            }
        }
    }
}
