/*
 * Moves patient and exam data between the controls of a Holter registration form and a
 * PatientInformation object, and saves that object to the exam master record. EvaluateFromViewer
 * reads the controls into the object. LoadPatientInfo does the reverse and also settles the fee
 * and currency shown. ModifyPatientInfo hands the object's fields to AcRgExam.UpdateExamMasterRow.
 * The read and load paths share conventions that must stay in step: names are stored as last^first
 * when the name setting is on, the pacemaker flag is "1" or "0", and pressures entered in kPa are
 * stored multiplied by 1000. The isModify flag decides whether empty pressures are cleared when
 * reading, and how empty technician and physician values are loaded.
 */
using IXSANIX.Core.Controls;
using IXSANIX.Core.Skin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class UcNewPatientHolterCR : IXSANIXControl
    {
        /// <summary>
        /// 从界面获取患者信息
        /// </summary>
        /// <returns></returns>
        private IXSANIX.Core.Data.PatientInformation EvaluateFromViewer()
        {
            // Builds the PatientInformation that the form currently describes and returns it. It
            // returns null when the fee box holds text that cannot be read as a decimal. A fresh
            // object is used only when the patientInfomation field is null. Otherwise the field's
            // own object is written in place, so properties not touched here, such as ExamID or
            // ExamItem, keep their values, and the caller and the field share one instance
            // afterwards.
            IXSANIX.Core.Data.PatientInformation patientInfo = new IXSANIX.Core.Data.PatientInformation();
            if (patientInfomation != null)
            {
                patientInfo = patientInfomation;
            }
            // ExamClass is fixed to "3" on every call, overwriting whatever a reused object held.
            patientInfo.ExamClass = "3";

            //新增起搏器选项
            if (this.chkPacemaker.Checked == true)
            {
                // The pacemaker flag is stored as "1" when checked and "0" otherwise;
                // LoadPatientInfo treats only "1" as checked.
                patientInfo.Pacemake = "1";
            }
            else
            {
                patientInfo.Pacemake = "0";
            }
            patientInfo.PatientID = this.txtPatientID.Text;

            // When the setting's Name flag is on, the form has separate last and first name boxes,
            // and the two are joined as last^first. LoadPatientInfo splits on the same caret, so
            // both methods must keep this order. Example: last "Smith" and first "John" give
            // "Smith^John".
            Setting.FormPatientInfoSetting setting = new Setting.FormPatientInfoSetting();
            if (setting.Name)
            {
                if (!string.IsNullOrEmpty(this.textBoxRegex_LastName.Text.Trim()) && !string.IsNullOrEmpty(this.txtName.Text.Trim()))
                {
                    patientInfo.PatientName = this.textBoxRegex_LastName.Text.Trim() + "^" + this.txtName.Text.Trim();
                }
                else if (string.IsNullOrEmpty(this.textBoxRegex_LastName.Text.Trim()) && !string.IsNullOrEmpty(this.txtName.Text.Trim()))
                {
                    // With only a first name, the caret is kept as a leading marker. "John"
                    // becomes "^John", and splitting it later gives an empty last name and first
                    // name "John".
                    patientInfo.PatientName = "^" + this.txtName.Text.Trim();
                }
                else if (!string.IsNullOrEmpty(this.textBoxRegex_LastName.Text.Trim()) && string.IsNullOrEmpty(this.txtName.Text.Trim()))
                {
                    // With only a last name, no caret is added. "Smith" is stored as is and
                    // reloads as a last name with an empty first name.
                    patientInfo.PatientName = this.textBoxRegex_LastName.Text.Trim();
                }
                else {
                    patientInfo.PatientName = "";
                }
            }
            else
            {
                // With split names off, the single box is copied untrimmed, and any caret typed
                // into it is kept.
                patientInfo.PatientName = this.txtName.Text;
            }
            patientInfo.SickbedNo = this.txtBedNO.Text;
            patientInfo.DoctorAdvice = this.textBox_DOCTORADVICE.Text;
            // Priority comes from the combo only when it has a selected value; otherwise a reused
            // object keeps its old priority. The severity test below runs after this and can
            // replace it.
            if (cbo_PRIORITY.SelectedValue != null)
            {
                patientInfo.Priority = cbo_PRIORITY.SelectedValue.ToString();
            }

            // This test reads the severity selected on the form. When that severity is "POSTIVECRITICAL",
            // priority "E" overrides whatever the priority combo holds.
            if (this.comboBox_severity.SelectedValue != null && this.comboBox_severity.SelectedValue.ToString() == "POSTIVECRITICAL")
            {
                patientInfo.Priority = "E";
            }

            //检查收费
            string uchafee = this.textBoxRateFee.Text.Trim();
            // Convert.ToDecimal parses with the current culture, so "12.50" is read as twelve and
            // a half only where the period is the decimal separator.
            if (!string.IsNullOrEmpty(uchafee))
            {
                try
                {
                    patientInfo.FEE = Convert.ToDecimal(uchafee);
                }
                catch (Exception exce)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exce.Message + "\n" + exce.StackTrace);
                    // An unreadable fee ends the read with null after logging. Fields already
                    // written above stay on the reused object, and the fields below are not
                    // updated.
                    return null;
                }
            }
            else
            {
                // An empty fee box means a fee of zero, not a missing fee.
                patientInfo.FEE = 0;
            }

            patientInfo.AppointID = this.textBoxRequestID.Text;


            if (this.comboBox_patientComeFrom.SelectedValue != null)
            {
                // Like priority, patient source and the other combos read below are overwritten
                // only when something is selected. On a reused object, an empty selection
                // therefore leaves the stored value in place.
                patientInfo.PatientSource = this.comboBox_patientComeFrom.SelectedValue.ToString();
            }
            //检查目的
            patientInfo.ConsultationPurpose = this.txtcheckmsg.Text;

            patientInfo.VisitID = this.txtOutpatientID.Text;
            //临床诊断
            patientInfo.ClinDiag = this.cboClinicalDiagnose.Text.ToString();

            //年龄
            if (!String.IsNullOrEmpty(this.txtAge.Text.Trim()))
            {
                try
                {
                    // A non-numeric age is logged and skipped, so Age keeps its previous value;
                    // only an empty box sets it to null.
                    patientInfo.Age = Convert.ToInt32(this.txtAge.Text.Trim());
                }
                catch (Exception exce)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exce.Message + "\n" + exce.StackTrace);
                }
            }
            else
            {
                patientInfo.Age = null;
            }

            if (this.cboAge.SelectedValue != null)
            {
                patientInfo.AgeUnit = this.cboAge.SelectedValue.ToString();
            }

            if (this.comboBox_requestDept.Text.Trim() != "")
            {
                patientInfo.RequestDeptName = this.comboBox_requestDept.Text.Trim();
                // The code is not taken from the combo's value but looked up by the trimmed
                // department name, so a freely typed name goes through the same lookup.
                patientInfo.RequestDeptCode = IXSANIX.Core.AccessData.AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptCodeByName(patientInfo.RequestDeptName);
            }
            else
            {
                // An empty department clears both name and code, keeping the pair consistent.
                patientInfo.RequestDeptCode = null;
                patientInfo.RequestDeptName = null;
            }

            // The birth date is always taken from the picker, even when only an age was entered.
            patientInfo.BirthDate = this.dtpBirth.Value;

            if (this.cbosex.SelectedValue != null)
            {
                patientInfo.PatientSex = this.cbosex.SelectedValue.ToString();
            }

            if (!String.IsNullOrEmpty(this.txtSystolic.Text.Trim()))
            {
                try
                {
                    // Pressure is stored in one unit. mmHg text is copied as typed, while kPa text
                    // is parsed and multiplied by 1000, so 16 kPa is stored as "16000".
                    // LoadPatientInfo divides by 1000 to show 16 again. Any other label text is
                    // copied as typed.
                    if (this.label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        patientInfo.SystolicPressure = this.txtSystolic.Text.Trim();
                    }
                    else if (this.label_pressureUnit.Text.Trim() == "kPa")
                    {
                        patientInfo.SystolicPressure = Convert.ToString((Convert.ToDouble(this.txtSystolic.Text.Trim()) * 1000));
                    }
                    else
                    {
                        patientInfo.SystolicPressure = this.txtSystolic.Text.Trim();
                    }
                }
                catch (Exception exce)
                {
                    // A kPa value that is not a number is logged, and SystolicPressure keeps its
                    // previous value.
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exce.Message + "\n" + exce.StackTrace);
                }
            }
            else if (this.isModify)
            {
                // An empty box clears the stored pressure only when editing an existing record;
                // otherwise the value is left as it was.
                patientInfo.SystolicPressure = null;
            }
            // Diastolic pressure follows the same unit rules and empty-box handling as systolic.
            if (!String.IsNullOrEmpty(this.txtDiastolic.Text.Trim()))
            {
                try
                {
                    if (this.label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        patientInfo.DiastolicPressure = this.txtDiastolic.Text.Trim();
                    }
                    else if (this.label_pressureUnit.Text.Trim() == "kPa")
                    {
                        patientInfo.DiastolicPressure = Convert.ToString((Convert.ToDouble(this.txtDiastolic.Text.Trim()) * 1000));
                    }
                    else
                    {
                        patientInfo.DiastolicPressure = this.txtDiastolic.Text.Trim();
                    }
                }
                catch (Exception exce)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exce.Message + "\n" + exce.StackTrace);
                }
            }
            else if (this.isModify)
            {
                patientInfo.DiastolicPressure = null;
            }
            if (this.comboBox_pressure.SelectedValue != null)
            {
                // PressureUnit is taken from the pressure combo, separately from the label text
                // that decides the multiply-by-1000 step above.
                patientInfo.PressureUnit = this.comboBox_pressure.SelectedValue.ToString();
            }

            if (this.txtHeight.Text != null)
            {
                try
                {
                    // Height is kept as trimmed text with no numeric check; ModifyPatientInfo
                    // converts it with Common.ToInt when saving.
                    patientInfo.BodyHeight = this.txtHeight.Text.Trim();
                }
                catch (Exception exce)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exce.Message + "\n" + exce.StackTrace);
                }
            }
            else
            {
                patientInfo.BodyHeight = null;
            }
            if (this.comboBox_height.SelectedValue != null)
            {
                patientInfo.BodyHeightUnit = this.comboBox_height.SelectedValue.ToString();
            }

            if (this.txtWeight.Text != null)
            {
                try
                {
                    // Weight is handled like height, and LoadPatientInfo restores it near its end.
                    patientInfo.BodyWeight = this.txtWeight.Text.Trim();
                }
                catch (Exception exce)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exce.Message + "\n" + exce.StackTrace);
                }
            }
            else
            {
                patientInfo.BodyWeight = null;
            }
            if (this.comboBox_weight.SelectedValue != null)
            {
                patientInfo.BodyWeightUnit = this.comboBox_weight.SelectedValue.ToString();
            }

            if (this.comboBox_race.SelectedValue != null)
            {
                patientInfo.Race = this.comboBox_race.SelectedValue.ToString();
            }

            //WardNo
            if (!string.IsNullOrEmpty(this.comboBox_wardNO.Text))
            {
                // WardNo is the combo's text, so a ward typed in rather than picked is saved too;
                // an empty text stores null.
                patientInfo.WardNo = this.comboBox_wardNO.Text.ToString();
            }
            else
            {
                patientInfo.WardNo = null;
            }
            //检查目的
            patientInfo.ExamReason = this.comboBox_examPurpose.Text;
            //既往病史
            patientInfo.DiseaseHistory = this.cboHistory.Text.ToString();
            //用药情况
            patientInfo.DrugUsage = this.comboBox_drug.Text;

            patientInfo.PhoneNumber = this.txtTelephone.Text;
            patientInfo.MailingAddress = this.txtAddress.Text;
            patientInfo.Custom1 = this.txtCustom1.Text;
            patientInfo.Custom2 = this.txtCustom2.Text;
            if (cboTechnician.SelectedValue != null)
            {
                // A selected technician supplies the ID from the combo's value and the name from
                // its text, passed through Common.RevertOtherName.
                patientInfo.Technician = cboTechnician.SelectedValue.ToString();
                patientInfo.TechnicianName = Common.RevertOtherName(cboTechnician.Text.Trim());
            }
            else
            {
                // When nothing is selected, a typed technician name gets an ID from
                // GenerateUserID, but only when LoginMode is not "1" and AccessDbType is not
                // "Network". In those modes, Technician and TechnicianName keep their previous
                // values.
                if (dbType.LoginMode != "1" && dbType.AccessDbType != "Network")
                {
                    patientInfo.Technician = IXSANIX.Core.Data.PatientInformation.GenerateUserID(cboTechnician.Text.Trim());
                    patientInfo.TechnicianName = Common.RevertOtherName(cboTechnician.Text.Trim());
                }
            }
            if (cboDiagPhysician.SelectedValue != null)
            {
                patientInfo.Diagnostician = cboDiagPhysician.SelectedValue.ToString();
                patientInfo.DiagnosticianName = Common.RevertOtherName(cboDiagPhysician.Text.Trim());
            }
            else
            {
                // The diagnosing physician follows the same selected-value and typed-name rules as
                // the technician.
                if (dbType.LoginMode != "1" && dbType.AccessDbType != "Network")
                {
                    patientInfo.Diagnostician = IXSANIX.Core.Data.PatientInformation.GenerateUserID(cboDiagPhysician.Text.Trim());
                    patientInfo.DiagnosticianName = Common.RevertOtherName(cboDiagPhysician.Text.Trim());
                }
            }
            // PerformedDept must be set before the device fallback below, which searches the
            // device list by this department code.
            patientInfo.PerformedDept = this.comboBox_examDept.SelectedValue.ToString();
            patientInfo.PerformedDeptName = this.comboBox_examDept.Text;
            // Unlike priority, the severity code is set to null when nothing is selected.
            patientInfo.SeverityCode = this.comboBox_severity.SelectedValue == null ? null : this.comboBox_severity.SelectedValue.ToString();
            patientInfo.RequestPhysician = Common.RevertOtherName(this.comboBox_requestDoctor.Text.Trim());
            // A selected machine gives the device ID directly; otherwise the ID is looked up from
            // the device list.
            if (comboBox_machine.SelectedValue != null)
            {
                patientInfo.DeviceID = comboBox_machine.SelectedValue.ToString();
            }
            else
            {
                try
                {
                    // ----start  如果未维护设备信息主数据-----
                    DataTable dt = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetDeviceListTable();
                    bool bFind = false;
                    if (dt.Rows.Count > 0)
                    {
                        // The first row whose dept_code equals the performing department wins;
                        // later rows for the same department are ignored.
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["dept_code"].ToString() == patientInfo.PerformedDept)
                            {
                                patientInfo.DeviceID = row["device_id"].ToString();
                                bFind = true;
                                break;
                            }
                        }
                    }
                    if (bFind == false)
                    {
                        // No matching row, or an empty list, falls back to device ID "1".
                        patientInfo.DeviceID = "1";
                    }
                }
                catch (Exception ec)
                {
                    // A failed lookup also falls back to "1" and is logged as information rather
                    // than as an error, so the read still returns an object.
                    patientInfo.DeviceID = "1";
                    IXSANIX.Core.Error.ErrorProcessing.WriteInformationLog("Import Holter Data use default device id." + ec.ToString());
                }
                // ----end  如果未维护设备信息主数据-----
            }

            return patientInfo;
        }

        /// <summary>
        /// Maps one character to a small number: 'O' to 0, 'A' to 1, 'V' to 2, 'D' to 3 and 'S' to
        /// 4. The match is case sensitive. Any other character, including a lowercase letter, also
        /// gives 0, so an unknown value cannot be told apart from 'O'.
        /// </summary>
        private int GetPACENBG(char val)
        {
            switch (val)
            {
                case 'O':
                    return 0;
                case 'A':
                    return 1;
                case 'V':
                    return 2;
                case 'D':
                    return 3;
                case 'S':
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Fills the form from a PatientInformation, the reverse of EvaluateFromViewer. It also
        /// decides the fee shown and the currency label, which can write FEE and CURRENCY_UNIT back
        /// onto the passed object. Several controls are set only when the source value is
        /// non-empty, so on a form that already holds data those controls keep earlier values. The
        /// controls explicitly set to null are cleared.
        /// </summary>
        private void LoadPatientInfo(IXSANIX.Core.Data.PatientInformation patientInfo)
        {
            // The flag stays false for the whole fill and is set back to true as the last step, so
            // anything that checks it while the controls are filled, including the patient ID
            // change below, sees false.
            shouldResponsePatientIDChanged = false;

            this.txtPatientID.Text = patientInfo.PatientID;

            Setting.FormPatientInfoSetting setting = new Setting.FormPatientInfoSetting();

            // The same setting that EvaluateFromViewer reads also decides whether the last-name
            // row is shown.
            if (setting.Name)
            {
                this.tableLayoutPanel_LastName.Visible = true;
                if (!string.IsNullOrEmpty(patientInfo.PatientName))
                {
                    String firstName = string.Empty;
                    String lastName = string.Empty;
                    // Split reverses the last^first join. "Smith^John" gives last "Smith" and
                    // first "John", and "^John" gives an empty last name. A value with no caret
                    // goes entirely into the last-name box, and any part after a second caret is
                    // dropped.
                    string[] patientName = patientInfo.PatientName.Split('^');
                    if (patientName != null)
                    {
                        if (patientName.Length > 1)
                        {
                            firstName = patientName[1].ToString();
                            lastName = patientName[0].ToString();
                        }
                        else
                        {
                            lastName = patientName[0].ToString();
                        }
                        this.txtName.Text = firstName;
                        this.textBoxRegex_LastName.Text = lastName;
                    }
                }
                else {
                    this.txtName.Text = "";
                    this.textBoxRegex_LastName.Text = "";
                }
               
            }
            else {
                this.tableLayoutPanel_LastName.Visible = false;
                if (!string.IsNullOrEmpty(patientInfo.PatientName))
                {
                    // With split names off, the caret is replaced by a space, so "Smith^John"
                    // shows as "Smith John". Reading the form back then stores the space, not the
                    // caret.
                    this.txtName.Text = patientInfo.PatientName.Replace("^", " ");
                }
                else {
                    this.txtName.Text = "";
                }
            }
            
            
   

            if (!string.IsNullOrEmpty(patientInfo.PatientSex))
            {
                this.cbosex.SelectedValue = patientInfo.PatientSex;
            }
            //检查目的
            if (!string.IsNullOrEmpty(patientInfo.ConsultationPurpose))
            {
                this.txtcheckmsg.Text = patientInfo.ConsultationPurpose;
            }
            // A birth date takes precedence. When it is present, the age box is left untouched.
            // The age is shown only when there is no birth date, and the box is cleared only when
            // neither is present.
            if (patientInfo.BirthDate.HasValue)
            {
                this.dtpBirth.Value = patientInfo.BirthDate.Value;
            }
            else if (patientInfo.Age.HasValue)
            {
                this.txtAge.Text = patientInfo.Age.ToString();
            }
            else
            {
                this.txtAge.Text = null;
            }


            if (!string.IsNullOrEmpty(patientInfo.AgeUnit))
            {
                this.cboAge.SelectedValue = patientInfo.AgeUnit;
            }

            //申请科室
            if (!string.IsNullOrEmpty(patientInfo.RequestDeptName))
            {
                // The department is restored by name into the combo's text; its code is looked up
                // again from that name when the form is read back.
                this.comboBox_requestDept.Text = patientInfo.RequestDeptName;
            }
            else
            {
                this.comboBox_requestDept.Text = null;
            }

            if (!string.IsNullOrEmpty(patientInfo.PatientSource))
            {
                this.comboBox_patientComeFrom.SelectedValue = patientInfo.PatientSource;
            }

            //visitID
            if (!string.IsNullOrEmpty(patientInfo.VisitID))
            {
                this.txtOutpatientID.Text = patientInfo.VisitID;
            }
            else
            {
                this.txtOutpatientID.Text = null;
            }

            if (!string.IsNullOrEmpty(patientInfo.SickbedNo))
            {
                this.txtBedNO.Text = patientInfo.SickbedNo;
            }
            else
            {
                this.txtBedNO.Text = null;
            }

            if (!string.IsNullOrEmpty(patientInfo.ClinDiag))
            {
                this.cboClinicalDiagnose.Text = patientInfo.ClinDiag;
            }
            else
            {
                this.cboClinicalDiagnose.Text = null;
            }
            //起搏器选项
            if (patientInfo.Pacemake != null && patientInfo.Pacemake == "1")
            {
                this.chkPacemaker.Checked = true;
            }
            else
            {
                this.chkPacemaker.Checked = false;
            }

            // Pressures are converted back for display using the label's unit. In kPa, the stored
            // "16000" is parsed and divided by 1000 to show "16". With mmHg or any other label,
            // the stored text is shown unchanged.
            if (patientInfo.SystolicPressure != null)
            {
                if (this.label_pressureUnit.Text.Trim() == "mmHg")
                {
                    this.txtSystolic.Text = patientInfo.SystolicPressure.ToString();
                }
                else if (this.label_pressureUnit.Text.Trim() == "kPa")
                {
                    double pressure = Convert.ToDouble(patientInfo.SystolicPressure) / 1000;
                    this.txtSystolic.Text = pressure.ToString();
                }
                else
                {
                    this.txtSystolic.Text = patientInfo.SystolicPressure.ToString();
                }
            }
            else
            {
                this.txtSystolic.Text = null;
            }
            // Diastolic pressure is shown by the same rules as systolic.
            if (patientInfo.DiastolicPressure != null)
            {
                if (this.label_pressureUnit.Text.Trim() == "mmHg")
                {
                    this.txtDiastolic.Text = patientInfo.DiastolicPressure.ToString();
                }
                else if (this.label_pressureUnit.Text.Trim() == "kPa")
                {
                    double pressure = Convert.ToDouble(patientInfo.DiastolicPressure) / 1000;
                    this.txtDiastolic.Text = pressure.ToString();
                }
                else
                {
                    this.txtDiastolic.Text = patientInfo.DiastolicPressure.ToString();
                }
            }
            else
            {
                this.txtDiastolic.Text = null;
            }
            if (patientInfo.BodyHeight != null)
            {
                this.txtHeight.Text = patientInfo.BodyHeight.ToString();
            }
            else
            {
                this.txtHeight.Text = null;
            }

            if (!string.IsNullOrEmpty(patientInfo.Race))
            {
                this.comboBox_race.SelectedValue = patientInfo.Race;
            }

            if (!string.IsNullOrEmpty(patientInfo.WardNo))
            {
                this.comboBox_wardNO.Text = patientInfo.WardNo;
            }
            else {
                this.comboBox_wardNO.Text = null;
            }
            //检查目的
            if (!string.IsNullOrEmpty(patientInfo.ExamReason))
            {
                this.comboBox_examPurpose.Text = patientInfo.ExamReason;
            }
            else
            {
                this.comboBox_examPurpose.Text = null;
            }

            IXSANIX.Core.AccessData.AcUserManagement.GetInstance();
            if (!string.IsNullOrEmpty(patientInfo.RequestPhysician))
            {
                // The stored request physician passes through CommonFunc.ChangeOtherName before
                // display, while EvaluateFromViewer applies Common.RevertOtherName to this text
                // when reading it back.
                this.comboBox_requestDoctor.Text = IXSANIX.Core.CommonSettings.CommonFunc.ChangeOtherName(patientInfo.RequestPhysician);
            }
            else
            {
                this.comboBox_requestDoctor.Text = null;
            }
            //既往病史
            if (!string.IsNullOrEmpty(patientInfo.DiseaseHistory))
            {
                this.cboHistory.Text = patientInfo.DiseaseHistory;
            }
            else
            {
                this.cboHistory.Text = null;
            }
            //用药情况
            this.comboBox_drug.Text = patientInfo.DrugUsage;
            //手机号码
            this.txtTelephone.Text = patientInfo.PhoneNumber;
            //通讯地址
            this.txtAddress.Text = patientInfo.MailingAddress;
            // Custom fields are written only when non-empty, so an empty value leaves whatever the
            // boxes already held.
            if (!string.IsNullOrEmpty(patientInfo.Custom1))
            {
                this.txtCustom1.Text = patientInfo.Custom1;
            }
            if (!string.IsNullOrEmpty(patientInfo.Custom2))
            {
                this.txtCustom2.Text = patientInfo.Custom2;
            }


            // Any exception here is swallowed by the empty catch, so a failure on this field does
            // not stop the rest of the load. With no department stored, the first listed
            // department is selected when the list has one.
            try
            {
                if (patientInfo.PerformedDept != null && patientInfo.PerformedDept != string.Empty)
                {
                    this.comboBox_examDept.SelectedValue = patientInfo.PerformedDept;
                }
                else
                {
                    if (this.comboBox_examDept.Items.Count > 0)
                        this.comboBox_examDept.SelectedIndex = 0;
                }
            }
            catch { }


            try
            {
                // Three cases apply. A stored technician is selected by ID. When editing with no
                // technician, the empty or null ID is assigned as is. For a new record, the
                // default from custom.Technician is shown, then blanked when the combo is
                // disabled.
                if (!string.IsNullOrEmpty(patientInfo.Technician))
                {
                    this.cboTechnician.SelectedValue = patientInfo.Technician;
                }
                else if (this.isModify)
                {
                    this.cboTechnician.SelectedValue = patientInfo.Technician;
                }
                else
                {
                    this.cboTechnician.Text = custom.Technician;
                    if (!this.cboTechnician.Enabled)
                    {
                        this.cboTechnician.Text = string.Empty;
                    }
                }

            }
            catch { }

            try
            {
                // The diagnosing physician uses the same three cases, with custom.DiagPhysician as
                // the default.
                if (!string.IsNullOrEmpty(patientInfo.Diagnostician))
                {
                    this.cboDiagPhysician.SelectedValue = patientInfo.Diagnostician;
                }
                else if (this.isModify)
                {
                    this.cboDiagPhysician.SelectedValue = patientInfo.Diagnostician;
                }
                else
                {
                    this.cboDiagPhysician.Text = custom.DiagPhysician;
                    if (!this.cboDiagPhysician.Enabled)
                    {
                        this.cboDiagPhysician.Text = string.Empty;
                    }
                }
            }
            catch { }


            try
            {
                // Severity and priority are restored only when present, so an empty value leaves
                // the current selection. Because EvaluateFromViewer lets severity
                // "POSTIVECRITICAL" override priority, such a record was saved with priority "E".
                if (!string.IsNullOrEmpty(patientInfo.SeverityCode))
                {
                    this.comboBox_severity.SelectedValue = patientInfo.SeverityCode;
                }
            }
            catch { }


            try
            {
                if (!string.IsNullOrEmpty(patientInfo.Priority))
                {
                    this.cbo_PRIORITY.SelectedValue = patientInfo.Priority;
                }
            }
            catch { }

            IXSANIX.Core.AccessData.AcRgExam acRgExam = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam();
            // With a registration exam ID, the stored FEE is shown unless it equals the fee of
            // exam item "12" or "13". In that case, the default fee of the Holter exam item for
            // the current record format replaces it. Without that ID, the default fee is used
            // whenever the lookup returns a non-empty one.
            if (this.registerExamId != null)   //从登记单中导入患者信息
            {
                List<String> examItemCodes = new List<string>();
                examItemCodes.Add("12");
                examItemCodes.Add("13");
                List<string> fees = new List<string>();
                foreach (String examItemCode in examItemCodes)
                {
                    DataTable dt_fee = acRgExam.GetExamItem(examItemCode);
                    if (dt_fee != null && dt_fee.Rows.Count > 0)
                    {

                        // Only the first row of each lookup is used; an item that returns no rows
                        // adds nothing to the list.
                        fees.Add(dt_fee.Rows[0]["exam_item_fee"].ToString());
                    }
                }
                
                
                // The test compares strings, so the decimal's text must match the column text
                // exactly. A FEE of 100 gives "100", which matches a row fee of "100" but not
                // "100.00". Example: with item fees "80" and "120", FEE 120 leads to the default
                // fee, while FEE 95 is shown as is.
                if (!fees.Contains(patientInfo.FEE.ToString()))
                {
                    this.textBoxRateFee.Text = patientInfo.FEE.ToString();
                }
                else
                {
                    // In this branch, CURRENCY_UNIT is not changed, so the label below reflects
                    // the unit already on the object.
                    DataTable dtDefaultFee = acRgExam.GetExamItem(HolterIntegration.GetHolterExamItem((RECORDFORMAT)this.recordInfo.nRecordFormat));
                    if (dtDefaultFee != null && dtDefaultFee.Rows.Count > 0)
                    {
                        string uchaFeeDefault = dtDefaultFee.Rows[0]["exam_item_fee"].ToString();
                        if (!string.IsNullOrEmpty(uchaFeeDefault))
                        {
                            this.textBoxRateFee.Text = uchaFeeDefault;
                            // decimal.Parse also uses the current culture, and the passed object
                            // is updated so its FEE matches the box.
                            patientInfo.FEE = decimal.Parse(uchaFeeDefault);
                        }
                    }
                }
            }
            else
            {
                DataTable dtDefaultFee = acRgExam.GetExamItem(HolterIntegration.GetHolterExamItem((RECORDFORMAT)this.recordInfo.nRecordFormat));
                if (dtDefaultFee != null && dtDefaultFee.Rows.Count > 0)
                {
                    string uchaFeeDefault = dtDefaultFee.Rows[0]["exam_item_fee"].ToString();
                    // Only this branch copies currency_unit from the exam item row onto the
                    // object, and it does so even when the fee text is empty.
                    string unit = dtDefaultFee.Rows[0]["currency_unit"].ToString();
                    if (!string.IsNullOrEmpty(uchaFeeDefault))
                    {
                        this.textBoxRateFee.Text = uchaFeeDefault;
                        patientInfo.FEE = decimal.Parse(uchaFeeDefault);
                    }
                    patientInfo.CURRENCY_UNIT = unit;
                }
            }

            // A null or unrecognised unit falls to the default and shows the same label as "RMB".
            switch (patientInfo.CURRENCY_UNIT)
            {
                case "EUR":
                    this.lblRateFeeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("eur_eur", "欧元");
                    break;
                case "RMB":
                    this.lblRateFeeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rmb_rmb", "元");
                    break;
                case "USD":
                    this.lblRateFeeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("usb_usb", "美元");
                    break;
                case "HKD":
                    this.lblRateFeeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("hkd_hkd", "港元");
                    break;
                default:
                    this.lblRateFeeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rmb_rmb", "元");
                    break;
            }
            // Weight is filled when present. A null weight clears the box, like height.
            if (patientInfo.BodyWeight != null)
            {
                this.txtWeight.Text = patientInfo.BodyWeight.ToString();
            }
            else
            {
                this.txtWeight.Text = null;
            }
            // The appointment ID and doctor advice are copied without checks; a null value leaves
            // the box empty.
            this.textBoxRequestID.Text = patientInfo.AppointID;

            //医嘱
            this.textBox_DOCTORADVICE.Text = patientInfo.DoctorAdvice;
            // The machine is selected only when a device ID is stored; otherwise the current
            // selection stays.
            if (!string.IsNullOrEmpty(patientInfo.DeviceID))
            {
                comboBox_machine.SelectedValue = patientInfo.DeviceID;
            }


            // In demo mode, the patient ID loaded above is replaced and the box is disabled, after
            // every other field has been filled.
            if (Common.IsPcecgDemo)
            {
                this.txtPatientID.Text = "DEMOTest";
                this.txtPatientID.Enabled = false;
                ShowDemoInfo();
            }
            this.shouldResponsePatientIDChanged = true;
        }

        /// <summary>
        /// Writes the object's fields to the exam master row through UpdateExamMasterRow. It
        /// returns true when that call returns a non-empty string, and false when it returns null
        /// or empty. The arguments are positional, so their order must match the method's parameter
        /// list. Height, weight and both pressures are held as text and passed through
        /// Common.ToInt, so a kPa reading of 16 reaches it as "16000". The current user from
        /// IXSANIXDataCenter.Default.User is passed alongside the record's own fields.
        /// </summary>
        private bool ModifyPatientInfo(IXSANIX.Core.Data.PatientInformation patientInfo)
        {
            if (!string.IsNullOrEmpty(IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam().UpdateExamMasterRow(patientInfo.ExamID,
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
                                                                                                 IXSANIX.Core.Data.IXSANIXDataCenter.Default.User,
                                                                                                 patientInfo.Priority,
                                                                                                 patientInfo.ReasonStatements,
                                                                                                 patientInfo.SeverityCode,
                                                                                                 patientInfo.Diagnostician,
                                                                                                 patientInfo.Technician,
                                                                                                 patientInfo.DoctorAdvice,
                                                                                                 patientInfo.PrintStatus)))
            {
                return true;
            }

            return false;
        }
    }
}
