/*
 * Turns the registration dialog's controls into a patient record, and fills those controls back in
 * from an HL7 patient query. The save button checks the device choice, any recorded text box
 * errors and the exam ID before it hands off to RegistData. EvaluateFromViewer then reads every
 * field, normalizing names, units and fallback values as it goes. A change of department reloads
 * the device, technician and diagnosing physician lists. GetQueryHl7 may run off the UI thread, so
 * it writes each control through Invoke with the small helper methods and their delegates. With
 * auto register on, it also triggers registration once the fields are filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Core.CommonSettings;
using SolroRio.ParameterDefine;
using IXSANIX.Core.UI;


namespace IXSANIX.Core.UI
{
    public partial class RegisterDialog : Form
    {    
        #region 其他方法   
        /// <summary>
        /// Measures text width by counting one for each character that the system default encoding
        /// stores in one byte and two for any wider character. For example, "AB" gives 2, and "A"
        /// plus one double-byte character gives 3 under a double-byte code page.
        /// </summary>
        private int Text_length(string Text)
        {
            int temp_length = 0;
            for (int j = 0; j < Text.Length; j++)
            {
                // Each character is encoded on its own, so the byte count decides the weight of
                // that character only.
                byte[] byte_len = Encoding.Default.GetBytes(Text.Substring(j, 1));
                if (byte_len.Length > 1)
                    temp_length += 2;
                else
                    temp_length += 1;
            }
            return temp_length;
        }

        /// <summary>
        /// Builds a new PatientInformation from the current control values and returns null, after
        /// showing an error, when no device is selected. Parse failures for age and blood pressure
        /// are logged and leave those fields unset, so the record is still returned.
        /// </summary>
        private PatientInformation EvaluateFromViewer()
        {
            PatientInformation pinf = new PatientInformation();

            pinf.PatientID = textBox_patientID.Text;
            
            if (comboBox_machine.SelectedValue != null)
            {
                pinf.DeviceID = comboBox_machine.SelectedValue.ToString();
            }
            else
            {
                // Returning null here means callers must treat a missing device as an abort before
                // any other field is read.
                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("DeviceCannotNull", "请选择检查设备！"), ""); 
                return null;
            }        

            IXSANIX.Core.UI.Setting.FormPatientInfoSetting frm_PatInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            // The setting chooses between separate last and first name boxes and a single name
            // box.
            if (frm_PatInfoSetting.Name)
            {
                // The separate parts are joined with a caret as "Last^First". A first name alone
                // gives "^First", a last name alone gives "Last" with no caret, and two empty
                // boxes give an empty name.
                if (!string.IsNullOrEmpty(txtLastName.Text.Trim()) && !string.IsNullOrEmpty(txtFirstName.Text.Trim()))
                {
                    pinf.PatientName = txtLastName.Text.Trim() + "^" + txtFirstName.Text.Trim();
                }
                else if (string.IsNullOrEmpty(txtLastName.Text.Trim()) && !string.IsNullOrEmpty(txtFirstName.Text.Trim()))
                {
                    pinf.PatientName = "^" + txtFirstName.Text.Trim();
                }
                else if (!string.IsNullOrEmpty(txtLastName.Text.Trim()) && string.IsNullOrEmpty(txtFirstName.Text.Trim()))
                {
                    pinf.PatientName = txtLastName.Text.Trim();
                }
                else
                {
                    pinf.PatientName = "";
                }
            }
            else
            {
                pinf.PatientName = textBox_name.Text;
            }
            pinf.ConsultationPurpose = txtcheckmsg.Text;//检查诊断

            pinf.SickbedNo = textBox_bedNO.Text;
            pinf.AppointID = textBox_requestID.Text;
            pinf.CURRENCY_UNIT = GetFeeUnitCode();
            // An empty fee becomes 0. Any other text is converted with Convert.ToDecimal under the
            // current culture.
            pinf.FEE =   string.IsNullOrEmpty(textBox_Rate.Text)? Convert.ToDecimal( 0):Convert.ToDecimal(textBox_Rate.Text);
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                pinf.PatientSource = comboBox_patientComeFrom.SelectedValue.ToString();
            }
            pinf.VisitID = textBox_outpatientID.Text;
            pinf.ClinDiag = cboClinicalDiagnose.Text.ToString();
            // A non-integer age such as "3.5" fails Convert.ToInt32 and is only logged, so Age
            // keeps its default.
            if (!string.IsNullOrEmpty(textBox_age.Text.Trim()))
            {
                try
                {
                    pinf.Age = Convert.ToInt32(textBox_age.Text.Trim());
                }
                catch (Exception exp)
                {
                    ErrorProcessing.WriteErrorLog(exp.Message + "\n" + exp.StackTrace);
                }
            }
            if (comboBox_age.SelectedValue != null)
            {
                pinf.AgeUnit = comboBox_age.SelectedValue.ToString();
            }
            if (comboBox_requestDept.Text != null)
            {
                pinf.RequestDeptName = comboBox_requestDept.Text;
            }
            DateTime birthday = dateTimePicker_birth.Value;
            pinf.BirthDate = new DateTime?(dateTimePicker_birth.Value);
            if (cbosex.SelectedValue != null)
            {
                pinf.PatientSex = cbosex.SelectedValue.ToString();
            }
            if (!string.IsNullOrEmpty(textBox_systolic.Text.Trim()))
            {
                try
                {
                    // The unit label decides the conversion. mmHg text is stored as typed, while
                    // kPa text is multiplied by 1000, so "16" is stored as "16000". Any other
                    // label also keeps the raw text.
                    if (label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        pinf.SystolicPressure = textBox_systolic.Text.Trim();
                    }
                    else if (label_pressureUnit.Text.Trim() == "kPa")
                    {
                        pinf.SystolicPressure = Convert.ToString(Convert.ToDouble(textBox_systolic.Text.Trim()) * 1000);
                    }
                    else
                    {
                        pinf.SystolicPressure = textBox_systolic.Text.Trim();
                    }
                }
                catch (Exception exp)
                {
                    ErrorProcessing.WriteErrorLog(exp.Message + "\n" + exp.StackTrace);
                }
            }
            if (!string.IsNullOrEmpty(textBox_diastolic.Text.Trim()))
            {
                try
                {
                    if (label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        pinf.DiastolicPressure = textBox_diastolic.Text.Trim();
                    }
                    else if (label_pressureUnit.Text.Trim() == "kPa")
                    {
                        // Same kPa scaling as the systolic value, so "10.5" becomes "10500".
                        pinf.DiastolicPressure = Convert.ToString(Convert.ToDouble(textBox_diastolic.Text.Trim()) * 1000);
                    }
                    else
                    {
                        pinf.DiastolicPressure = textBox_diastolic.Text.Trim();
                    }
                }
                catch (Exception exp)
                {
                    ErrorProcessing.WriteErrorLog(exp.Message + "\n" + exp.StackTrace);
                }
            }
            if (comboBox_pressure.SelectedValue != null)
            {
                pinf.PressureUnit = comboBox_pressure.SelectedValue.ToString();
            }
            if (!string.IsNullOrEmpty(textBox_height.Text.Trim()))
            {
                try
                {
                    pinf.BodyHeight = (textBox_height.Text.Trim());
                }
                catch (Exception exp)
                {
                    ErrorProcessing.WriteErrorLog(exp.Message + "\n" + exp.StackTrace);
                }
            }
            if (comboBox_height.SelectedValue != null)
            {
                pinf.BodyHeightUnit = comboBox_height.SelectedValue.ToString();
            }
            if (!string.IsNullOrEmpty(textBox_weight.Text.Trim()))
            {
                try
                {
                    pinf.BodyWeight = textBox_weight.Text.Trim() ;
                }
                catch (Exception exp)
                {
                    ErrorProcessing.WriteErrorLog(exp.Message + "\n" + exp.StackTrace);
                }
            }
            if (comboBox_weight.SelectedValue != null)
            {
                pinf.BodyWeightUnit = comboBox_weight.SelectedValue.ToString();
            }
            if (comboBox_race.SelectedValue != null)
            {
                pinf.Race = comboBox_race.SelectedValue.ToString();
            }
            if (!string.IsNullOrEmpty(comboBox_wardNO.Text))
            {
                pinf.WardNo = comboBox_wardNO.Text.ToString();
            }


            pinf.ExamReason = comboBox_examPurpose.Text;
            pinf.RequestPhysician = Common.RevertOtherName(comboBox_requestDoctor.Text); 
            pinf.DiseaseHistory = cboHistory.Text.ToString();
            pinf.DrugUsage = comboBox_drug.Text;

            pinf.PhoneNumber = textBox_telephone.Text;
            pinf.MailingAddress = textBox_address.Text;
            pinf.RequestedProcedureID = textRequestedProcedureID.Text;

            // Custom supplies the fallback exam type and item that are used only when no combo
            // selection exists and GDT is running.
            Custom myCustom = new Custom();

            if (comboBox_examType.SelectedValue != null)
            {
                pinf.ExamClass = comboBox_examType.SelectedValue.ToString();
            }
            else
                if (gdt.StartGDT && !string.IsNullOrEmpty(myCustom.RegisterExamType))
                {
                    pinf.ExamClass = myCustom.RegisterExamType;
                }

            if (comboBox_examItem.SelectedValue != null)
            {
                pinf.ExamItem = comboBox_examItem.SelectedValue.ToString();
            }
            else
                if (gdt.StartGDT && !string.IsNullOrEmpty(myCustom.RegisterExamItem))
                {
                    pinf.ExamItem = myCustom.RegisterExamItem;
                }

            DateTime date = dtpRegistDateTime.Value;
            // Empty hour or minute boxes are filled with the current time and written back into
            // the boxes, so the form shows the time that was used.
            if (txtHour.Text == "")
                txtHour.Text = DateTime.Now.Hour.ToString();
            if (txtMinute.Text == "")
                txtMinute.Text = DateTime.Now.Minute.ToString();
            // The date part comes from the picker and the time from the two boxes, with seconds
            // fixed at 00. An hour of "9" and a minute of "5" give "yyyy-MM-dd 9:5:00", which
            // Convert.ToDateTime reads as 09:05.
            pinf.OrderDatetime = new DateTime?(Convert.ToDateTime(dtpRegistDateTime.Value.ToString("yyyy-MM-dd") + " " +
                txtHour.Text + ":" +
                txtMinute.Text + ":00"));
            // recordGuid is a field of the dialog, so the record carries the dialog's current
            // identity rather than a new one.
            pinf.RecordGuid = recordGuid;

            pinf.Custom1 = txtCustom1.Text;
            pinf.Custom2 = txtCustom2.Text;

            // A technician picked from the list supplies its user ID. Typed free text gets an ID
            // from GenerateUserID, but only when the login mode is not "1" and the database type
            // is not "Network". Otherwise both technician fields stay unset.
            if (cboTechnician.SelectedValue != null)
            {
                pinf.Technician = cboTechnician.SelectedValue.ToString();
                pinf.TechnicianName = Common.RevertOtherName(cboTechnician.Text.Trim());
            }
            else
                if (dbType.LoginMode != "1" && (dbType.AccessDbType != "Network"))
                {
                    pinf.Technician = PatientInformation.GenerateUserID(cboTechnician.Text.Trim());
                    pinf.TechnicianName = Common.RevertOtherName(cboTechnician.Text.Trim());
                }
            // The diagnosing physician follows the same rule as the technician: a list selection
            // gives its value, and free text gets a generated ID only outside login mode "1" and
            // network databases.
            if (cboDiagPhysician.SelectedValue != null)
            {
                pinf.Diagnostician = cboDiagPhysician.SelectedValue.ToString();
                pinf.DiagnosticianName = Common.RevertOtherName(cboDiagPhysician.Text.Trim());
            }
            else
                if (dbType.LoginMode != "1" && (dbType.AccessDbType != "Network"))
                {
                    pinf.Diagnostician = PatientInformation.GenerateUserID(cboDiagPhysician.Text.Trim());
                    pinf.DiagnosticianName = Common.RevertOtherName(cboDiagPhysician.Text.Trim());
                }

            pinf.PerformedDept = comboBox_examDept.SelectedValue.ToString();//检查科室
            pinf.PerformedDeptName = comboBox_examDept.Text;//检查科室

            if (cboPRIORITY.SelectedValue != null)
            {
                pinf.Priority = cboPRIORITY.SelectedValue.ToString();
            }
            pinf.DoctorAdvice = textBox_DOCTORADVICE.Text;
            pinf.Unit = textBox_company.Text;
            if (cmbPacemaker.SelectedValue != null)
            {
                pinf.Pacemake = (cmbPacemaker.SelectedValue.ToString());
            }


            return pinf;
        }

        /// <summary>
        /// Validates in a fixed order, then registers. The checks are a visible device box with no
        /// selection, then any outstanding text box errors, then an empty ExamID. The first failing
        /// check shows its message and stops. Exceptions are reported as a modify failure.
        /// </summary>
        private void Button_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Both flags are set before validation, so they stay changed even when a check
                // below returns early.
                isButton_regist_Click = true;
                this.checkModified = false;

                if (comboBox_machine.Visible == true && comboBox_machine.SelectedValue == null)
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("SelectDevice", "请选择检查设备！"));
                    return;
                }
                // textboxErrors holds the messages and textboxErrorsList gives the keys in display
                // order. Two entries are listed as "1.…" and "2.…" under the attention heading.
                if (this.textboxErrors.Count != 0)
                {
                    IXSANIX.Core.Error.ErrorPromptDialog msg = new ErrorPromptDialog();
                    string str_Regist = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnRegister", "预约");
                    string str_Failed = MultiLanguageLibrary.MultiLanguageSet.GetString("Failed001", "失败");
                    string str_Attention = MultiLanguageLibrary.MultiLanguageSet.GetString("Attention", "请注意");
                    msg.ErrorMessage = str_Regist + str_Failed;
                    msg.ErrorDetail = str_Attention + ":";

                    int Number = 1;

                    foreach (int j in this.textboxErrorsList)
                    {
                        msg.ErrorDetail += Environment.NewLine + Number.ToString() + "." + this.textboxErrors[j];
                        Number++;
                    }

                    msg.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR_DIALOG);
                    return;
                }

                // An empty ExamID blocks saving with an "exam ID does not exist" message under the
                // modify caption.
                if (string.Empty == ExamID)
                {
                    string str_Regist = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                    string str_Failed = MultiLanguageLibrary.MultiLanguageSet.GetString("Failed001", "失败");
                    string str_ExamIDNotExist = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamIDNotMatch", "检查号不存在！");

                    IXSANIX.Core.Error.ErrorPromptDialog msg = new ErrorPromptDialog();
                    msg.ErrorMessage = str_Regist + str_Failed + Environment.NewLine + str_ExamIDNotExist;
                    msg.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR_DIALOG);

                    return;
                }
                // RegistData receives null here, the same argument that GetQueryHl7 passes for
                // auto registration.
                RegistData(null);
            }
            catch (Exception ex)
            {
                string str_Regist = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                string str_Failed = MultiLanguageLibrary.MultiLanguageSet.GetString("Failed001", "失败");
                ErrorProcessing.ProcessError(str_Regist + str_Failed, ex);
            }

        }



        /// <summary>
        /// Reloads the dependent lists whenever the exam department changes. The device box is
        /// rebound to that department's devices with display names filled in, and the technician
        /// and diagnosing physician boxes are rebound to users with the matching roles. Failures
        /// are written to the error log only, so the boxes keep whatever binding was reached.
        /// </summary>
        private void ComboBox_examDept_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_examDept.SelectedValue != null)
                {
                    DataTable dtable = AcRgExam.GetAcRgExam().GetECGDevicesListTable(comboBox_examDept.SelectedValue.ToString());
                    if (dtable != null)
                    {
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            // The device_name column is overwritten with the name
                            // Common.GetDeviceName gives for each device_id before the table is
                            // bound.
                            dtable.Rows[i]["device_name"] = Common.GetDeviceName(dtable.Rows[i]["device_id"].ToString());
                        }
                    }
                    this.comboBox_machine.DataSource = dtable;
                    this.comboBox_machine.DisplayMember = "device_name";
                    this.comboBox_machine.ValueMember = "device_id";
                }


                if (comboBox_examDept.SelectedValue != null)
                {
                    string examDeptValue = comboBox_examDept.SelectedValue.ToString();
                    AcUserManagement acUserManagement = AcUserManagement.GetInstance();
                    DataTable dtable = acUserManagement.GetExamRoleUserName(examDeptValue, "");
                    // The technician box is rebound only when the query returns rows, so an empty
                    // result leaves the previous list in place.
                    if (dtable != null && dtable.Rows.Count > 0)
                    {
                        dtable = Common.ChangOtherNameInDataTable(dtable);
                        // A blank first row lets the box show no technician.
                        dtable.Rows.InsertAt(dtable.NewRow(), 0);
                        // 医生
                        if (dbType.LoginMode != "1")
                        {
                            string str_edit = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                            // Outside login mode "1", an extra "(edit)" row is appended. Rows.Add
                            // fills the table's first columns in order with "ComboBoxEdit" and the
                            // localized label.
                            dtable.Rows.Add("ComboBoxEdit", MultiLanguageLibrary.MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)"));
                        }
                        cboTechnician.DataSource = dtable;
                        cboTechnician.DisplayMember = dtable.Columns["user_name"].ColumnName;
                        cboTechnician.ValueMember = dtable.Columns["user_id"].ColumnName;
                    }
                    // Unlike the technician list, the physician list is rebound whatever the query
                    // returns, with the same blank first row and optional "(edit)" row.
                    dtable = acUserManagement.GetDiagRoleUserName(examDeptValue, "");
                    dtable = Common.ChangOtherNameInDataTable(dtable);
                    dtable.Rows.InsertAt(dtable.NewRow(), 0);
                    if (dbType.LoginMode != "1")
                    {
                        dtable.Rows.Add("ComboBoxEdit", MultiLanguageLibrary.MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)"));
                    }
                    cboDiagPhysician.DataSource = dtable;
                    cboDiagPhysician.DisplayMember = dtable.Columns["user_name"].ColumnName;
                    cboDiagPhysician.ValueMember = dtable.Columns["user_id"].ColumnName;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("ComboBox_examDept_SelectedValueChanged error!" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets a text box value. GetQueryHl7 calls it through the ChangeText delegate and
        /// Control.Invoke so that the write runs on the control's thread.
        /// </summary>
        private void Changetxt(TextBox txtbox, string value)
        {
            txtbox.Text = value;
        }

        /// <summary>
        /// With bSelectValue true, value is applied as both SelectedValue and Text. With false,
        /// value is parsed as a list index, so "0" selects the first item.
        /// </summary>
        private void ChangeCbotext(ComboBox cbo, string value, bool bSelectValue)
        {
            if (bSelectValue)
            {
                cbo.SelectedValue = value;
                cbo.Text = value;
            }
            else
            {
                cbo.SelectedIndex = int.Parse(value);
            }
        }

        /// <summary>
        /// Puts the value at the top of the combo box's item list.
        /// </summary>
        private void InsertToCboItem(ComboBox cbo, string value)
        {
            cbo.Items.Insert(0, value);
        }


        /// <summary>
        /// Sets a date picker value, used through Invoke from GetQueryHl7.
        /// </summary>
        private void ChangeDatetime(DateTimePicker dtp, DateTime dtValue)
        {
            dtp.Value = dtValue;
        }



        /// <summary>
        /// Fills the form from a patient query result. Results whose queryId does not match the
        /// current user, or of a query this dialog did not send, are ignored. When the result holds
        /// several patients, each one overwrites the fields in turn, so the last patient's values remain.
        /// </summary>
        private void GetQueryHl7(QueryResult result)
        {
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting frm_PatInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            if (IXSANIXDataCenter.Default.User != result.queryId || HL7Common.QueryDialog != this)
            {
                return;
            }

            // A single match sets isButton_regist_Click, the same flag the save button sets.
            if (result.patientInfor.Count == 1)
            {
                isButton_regist_Click = true;
            }
            for (int i = 0; i < result.patientInfor.Count; i++)
            {
                SolroRio.ParameterDefine.PatInfor queryInfo = (PatInfor)result.patientInfor[i];
                this.textBox_patientID.Invoke(new ChangeText(Changetxt), this.textBox_patientID, queryInfo.PatientID);
                if (frm_PatInfoSetting.Name == true)
                {
                    this.txtLastName.Invoke(new ChangeText(Changetxt), this.txtLastName, result.patientInfor[i].FamilyName);
                    this.txtFirstName.Invoke(new ChangeText(Changetxt), this.txtFirstName, queryInfo.GivenName);
                }
                else
                {
                    this.textBox_name.Invoke(new ChangeText(Changetxt), this.textBox_name, queryInfo.FamilyName + queryInfo.GivenName);
                }

                // Age entry is enabled only while the birth date picker is hidden, so the two ways
                // of giving age are not both editable.
                if (!dateTimePicker_birth.Visible)
                {
                    textBox_age.Enabled = true;
                    comboBox_age.Enabled = true;
                }
                else
                {
                    textBox_age.Enabled = false;
                    comboBox_age.Enabled = false;
                }

                this.textBox_requestID.Invoke(new ChangeText(Changetxt), this.textBox_requestID, queryInfo.AccountNumber);
                if (!string.IsNullOrEmpty(queryInfo.Gender.ToString()))
                {
                    // Gender text maps "Female" to "F" and "Male" to "M" and keeps "O". Any other
                    // value, such as "Unknown", becomes "O".
                    string gender = queryInfo.Gender.ToString() == "" ? null : queryInfo.Gender.ToString();
                    switch (gender)
                    {
                        case "Female":
                            gender = "F";
                            break;
                        case "Male":
                            gender = "M";
                            break;
                        case "O":
                            break;
                        default:
                            gender = "O";
                            break;
                    }
                    this.cbosex.Invoke(new ChangeCboText(ChangeCbotext), this.cbosex, gender, true);
                }
                // Only the listed race codes are kept. An empty, null or unlisted value becomes
                // "UNKNOWN", which matches the default that LoadDefaultAll selects.
                string race = queryInfo.Race == "" ? null : queryInfo.Race;
                switch (race)
                {
                    case "ASIAN":
                    case "BLACK":
                    case "CAUCASIAN":
                    case "HISPANIC":
                    case "INDIAN":
                    case "MONGOLIAN":
                    case "MALAY":
                    case "AMERINDIAN":
                    case "PACIFIC":
                    case "CHINESE":
                    case "ORIENTAL":
                    case "OTHER":
                    case "ESKIMO":
                    case "HAWAIIAN":
                    case "UNSPECIFIED":
                        break;
                    default:
                        race = "UNKNOWN";
                        break;
                }
                this.comboBox_race.Invoke(new ChangeCboText(ChangeCbotext), this.comboBox_race, race, true);
                SolroRio.ParameterDefine.PatientAddress address = queryInfo.Address;

                this.textBox_address.Invoke(new ChangeText(Changetxt), this.textBox_address, address.StreetAddress);

                string phone = "";
                // A phone number is copied only when it is non-empty and at most 16 characters. A
                // 17-character value leaves the box empty.
                if (!string.IsNullOrEmpty(queryInfo.Phone) && queryInfo.Phone.Length < 17)
                    phone = queryInfo.Phone;

                this.textBox_telephone.Invoke(new ChangeText(Changetxt), this.textBox_telephone, phone);

                this.textBox_age.Invoke(new ChangeText(Changetxt), this.textBox_age, queryInfo.Age.ToString());
                // With a birth date present, the picker is set and its change handler is called
                // directly so that dependent fields update. Without one, the age unit is derived
                // from the query instead.
                if (queryInfo.DoB != null)
                {
                    this.dateTimePicker_birth.Invoke(new ChangeDateTime(ChangeDatetime), this.dateTimePicker_birth, Convert.ToDateTime(queryInfo.DoB));

                    DateTimePicker_birth_ValueChanged(null, null);
                }
                else
                {
                    // With an empty age box, the unit is cleared. Otherwise any unit other than M,
                    // W, D or H becomes "Y", so a blank unit with age "30" is taken as years.
                    string ageUnit = queryInfo.AgeUnit == "" ? null : queryInfo.AgeUnit;

                    if (string.IsNullOrEmpty(this.textBox_age.Text))
                    {
                        ageUnit = null;
                    }
                    else
                    {
                        if (!(ageUnit == "M" || ageUnit == "W" || ageUnit == "D" || ageUnit == "H"))
                        {
                            ageUnit = "Y";
                        }
                    }

                    // "H" and null units are not set by value. The box is instead changed through
                    // the index branch of ChangeCbotext with an empty string.
                    if (!string.IsNullOrEmpty(ageUnit) && ageUnit != "H")
                    {
                        this.comboBox_age.Invoke(new ChangeCboText(ChangeCbotext), this.comboBox_age, ageUnit, true);
                    }
                    else
                    {
                        this.comboBox_age.Invoke(new ChangeCboText(ChangeCbotext), this.comboBox_age, "", false);
                    }
                }

                // Height is filled only when present. "CM" is lowercased, "cm" is kept, and every
                // other unit, including none, becomes "inch".
                int? tempHeight = queryInfo.Height.ToString() == "" ? null : (int?)Convert.ToInt32(queryInfo.Height);
                string heightUnit = queryInfo.HeightUnit == "" ? null : queryInfo.HeightUnit;
                if (tempHeight == null)
                {
                    heightUnit = null;
                }
                else
                {
                    this.textBox_height.Invoke(new ChangeText(Changetxt), this.textBox_height, tempHeight.ToString());
                    switch (heightUnit)
                    {
                        case "CM":
                            heightUnit = "cm";
                            break;
                        case "cm":
                            break;
                        default:
                            heightUnit = "inch";
                            break;
                    }
                    this.comboBox_height.Invoke(new ChangeCboText(ChangeCbotext), this.comboBox_height, heightUnit, true);
                }

                // Weight is filled only when present. "KG" becomes "kg" and every other unit
                // becomes "pound".
                int? tempWeight = queryInfo.Weight.ToString() == "" ? null : (int?)Convert.ToInt32(queryInfo.Weight);
                string weightUnit = queryInfo.WeightUnit == "" ? null : queryInfo.WeightUnit;
                if (tempWeight == null)
                {
                    weightUnit = null;
                }
                else
                {
                    if (weightUnit == "KG")
                    {
                        weightUnit = "kg";
                    }
                    else //LBS
                    {
                        weightUnit = "pound";
                    }
                    this.textBox_weight.Invoke(new ChangeText(Changetxt), this.textBox_weight, tempWeight.ToString());
                    this.comboBox_weight.Invoke(new ChangeCboText(ChangeCbotext), this.comboBox_weight, weightUnit, true);
                }

                // The patient class (PV1-2) O is outpatient "2" and E emergency "4"; else the patient
                // origin keeps only "2" and "3". Anything else, including an empty value, becomes "1".
                string patientType = queryInfo.PatientClass == SolroRio.PatientClass.Outpatient ? "2"
                    : queryInfo.PatientClass == SolroRio.PatientClass.Emergency ? "4" : queryInfo.PatientOrigin == "" ? null : queryInfo.PatientOrigin;
                if (patientType != "2" && patientType != "3" && patientType != "4")
                {
                    patientType = "1";
                }
                this.comboBox_patientComeFrom.Invoke(new ChangeCboText(ChangeCbotext), this.comboBox_patientComeFrom, patientType, true);
                this.textBox_outpatientID.Invoke(new ChangeText(Changetxt), this.textBox_outpatientID, queryInfo.InhospId);

                Info info = new Info();
                // A ward region not yet in the stored ward list is saved through SetWardNO and
                // added to the top of the ward box if missing, so that the selection below can
                // find it.
                List<string> list = info.GetWardNO();
                if (list != null && !string.IsNullOrEmpty(queryInfo.AssignedLocation.Region) && list.Contains(queryInfo.AssignedLocation.Region) == false)
                {
                    info.SetWardNO(queryInfo.AssignedLocation.Region);
                    if (!comboBox_wardNO.Items.Contains(queryInfo.AssignedLocation.Region))
                    {
                        this.comboBox_wardNO.Invoke(new InsertCboItem(InsertToCboItem), this.comboBox_wardNO, queryInfo.AssignedLocation.Region);
                    }
                }
                this.comboBox_wardNO.Invoke(new ChangeCboText(ChangeCbotext), this.comboBox_wardNO, queryInfo.AssignedLocation.Region, true);
                this.textBox_bedNO.Invoke(new ChangeText(Changetxt), this.textBox_bedNO, queryInfo.AssignedLocation.BedNo);
                // A pacemaker value of "NONE" selects index 0, and any other value selects index
                // 1.
                if (queryInfo.Pace.ToString() == null || queryInfo.Pace.ToString() == "NONE")
                    this.cmbPacemaker.Invoke(new ChangeCboText(ChangeCbotext), this.cmbPacemaker, "0", false);
                else
                    this.cmbPacemaker.Invoke(new ChangeCboText(ChangeCbotext), this.cmbPacemaker, "1", false);
            }
            // Auto registration runs after the loop, so it saves the values of the last patient
            // written. RegistData is marshalled onto the UI thread when called from another
            // thread.
            if (registerDialogSettings.Checked_AutoRegister)
            {
                if (this.InvokeRequired)
                {
                    DelegeteRegistData delegeteRegistData = new DelegeteRegistData(RegistData);
                    this.Invoke(delegeteRegistData, new object[] { null });
                }
                else
                {
                    RegistData(null);
                }
            }
        }

        /// <summary>
        /// Loads the combo box choices and the last operation's values, then sets race to
        /// "UNKNOWN". Errors in those steps only go to the debug log, and the label and tooltip
        /// below are still set.
        /// </summary>
        public void LoadDefaultAll()
        {

            try
            {
                ReadXMLLoadCombox();
                LoadLastOperation();
                comboBox_race.SelectedValue = "UNKNOWN";
            }
            catch (Exception ex)
            {

                ErrorProcessing.WriteDebugLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            this.labelMultiResult.Text = string.Empty;
            // The tooltip shows the current patient source text, then a space, then the allowed
            // length message for 0 to 30 characters.
            textBox_outpatientID.TooltipMessage = comboBox_patientComeFrom.Text + Convert.ToChar(32) +
                string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "0", "30");
        }

        /// <summary>
        /// Numbers controls in tab order by storing 0, 1, 2… in Tag, starting from c with the given
        /// index. It recurses with GetNextControl(c, true) and stops when that returns null, so
        /// each control reached adds one call to the stack.
        /// </summary>
        private void SetControlTagIndex(Control c, int index)
        {
            if (c != null)
            {
                c.Tag = index;
                SetControlTagIndex(this.GetNextControl(c, true), index + 1);
            }
        }

        #endregion
    }
}
