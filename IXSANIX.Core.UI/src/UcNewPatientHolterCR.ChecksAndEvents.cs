/*
 * Runs the patient-entry control's checks and events: looking up a typed patient ID, filling the
 * form from an existing record, guarding against closing with unsaved edits, reloading device and
 * staff lists when the exam department changes, tracking validation errors and restoring last-used
 * defaults. Change detection depends on call order: SaveInitialState copies every tracked field
 * into controlInitialState, and CheckModified, CheckPatientInfoModified and CheckExamInfoModified
 * compare the live controls with that copy, using the same formulas. The FormClosing handler
 * retakes that copy after every close that goes ahead. The checkModified flag, shared with
 * IsPatientIDExist, decides whether a close prompts at all. Errors from database and UI calls are
 * mostly caught and written to the error log rather than raised.
 */
using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.UI.Properties;
using IXSANIX.Core.UI.Setting;

namespace IXSANIX.Core.UI
{
    public partial class UcNewPatientHolterCR : IXSANIXControl
    {
        /// <summary>
        /// Returns true when the typed ID matches a stored patient, false otherwise. On a match it
        /// fills name, sex, birth date or age, and race from the first matching row, then asks the
        /// user what to do. Yes keeps this control open with the identity fields locked for
        /// checking. No saves the form as a new record, opens the sample viewer modally and closes
        /// this control. Both branches return true.
        /// </summary>
        private bool IsPatientIDExist()
        {
            // In merge mode, txtPatientID_TextChanged loads existing patients through
            // LoadPatientInfo, so this check always reports no match.
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                return false;
            }

            // If several rows share the ID, only the first is read.
            DataTable dtbl = AcRgExam.GetAcRgExam().GetPatientInfoByPatientID(txtPatientID.Text);
            if (dtbl.Rows.Count > 0)
            {
                Setting.FormPatientInfoSetting posset = new Setting.FormPatientInfoSetting();
                string strFirstName = string.Empty;
                string strLastName = string.Empty;

                string namestr = dtbl.Rows[0]["patient_name"].ToString();
                if (!string.IsNullOrEmpty(namestr))
                {
                    // Stored names use '^' between parts, last name first. "Smith^John" gives last
                    // "Smith" and first "John"; "Smith" gives last "Smith" only. Three or more
                    // parts leave both empty at this step.
                    string[] namestrArray = namestr.Split('^');
                    if (namestrArray != null && namestrArray.Length == 1)
                    {
                        strLastName = namestrArray[0].ToString();
                    }
                    else if (namestrArray != null && namestrArray.Length == 2)
                    {
                        strFirstName = namestrArray[1].ToString();
                        strLastName = namestrArray[0].ToString();
                    }

                    // With the separate last-name box enabled, the name is split again and
                    // overrides the step above. A single part now becomes the first name, so
                    // "Smith" puts "Smith" in txtName and leaves the last-name box empty.
                    if (posset.Name)
                    {
                        this.tableLayoutPanel_LastName.Visible = true; // setting visible
                        string[] NP = namestr.Split('^');
                        if (NP.Length > 1)
                        {
                            strFirstName = NP[1].ToString();
                            strLastName = NP[0].ToString();
                        }
                        else
                        {
                            strFirstName = NP[0].ToString();
                            strLastName = string.Empty;
                        }
                        txtName.Text = strFirstName;//姓名
                        textBoxRegex_LastName.Text = strLastName;//姓名
                    }
                    else
                    {
                        this.tableLayoutPanel_LastName.Visible = false;
                        // Without the last-name box, the parts are joined with no separator:
                        // "Smith^John" shows as "SmithJohn".
                        txtName.Text = namestr.Replace("^", "");//姓名
                    }
                }
                string sex = dtbl.Rows[0]["sex"].ToString();//性别
                if (!string.IsNullOrEmpty(sex))
                {
                    cbosex.SelectedValue = sex;
                }

                try
                {
                    // A stored birth date wins. Only when it is blank are age and age unit taken
                    // from the first exam-master row for this ID. An empty exam table makes
                    // Rows[0] throw, and an unparseable date makes Convert.ToDateTime throw. In
                    // both cases the catch below logs the error and the age and birth fields keep
                    // their current values.
                    if (dtbl.Rows[0]["date_of_birth"].ToString() != "")
                    {
                        dtpBirth.Value = Convert.ToDateTime(dtbl.Rows[0]["date_of_birth"].ToString());
                    }
                    else
                    {
                        DataTable tblExam = AcUcExam.GetUcExamInstance().GetExamMasterTableByPatientID(txtPatientID.Text);
                        if (tblExam.Rows[0]["age"].ToString() != "")
                        {
                            txtAge.Text = tblExam.Rows[0]["age"].ToString();
                            if (!string.IsNullOrEmpty(tblExam.Rows[0]["age_unit"].ToString()))
                            {
                                cboAge.SelectedValue = tblExam.Rows[0]["age_unit"].ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                }


                //民族
                comboBox_race.SelectedValue = dtbl.Rows[0]["race"].ToString();

                // Yes means "check the existing patient's data", No means "register a new exam for
                // this patient now".
                DialogResult result = MessageBox.Show
                    (MultiLanguageSet.GetString("PatientExist", "当前病人已经存在，是否核对病人信息？"), Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    // Identity fields are locked so the user can only review them against the
                    // stored record.
                    tbLpnlName.Enabled = false;
                    tbLpnlSex.Enabled = false;
                    tbLpnlRace.Enabled = false;
                    txtName.Enabled = false;
                    textBoxRegex_LastName.Enabled = false;
                    dtpBirth.Enabled = false;

                    // The net effect of this branch and the line above: if the birth-date picker
                    // is shown, the date stays editable and the age controls are locked. Otherwise
                    // the age controls stay editable.
                    if (dtpBirth.Visible)  //日期
                    {
                        txtAge.Enabled = false;
                        cboAge.Enabled = false;
                        tbLpnlAge.Enabled = false;
                        dtpBirth.Enabled = true;
                    }
                    else
                    {
                        txtAge.Enabled = true;
                        cboAge.Enabled = true;
                        tbLpnlAge.Enabled = true;
                    }
                }
                else
                {
                    // The form values are captured before the control is hidden.
                    // Common.AddNewRecord's result then replaces both the local copy and the
                    // field, so the viewer receives the saved record.
                    PatientInformation info = this.EvaluateFromViewer();
                    this.patientInfomation = info;
                    this.Visible = false;

                    info = Common.AddNewRecord(info);
                    patientInfomation = info;

                    // Clearing the flag makes the FormClosing handler skip the unsaved-changes
                    // prompt when Close runs in the finally block below.
                    checkModified = false;
                    try
                    {
                        // A sample viewer already held in Common.samleViewer is closed and
                        // released before the new one opens.
                        if (Common.samleViewer != null)
                        {
                            Common.samleViewer.Close();
                            Common.samleViewer = null;
                        }
                        FormSampleViewer samleForm = new FormSampleViewer(info, true);
                        Common.isSampleViewer = true;
                        // ShowDialog blocks until the viewer closes. The finally block then closes
                        // this control whether or not the viewer threw.
                        samleForm.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }
                    finally
                    {
                        this.Close();
                    }
                }

                // Reached after either answer, so callers can tell only that the ID exists, not
                // which choice was made.
                return true;
            }
            else
            { return false; }

        }

        #region BtnClick
        /// <summary>
        /// Close goes through FormNewPatient_FormClosing, so Cancel can still be stopped by the
        /// unsaved-changes prompt.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Clears the new-patient-form flag. When Common.IsOk is set, it asks the search, register
        /// and three statistics views to refresh through their static InvokingEvent methods. Any
        /// error is logged, and a full garbage collection is forced afterwards either way.
        /// </summary>
        private void FormNewPatient_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                Common.IsNewPatientForm = false;

                if (Common.IsOk)
                {
                    UcSearchRetrieve.InvokingEvent();
                    UcSearchRegister.InvokingEvent();
                    UcStatisticReqDoctor.InvokingEvent();
                    UcStatisticReqDept.InvokingEvent();
                    UcStatisticAllRateTotal.InvokingEvent();
                }
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
            }
            System.GC.Collect();
        }

        /// <summary>
        /// Unless demo mode is on, a close prompts only when checkModified is true and
        /// CheckModified finds a difference. Answering No cancels the close and returns before the
        /// snapshot is retaken. When checkModified is false, this close is let through without
        /// checking, and the flag is set so the next close is checked.
        /// </summary>
        private void FormNewPatient_FormClosing(object sender, FormClosingEventArgs e)
        {
            /*For Pcecg demo*/
            if (!Common.IsPcecgDemo)
            {
                if (checkModified)
                {
                    #region
                    if (CheckModified())
                    {
                        if (MessageBox.Show
                            (MultiLanguageSet.GetString("ModifiedAttention", "对话框内容已经改变，是否关闭对话框？"), Text,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1)
                            == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    #endregion
                }
                else
                {
                    checkModified = true;
                }
            }
            // Reached for every close that is not cancelled, so a later comparison uses what was
            // on screen at this point.
            this.SaveInitialState();
        }


        /// <summary>
        /// Copies the current value of every tracked control into controlInitialState; the Check
        /// methods compare against these values. A combo box with a value list stores its
        /// SelectedValue, or an empty string when nothing is selected, which is exactly what the
        /// comparisons treat as "unchanged" for an empty selection. Combo boxes without that
        /// handling store their displayed Text.
        /// </summary>
        public void SaveInitialState()
        {
            controlInitialState.patientID = txtPatientID.Text;              //患者ID
            Setting.FormPatientInfoSetting posset = new Setting.FormPatientInfoSetting();
            // The name key follows the same setting as CheckModified: trimmed last name followed
            // by trimmed first name with no separator ("Smith" + "John" gives "SmithJohn").
            // Otherwise it is txtName untrimmed.
            if (posset.Name)
            {
                this.tableLayoutPanel_LastName.Visible = true; // setting visible
                controlInitialState.name = textBoxRegex_LastName.Text.Trim() + txtName.Text.Trim();                 //患者姓名
            }
            else
            {
                this.tableLayoutPanel_LastName.Visible = false;
                controlInitialState.name = txtName.Text;                        //患者姓名
            }

            // Sex is stored as displayed text, not SelectedValue, and is compared the same way.
            controlInitialState.sex = cbosex.Text;                          //患者性别
            // DateTimePicker.Value includes the time of day, so the comparison reacts to any
            // change of the full value.
            controlInitialState.birthday = dtpBirth.Value;                   //出生日期
            controlInitialState.age = txtAge.Text;                          //年龄
            if (cboAge.SelectedValue != null)                               //年龄单位
            {
                controlInitialState.ageUnit = cboAge.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.ageUnit = string.Empty;
            }
            controlInitialState.requestDept = comboBox_requestDept.Text;    //申请科室部门

            if (comboBox_examDept.SelectedValue != null)                   //检查部门
            {
                controlInitialState.examDept = comboBox_examDept.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.examDept = string.Empty;
            }
            if (comboBox_patientComeFrom.SelectedValue != null)   //病人到达此地来源
            {
                controlInitialState.patientSource = comboBox_patientComeFrom.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.patientSource = string.Empty;
            }

            controlInitialState.visitID = txtOutpatientID.Text;             //门诊号*
            controlInitialState.bedNO = txtBedNO.Text;                      //bed no
            controlInitialState.ClinDiag = cboClinicalDiagnose.Text;        //临床诊断
            // Systolic and diastolic are concatenated into one key, "120" + "80" giving "12080".
            // The Check methods rebuild the key the same way.
            controlInitialState.systolic = txtSystolic.Text + txtDiastolic.Text;   //血压Systolic
            if (comboBox_pressure.SelectedValue != null)                    //血压单位
            {
                controlInitialState.pressureUnit = comboBox_pressure.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.pressureUnit = string.Empty;
            }

            controlInitialState.height = txtHeight.Text;                    //身高
            if (comboBox_height.SelectedValue != null)                      //身高单位
            {
                controlInitialState.heightUnit = comboBox_height.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.heightUnit = string.Empty;
            }

            controlInitialState.weight = txtWeight.Text;                    //体重
            if (comboBox_weight.SelectedValue != null)                      //体重单位
            {
                controlInitialState.weightUnit = comboBox_weight.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.weightUnit = string.Empty;
            }

            if (comboBox_race.SelectedValue != null)                        //民族
            {
                controlInitialState.race = comboBox_race.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.race = string.Empty;
            }

            controlInitialState.wardNO = comboBox_wardNO.Text;              //病区号
            controlInitialState.examPurpose = comboBox_examPurpose.Text;


            controlInitialState.requestDoctor = comboBox_requestDoctor.Text;    //申请医生
            controlInitialState.history = cboHistory.Text;                      //既往病史
            controlInitialState.drug = comboBox_drug.Text;                      //用药情况
            controlInitialState.telephone = txtTelephone.Text;
            controlInitialState.address = txtAddress.Text;

            controlInitialState.custom_1 = txtCustom1.Text;
            controlInitialState.custom_2 = txtCustom2.Text;

            controlInitialState.Technician = cboTechnician.Text;                //Technician
            controlInitialState.DiagPhysician = cboDiagPhysician.Text;          //诊断医生
            controlInitialState.DoctorAdvice = textBox_DOCTORADVICE.Text;       //Doctor advice

            if (cbo_PRIORITY.SelectedValue != null)                             //Priority
            {
                controlInitialState.Priority = cbo_PRIORITY.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.Priority = string.Empty;
            }
            controlInitialState.rate = textBoxRateFee.Text;
            controlInitialState.requestID = textBoxRequestID.Text;          //请求ID

            // Storing the snapshot also writes the selected device ID into the class field
            // custom.RegisterECGMachine. With no device selected, that stored value is left as it
            // was.
            if (comboBox_machine.SelectedValue != null)
            {
                controlInitialState.device = comboBox_machine.SelectedValue.ToString();
                custom.RegisterECGMachine = comboBox_machine.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.device = string.Empty;
            }
        }

        /// <summary>
        /// Returns true if any tracked field differs from the last SaveInitialState snapshot. Every
        /// comparison runs with no early exit, and the result is their OR. Strings are compared
        /// with != (exact, case-sensitive), so added whitespace counts as a change.
        /// </summary>
        private bool CheckModified()
        {
            bool change = false;

            Setting.FormPatientInfoSetting posset = new Setting.FormPatientInfoSetting();
            // Also sets the last-name panel's visibility from the current settings on each call,
            // as SaveInitialState does.
            if (posset.Name)
            {
                this.tableLayoutPanel_LastName.Visible = true; // setting visible
                if (controlInitialState.name != textBoxRegex_LastName.Text.Trim() + txtName.Text.Trim())      //患者姓名
                {
                    change = true;
                }
            }
            else
            {
                this.tableLayoutPanel_LastName.Visible = false;
                if (controlInitialState.name != txtName.Text)      //患者姓名
                {
                    change = true;
                }
            }

            if (controlInitialState.sex != cbosex.Text)                         //患者性别
            {
                change = true;
            }
            if (controlInitialState.birthday != dtpBirth.Value)                 //出生日期
            {
                change = true;
            }
            if (controlInitialState.age != txtAge.Text)                         //年龄
            {
                change = true;
            }
            // Pattern used for every value-list combo: with nothing selected, the field counts as
            // unchanged only if the snapshot stored an empty string.
            if (cboAge.SelectedValue != null)                                   //年龄单位
            {
                if (controlInitialState.ageUnit != cboAge.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.ageUnit != String.Empty)
                {
                    change = true;
                }
            }
            if (controlInitialState.requestDept != comboBox_requestDept.Text)    //申请科室部门
            {
                change = true;
            }

            if (comboBox_patientComeFrom.SelectedValue != null)                 //病人到达此地来源
            {
                if (controlInitialState.patientSource != comboBox_patientComeFrom.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.patientSource != String.Empty)
                {
                    change = true;
                }
            }

            if (controlInitialState.visitID != txtOutpatientID.Text)            //门诊号*
            {
                change = true;
            }
            if (controlInitialState.bedNO != txtBedNO.Text)                    //bed no
            {
                change = true;
            }
            if (controlInitialState.ClinDiag != cboClinicalDiagnose.Text)       //临床诊断
            {
                change = true;
            }
            // Uses the same concatenated blood-pressure key as SaveInitialState, so moving digits
            // between the two boxes ("120","80" to "1208","0") still gives "12080" and is not seen
            // as a change.
            if (controlInitialState.systolic != txtSystolic.Text + txtDiastolic.Text)  //血压Systolic
            {
                change = true;
            }
            if (comboBox_pressure.SelectedValue != null)                        //血压单位
            {
                if (controlInitialState.pressureUnit != comboBox_pressure.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.pressureUnit != String.Empty)
                {
                    change = true;
                }
            }
            if (controlInitialState.height != txtHeight.Text)                  //身高
            {
                change = true;
            }
            if (comboBox_height.SelectedValue != null)                          //身高单位
            {
                if (controlInitialState.heightUnit != comboBox_height.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.heightUnit != String.Empty)
                {
                    change = true;
                }
            }
            if (controlInitialState.weight != txtWeight.Text)                  //体重
            {
                change = true;
            }
            if (comboBox_weight.SelectedValue != null)                          //体重单位
            {
                if (controlInitialState.weightUnit != comboBox_weight.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.weightUnit != String.Empty)
                {
                    change = true;
                }
            }

            if (comboBox_race.SelectedValue != null)                            //民族
            {
                if (controlInitialState.race != comboBox_race.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.race != String.Empty)
                {
                    change = true;
                }
            }
            if (controlInitialState.wardNO != comboBox_wardNO.Text)             //病区号
            {
                change = true;
            }
            if (controlInitialState.examPurpose != comboBox_examPurpose.Text)    //检查项目
            {
                change = true;
            }
            if (controlInitialState.requestDoctor != comboBox_requestDoctor.Text)  //申请医生
            {
                change = true;
            }
            // One differing field among these six is enough to mark the form changed.
            if (controlInitialState.history != cboHistory.Text              //既往病史
                || controlInitialState.drug != comboBox_drug.Text            //用药情况
                || controlInitialState.telephone != txtTelephone.Text
                || controlInitialState.address != txtAddress.Text
                || controlInitialState.custom_1 != txtCustom1.Text
                || controlInitialState.custom_2 != txtCustom2.Text)
            {
                change = true;
            }
            if (controlInitialState.DoctorAdvice != textBox_DOCTORADVICE.Text)      //Doctor advice
            {
                change = true;
            }
            if (cbo_PRIORITY.SelectedValue != null)                                 //Priority
            {
                if (controlInitialState.Priority != cbo_PRIORITY.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.Priority != string.Empty)
                {
                    change = true;
                }
            }

            if (controlInitialState.rate != textBoxRateFee.Text)               //Rate
            {
                change = true;
            }
            if (controlInitialState.requestID != textBoxRequestID.Text)     //请求ID
            {
                change = true;
            }
            if (comboBox_machine.SelectedValue != null)                         //机器名字
            {
                if (controlInitialState.device != comboBox_machine.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.device != string.Empty)
                {
                    change = true;
                }
            }

            return change;
        }


        /// <summary>
        /// Runs on every text change of the patient-ID box, including each keystroke, unless
        /// shouldResponsePatientIDChanged is false. In merge mode, a found patient is loaded and
        /// the last-name panel locked. An unknown ID resets the form, reapplies the last-used
        /// defaults and unlocks the panel. In registered mode the lookup goes to
        /// LoadPatientIfRegistedPatientExist. Other modes do nothing here.
        /// </summary>
        private void txtPatientID_TextChanged(object sender, EventArgs e)
        {
            if (!shouldResponsePatientIDChanged)
            {
                return;
            }
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                Common commonIns = new Common();

                PatientInformation OldPatienInfo = commonIns.GetPatientInfoByPatientID(txtPatientID.Text, true);
                if (OldPatienInfo != null)
                {
                    this.LoadPatientInfo(OldPatienInfo);
                    this.tableLayoutPanel_LastName.Enabled = false;
                }
                else
                {
                    this.InitInterface();
                    this.LoadLastOperation();
                    this.tableLayoutPanel_LastName.Enabled = true;
                }
                // The age panel is editable only while the birthday panel is hidden, so each
                // patient gets exactly one way to enter age.
                if (tbLpnlBirthday.Visible)  //日期
                {
                    tbLpnlAge.Enabled = false;

                }
                else
                {
                    tbLpnlAge.Enabled = true;

                }
            }
            else if (Common.ShowPatientInfoType.RegisteredPatientInfo == ShowNewPatienInfo)
            {
                LoadPatientIfRegistedPatientExist(txtPatientID.Text, null);
            }
        }

        /// <summary>
        /// When a department is selected, this reloads the device list and selects the first
        /// device, or clears the box when the department has none. When the database type is
        /// "Local", it also rebuilds the technician and diagnosing-physician lists for that
        /// department. Any exception is logged, and lists already rebound stay as they are.
        /// </summary>
        private void comboBox_examDept_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_examDept.SelectedValue != null)
                {
                    DataTable dtb = AcRgExam.GetAcRgExam().GetECGDevicesListTable(comboBox_examDept.SelectedValue.ToString());
                    comboBox_machine.DataSource = dtb;
                    comboBox_machine.DisplayMember = "device_name";
                    comboBox_machine.ValueMember = "device_id";
                    if (dtb.Rows.Count > 0)
                    {
                        comboBox_machine.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_machine.SelectedIndex = -1;
                        comboBox_machine.Text = "";
                    }
                }
                
                if (comboBox_examDept.SelectedValue != null)
                {

                    string strEdit = MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");
                    string dept = comboBox_examDept.SelectedValue.ToString();
                    AcUserManagement acUser = AcUserManagement.GetInstance();
                    if (dbType.AccessDbType == "Local")
                    {
                        DataTable common = acUser.GetExamRoleUserName(dept, "");
                        common = Common.ChangOtherNameInDataTable(common);
                        // A blank row is inserted at the top of each staff list, so "no one" can
                        // be selected.
                        common.Rows.InsertAt(common.NewRow(), 0);
                        if (dbType.LoginMode == "0")
                        {
                            // In login mode "0", an extra entry with ID "ComboBoxEdit" and a
                            // localized "(edit)" caption is appended last. Rows.Add fills the
                            // table's first two columns in order with these values.
                            common.Rows.Add("ComboBoxEdit", strEdit);
                        }
                        this.cboTechnician.DataSource = common;
                        this.cboTechnician.DisplayMember = common.Columns["user_name"].ColumnName;
                        this.cboTechnician.ValueMember = common.Columns["user_id"].ColumnName;

                        DataTable diag = acUser.GetDiagRoleUserName(dept, "");
                        diag = Common.ChangOtherNameInDataTable(diag);
                        diag.Rows.InsertAt(diag.NewRow(), 0);
                        if (dbType.LoginMode == "0")
                        {
                            diag.Rows.Add("ComboBoxEdit", strEdit);
                        }
                        this.cboDiagPhysician.DisplayMember = diag.Columns["user_name"].ColumnName;
                        this.cboDiagPhysician.ValueMember = diag.Columns["user_id"].ColumnName;
                        this.cboDiagPhysician.DataSource = diag;
                    }

                }
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.ToString());
            }
        }


        /// <summary>
        /// Keeps two error collections in step for the regex-validated controls. textboxErrors maps
        /// a control's integer Tag to its tooltip message, and textboxErrorsList holds the Tags of
        /// currently invalid controls in ascending order. The sender must be a TextBoxRegex or
        /// ComboBoxRegex, otherwise invalidCtrl stays null. Controls whose Tag is null are ignored,
        /// and a non-null Tag must be a boxed int for the cast to succeed.
        /// </summary>
        private void TextBoxInvalidError(object sender, TextInvalidEventArgs e)
        {
            IRegex invalidCtrl = null;
            if (e.ErrorControl is TextBoxRegex)
            {
                invalidCtrl = e.ErrorControl as TextBoxRegex;
            }
            else if (e.ErrorControl is ComboBoxRegex)
            {
                invalidCtrl = e.ErrorControl as ComboBoxRegex;
            }



            if (invalidCtrl.Tag != null)
            {
                int TextBoxID = (int)(invalidCtrl.Tag);
                // A valid control leaves both collections. An invalid one has its message stored
                // or overwritten.
                if (invalidCtrl.IsTextValid())
                {
                    /*No error message*/
                    textboxErrors.Remove(TextBoxID);
                    textboxErrorsList.Remove(TextBoxID);
                }
                else
                {
                    // The ID is removed before being added back, so repeated failures of the same
                    // control keep a single list entry.
                    if (textboxErrorsList.Contains(TextBoxID))
                    {
                        textboxErrorsList.Remove(TextBoxID);
                    }

                    textboxErrors[TextBoxID] = invalidCtrl.TooltipMessage;
                    textboxErrorsList.Add(TextBoxID);
                }

                // Sorting after every change keeps the IDs in ascending order, for example errors
                // on controls 7 then 3 give [3, 7].
                textboxErrorsList.Sort();
            }
        }
        /// <summary>
        /// 加载上次操作
        /// </summary>
        private void LoadLastOperation()
        {
            // Reads the last-used registration choices from a new Custom instance and applies them
            // to the form. Each combo assignment sits in its own empty catch, so a stale stored
            // value does not stop the rest from loading.
            Custom custom = new Custom();

            /*Patient source*/
            try
            {
                if (custom.RegisterPatientSource != "")
                {
                    comboBox_patientComeFrom.SelectedValue = custom.RegisterPatientSource;
                }
            }
            catch
            { }

            /*Exam dept*/
            try
            {
                // Department is restored before technician and physician because
                // comboBox_examDept_SelectedValueChanged rebuilds their lists from the department.
                if (custom.RegisterExamDept != "")
                {
                    comboBox_examDept.SelectedValue = custom.RegisterExamDept;
                    // If the stored department is no longer in the list, the selection falls back
                    // to the first item.
                    if (comboBox_examDept.SelectedIndex == -1 && comboBox_examDept.Items.Count > 0)
                    {
                        comboBox_examDept.SelectedIndex = 0;
                    }
                }
            }
            catch
            { }

            /*Race*/
            comboBox_race.SelectedIndex = 0;

            //*Sex*//
            if (custom.RegisterSex!=null)
            {
                cbosex.SelectedValue = custom.RegisterSex;                  //患者性别
            }

            /*Diagnostor*/
            try
            {
                if (!string.IsNullOrEmpty(custom.DiagPhysician))
                {
                    cboDiagPhysician.Text = custom.DiagPhysician;
                }
            }
            catch
            { }

            /*Technician*/
            try
            {
                if (!string.IsNullOrEmpty(custom.Technician))
                {
                    cboTechnician.Text = custom.Technician;
                }
            }
            catch
            { }

            /*Defined 1*/
            Setting.FormPatientInfoSetting posset = new Setting.FormPatientInfoSetting();
            // The two custom fields are prefilled only for a new registration, and only for the
            // ones the patient-info settings ask to remember.
            if (!isModify)
            {
                if (posset.Custom1Memery)
                {
                    txtCustom1.Text = custom.Custom1;
                }
                if (posset.Custom2Memery)
                {
                    txtCustom2.Text = custom.Custom2;
                }
            }

        }

        /// <summary>
        /// Accepts only ASCII digits and Backspace; every other key, including '+', '-' and space,
        /// is swallowed. KeyPress does not run for pasted text, so pasted characters are not
        /// filtered here.
        /// </summary>
        private void txtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                e.Handled = false;
            if (e.KeyChar == (char)(Keys.Back))
                e.Handled = false;
        }

        private void textBoxRateFee_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        //限制病人ID的输入
        private void txtPatientID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is rejected unless it is an ASCII letter, an ASCII digit or Backspace.
            // Pasted text bypasses this filter and still reaches txtPatientID_TextChanged.
            e.Handled = true;
            if (e.KeyChar >= 'A' && e.KeyChar <= 'Z' ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            if (e.KeyChar == (char)(Keys.Back))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Compares only the identity fields (name, sex, birth date and race) with the snapshot,
        /// using the same rules as CheckModified. It is called by CheckExamInfoModified.
        /// </summary>
        private bool CheckPatientInfoModified()
        {
            bool change = false;

            Setting.FormPatientInfoSetting posset = new Setting.FormPatientInfoSetting();
            if (posset.Name)
            {
                this.tableLayoutPanel_LastName.Visible = true; // setting visible
                if (controlInitialState.name != textBoxRegex_LastName.Text.Trim() + txtName.Text.Trim())      //患者姓名
                {
                    change = true;
                }
            }
            else
            {
                this.tableLayoutPanel_LastName.Visible = false;
                if (controlInitialState.name != txtName.Text)      //患者姓名
                {
                    change = true;
                }
            }


            if (controlInitialState.sex != cbosex.Text
                || controlInitialState.birthday != dtpBirth.Value)      //患者性别   //出生日期
            {
                change = true;
            }

            if (comboBox_race.SelectedValue != null)                            //民族
            {
                if (controlInitialState.race != comboBox_race.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.race != String.Empty)
                {
                    change = true;
                }
            }

            return change;
        }

        /// <summary>
        /// Compares the exam-related fields with the snapshot. It leaves out the name, sex, birth
        /// date, race and address that CheckModified also covers. Unlike the other checks, it has a
        /// side effect: if an exam field or an identity field differs, it calls
        /// UpdateExamInfoStatus for this patient ID with false. The return value reflects exam
        /// fields only, so a change to the name alone updates the status but returns false.
        /// </summary>
        private bool CheckExamInfoModified()
        {
            bool change = false;

            if (controlInitialState.age != txtAge.Text
                || controlInitialState.requestDept != comboBox_requestDept.Text)    //年龄    //申请科室部门
            {
                change = true;
            }

            if (cboAge.SelectedValue != null)                                   //年龄单位
            {
                if (controlInitialState.ageUnit != cboAge.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.ageUnit != String.Empty)
                {
                    change = true;
                }
            }

            if (comboBox_patientComeFrom.SelectedValue != null)                 //病人到达此地来源
            {
                if (controlInitialState.patientSource != comboBox_patientComeFrom.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.patientSource != String.Empty)
                {
                    change = true;
                }
            }

            if (controlInitialState.visitID != txtOutpatientID.Text             //门诊号*
                || controlInitialState.bedNO != txtBedNO.Text                   //bed no
                || controlInitialState.ClinDiag != cboClinicalDiagnose.Text      //临床诊断
                || controlInitialState.systolic != txtSystolic.Text + txtDiastolic.Text)   //血压Systolic
            {
                change = true;
            }

            if (comboBox_pressure.SelectedValue != null)                        //血压单位
            {
                if (controlInitialState.pressureUnit != comboBox_pressure.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.pressureUnit != String.Empty)
                {
                    change = true;
                }
            }

            if (controlInitialState.height != txtHeight.Text                   //身高
                || controlInitialState.weight != txtWeight.Text                 //体重
                || controlInitialState.wardNO != comboBox_wardNO.Text           //病区号
                || controlInitialState.examPurpose != comboBox_examPurpose.Text    //检查项目
                || controlInitialState.examPurpose != comboBox_examPurpose.Text    //检查项目
                )
            {
                change = true;
            }

            if (comboBox_height.SelectedValue != null)                          //身高单位
            {
                if (controlInitialState.heightUnit != comboBox_height.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.heightUnit != String.Empty)
                {
                    change = true;
                }
            }


            if (comboBox_weight.SelectedValue != null)                          //体重单位
            {
                if (controlInitialState.weightUnit != comboBox_weight.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.weightUnit != String.Empty)
                {
                    change = true;
                }
            }


            if (controlInitialState.history != cboHistory.Text              //既往病史
                || controlInitialState.drug != comboBox_drug.Text            //用药情况
                || controlInitialState.telephone != txtTelephone.Text
                || controlInitialState.custom_1 != txtCustom1.Text
                || controlInitialState.custom_2 != txtCustom2.Text)           //Telephone + Defined 1 +Defined 2
            {
                change = true;
            }

            if (controlInitialState.DoctorAdvice != textBox_DOCTORADVICE.Text       //Doctor advice
                || controlInitialState.rate != textBoxRateFee.Text                  //Rate
                || controlInitialState.requestID != textBoxRequestID.Text)           //请求ID
            {
                change = true;
            }

            if (cbo_PRIORITY.SelectedValue != null)                             //Priority
            {
                if (controlInitialState.Priority != cbo_PRIORITY.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.Priority != string.Empty)
                {
                    change = true;
                }
            }


            if (comboBox_machine.SelectedValue != null)                         //机器名字
            {
                if (controlInitialState.device != comboBox_machine.SelectedValue.ToString())
                {
                    change = true;
                }
            }
            else
            {
                if (controlInitialState.device != string.Empty)
                {
                    change = true;
                }
            }

            // The identity check runs only when no exam field changed. Either result leads to the
            // same status update.
            if (change)
            {
                AcRgExam.GetAcRgExam().UpdateExamInfoStatus(txtPatientID.Text, false);             //修改纪录          Modified record
            }
            else if (CheckPatientInfoModified())
            {
                // Reached only for identity-only edits, so the caller still gets false from this
                // method.
                AcRgExam.GetAcRgExam().UpdateExamInfoStatus(txtPatientID.Text, false);             //修改纪录          Modified record
            }

            return change;
        }
    }
}
