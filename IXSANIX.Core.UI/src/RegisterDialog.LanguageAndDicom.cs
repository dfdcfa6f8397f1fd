/*
 * Localizes the patient registration dialog's captions and tooltips, looks up an entered patient
 * ID, applies the current skin, and imports patients on timer ticks. Leaving the ID box runs
 * IsPatientIDExist behind the isPatientIDExist flag; a stored record fills the form, then the user
 * either reviews it or registers at once. dicomRefresh_Tick runs DicomInfo on a background thread,
 * which queries the worklist and adds only patients not already registered today.
 * FormPatientInfoSetting.Name picks split first/last name fields or a single name field in both
 * the captions and the lookup. The tip created by ReloadControlStringForLanguage is the one
 * SetLabelTooptipWhenCanShowAll uses later.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using System.Data;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Skin;
using System.Threading;
using IXSANIX.Core.Data;
using IXSANIX.Core.UI.Setting;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Summary description for RegisterDialog.
    /// </summary>
    public partial class RegisterDialog : System.Windows.Forms.Form
    {
        #region 初始化控件字符

        /// <summary>
        /// 初始化控件字符
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // One try covers every caption, so a failure partway through leaves the earlier
            // controls translated and the later ones with their old text.
            try
            {
                // Each GetString call pairs a resource key with a Chinese default text, so every
                // caption change needs both a key and a default.
                button_reset.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Clear", "清空");
                button_search.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Retrive", "提取");
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("NewPatient", "新病人");

                #region 病人信息
                label_patientID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
                label_name.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Chinese_Name", "姓名");
                // A new settings form is created only to read its boolean Name switch;
                // IsPatientIDExist reads the same switch, so both agree on split or single name
                // entry.
                IXSANIX.Core.UI.Setting.FormPatientInfoSetting frmPatientInfoSetting = new Setting.FormPatientInfoSetting();
                // When the switch is true, the name is entered in two fields, txtFirstName and
                // txtLastName, and label_name must caption the given-name part.
                if (frmPatientInfoSetting.Name)
                {
                    // The relabel happens only when the lookup still gave the Chinese default
                    // "姓名", so translated captions are left alone and only the Chinese one becomes
                    // "名".
                    if (label_name.Text.Trim() == "姓名")
                    {
                        label_name.Text = "名";
                    }
                }

                lbl_LastName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("LastName", "姓");
                label_sex.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Sex", "性别");
                label5.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BirthDate", "出生日期");
                label_age.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Age", "年龄");
                label_requestDept.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
                label_requestID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_ID", "申请号");
                label_examDept.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
                label_machine.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
                label_patientComeFrom.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientSource", "病人来源");
                label_BCH_Reg.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Sickbed_No", "病床号");
                labelClinicalDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ClinicalDiag", "临床诊断");
                label_systolic.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Pressure", "血压");
                label_height.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyHeight", "身高");
                label_weight.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyWeight", "体重");
                label_race.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Race", "种族");
                label2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Ward_No", "病区");
                label_examPurpose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamReason", "检查目的");
                label_requestDoctor.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生");
                label_history.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DiseaseHistory", "病史");
                label_drug.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MedicineHistory", "用药");
                label_telephone.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PhoneNumber", "联系电话");
                label_address.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MailingAddress", "联系地址");
                labelCustom1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_1", "自定义1");
                labelCustom2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_2", "自定义2");
                lblTechnician.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Technician", "检查医生");
                lbleDiagPhsician.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
                lblDOCTORADVICE.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
                lblPRIORITY.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Priority", "优先级");
                label_fee.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Fee", "费用");
                label_severity.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Severity", "严重级别");
                // The key "radCheckType143" is used as it stands; changing it breaks the lookup
                // for this caption.
                label_examType.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("radCheckType143", "检查类别");
                label_examItem.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
                label_QBQ_Reg.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Pacemake", "起搏器");
                label7.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("OrderTime", "预约时间");

                label_ZYH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Inpatient_ID", "住院号");
                label_TJH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PE_ID", "体检号");
                label_MZH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Outpatient_ID", "门诊号");
                // label_zipcode gets the exam-description text from key "ckcheckmsg"; this caption
                // is reused for txtcheckmsg's tooltip near the end of the method.
                label_zipcode.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckcheckmsg", "检查描述");
                button_regist.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
                #endregion
            #region ToolTip
                // A new ToolTip is created on every call and stored in tip, which
                // SetLabelTooptipWhenCanShowAll relies on; calling that method first finds no tip.
                tip = new ToolTip();

                // Delays are in milliseconds: the tip stays 5 s, appears 0.5 s after hover, and
                // takes 0.3 s to move between controls.
                tip.AutoPopDelay = 5000;
                tip.InitialDelay = 500;
                tip.ReshowDelay = 300;
                // Force the ToolTip text to be displayed whether or not the form is active.
                tip.ShowAlways = true;

                 

                // Only these two labels get the width-dependent tooltip in this method, measured
                // against the form font.
                UIHelper.SetControlTooptipWhenCanShowAllText(tip, label_MZH, this.label_MZH.Text, this.label_MZH.Text, this.Font);
                UIHelper.SetControlTooptipWhenCanShowAllText(tip, label_zipcode, this.label_zipcode.Text, this.label_zipcode.Text, this.Font);

                // Each tooltip joins the translated label, a colon and a range message, e.g.
                // "病人ID" + ":" + "请输入1~30个字符(字母或数字)" for the patient ID.
                this.textBox_patientID.TooltipMessage = label_patientID.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "1", "30");

                // Split-name mode gives each name part a 0 to 30 range; single-name mode gives the
                // one field 0 to 60, and txtLastName gets no tooltip there.
                if (frmPatientInfoSetting.Name)
                {
                    this.txtFirstName.TooltipMessage = label_name.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                    this.txtLastName.TooltipMessage = lbl_LastName.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                }
                else
                {
                    this.txtFirstName.TooltipMessage = label_name.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
 
                }

                this.comboBox_requestDept.TooltipMessage = label_requestDept.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.textBox_requestID.TooltipMessage = label_requestID.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "0", "64");
                // The bed number is one of the ranges here that starts at 1 rather than 0.
                this.textBox_bedNO.TooltipMessage = label_BCH_Reg.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "1", "30");
                this.cboClinicalDiagnose.TooltipMessage = this.labelClinicalDiagnose.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.comboBox_wardNO.TooltipMessage = label2.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.comboBox_examPurpose.TooltipMessage = label_examPurpose.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.comboBox_requestDoctor.TooltipMessage = label_requestDoctor.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.cboHistory.TooltipMessage = label_history.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.comboBox_drug.TooltipMessage = label_drug.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                // The phone field uses the numeric-range message (InputCharacterRange3) with 0 and
                // 30, not the character-count message the text fields use.
                this.textBox_telephone.TooltipMessage = label_telephone.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "30");
                this.textBox_address.TooltipMessage = label_address.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "200");
                this.txtCustom1.TooltipMessage = labelCustom1.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.txtCustom2.TooltipMessage = labelCustom2.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.cboTechnician.TooltipMessage = this.lblTechnician.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.cboDiagPhysician.TooltipMessage = this.lbleDiagPhsician.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.textBox_DOCTORADVICE.TooltipMessage = this.lblDOCTORADVICE.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");

                // The chained assignment gives the systolic and diastolic boxes the same text,
                // built once from the blood pressure label with a 0 to 350 range.
                this.textBox_diastolic.TooltipMessage = this.textBox_systolic.TooltipMessage = label_systolic.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "350");
                // The fee tooltip is a fixed message with no label prefix; the digit limit it
                // states matches the pattern ChangeSkin sets on textBox_Rate.
                this.textBox_Rate.TooltipMessage = MultiLanguageLibrary.MultiLanguageSet.GetString("textBoxRateFee", "费用最大允许输入XXXX.XX的数字");
                this.textBox_height.TooltipMessage = label_height.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
                this.textBox_weight.TooltipMessage = label_weight.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
            #endregion

                groupBox_basic.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("NewRegister", "新建预约");
                button_save.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSave", "保存");

                this.button_query.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BroadQuery", "宽泛查询");
                lblRequestedProcedureId.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("requested_procedure_id", "预约流程ID");
                // Requested procedure ID and the request ID share the 0 to 64 range.
                this.textRequestedProcedureID.TooltipMessage = lblRequestedProcedureId.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "64");
                this.txtcheckmsg.TooltipMessage = label_zipcode.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "200");
            }
            catch (Exception err)
            {
                // Errors go to ProcessError rather than propagating, so the dialog still opens
                // with whatever captions were set.
                ErrorProcessing.ProcessError(err.Message, err);
            }
        }
        #endregion

        #region IsPatientIDExist
        /// <summary>
        /// Returns true when the typed ID has a stored patient row, after filling the form from the
        /// first row and asking the user; returns false with the form untouched otherwise.
        /// </summary>
        private bool IsPatientIDExist()
        {
            // Only Rows[0] is used, so with duplicate rows for one ID the first returned wins.
            DataTable dt = AcRgExam.GetAcRgExam().GetPatientInfoByPatientID(this.textBox_patientID.Text);//检查病人ID已经存在的病人 
            if (dt.Rows.Count > 0)
            {
                Setting.FormPatientInfoSetting frmPatientInfoSetting = new Setting.FormPatientInfoSetting();
                string firstName = string.Empty;
                string lastName = string.Empty;
                //用户信息
                string patient_name = dt.Rows[0]["patient_name"].ToString();
                if (!string.IsNullOrEmpty(patient_name))
                {
                    if (frmPatientInfoSetting.Name)
                    {
                        // Stored names use "^" between parts with the family name first, e.g.
                        // "AAA^BBB" gives last name "AAA" and first name "BBB"; a name without "^"
                        // goes entirely into the first name.
                        string[] strUserInfo = patient_name.Split('^');
                        if (strUserInfo.Length > 1)
                        {
                            firstName = strUserInfo[1].ToString();
                            lastName = strUserInfo[0].ToString();
                        }
                        else
                        {
                            firstName = strUserInfo[0].ToString();
                        }
                        this.txtFirstName.Text = firstName;
                        this.txtLastName.Text = lastName;
                    }
                    else
                    {
                        // In single-name mode the separators are dropped without a space, so
                        // "AAA^BBB" shows as "AAABBB".
                        this.textBox_name.Text = patient_name.Replace("^", "");
                    }
                   

                }
                //性别
                string sex = dt.Rows[0]["sex"].ToString();
                if (!string.IsNullOrEmpty(sex))
                {
                    this.cbosex.SelectedValue = sex;
                }
                else
                {
                    // An empty stored sex falls back to the combo item at index 2, which requires
                    // cbosex to hold at least three items.
                    this.cbosex.SelectedIndex = 2;
                }
                //年龄
                try
                {
                    if (dt.Rows[0]["date_of_birth"].ToString() != "")
                    {
                        this.dateTimePicker_birth.Value = System.Convert.ToDateTime(dt.Rows[0]["date_of_birth"].ToString());

                    }
                    else
                    {
                        // With no birth date, age is taken from the first exam-master row for the
                        // same ID; an empty table throws here and is caught below.
                        DataTable dtPatInfo = AcUcExam.GetUcExamInstance().GetExamMasterTableByPatientID(this.textBox_patientID.Text);
                        if (dtPatInfo.Rows[0]["age"].ToString() != "")
                        {
                            this.textBox_age.Text = dtPatInfo.Rows[0]["age"].ToString();

                            // The age unit is set only when stored, so an age without a unit keeps
                            // the combo's current selection.
                            if (!string.IsNullOrEmpty(dtPatInfo.Rows[0]["age_unit"].ToString()))
                            {
                                this.comboBox_age.SelectedValue = dtPatInfo.Rows[0]["age_unit"].ToString();
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
                //种族
                this.comboBox_race.SelectedValue = dt.Rows[0]["race"].ToString();

                Setting.UcSearchRetrieve searchRetrieveSetting = Setting.UcSearchRetrieve.Default;

                //提示信息

                if (System.Windows.Forms.MessageBox.Show(MultiLanguageLibrary.MultiLanguageSet.GetString("PatientExist", "当前病人已经存在，是否核对病人信息？"),
                    this.Text, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    //id，姓名，性别区域不可用，其余区域可用
                    this.textBox_name.Enabled = false;
                    // After a Yes, identity fields are locked so the reviewed record keeps its
                    // identity while the rest of the form stays editable.
                    this.txtFirstName.Enabled = false;
                    this.txtLastName.Enabled = false;
                    this.cbosex.Enabled = false;
                    this.comboBox_race.Enabled = false;
                    this.dateTimePicker_birth.Enabled = false;
                    // The birth picker ends up enabled exactly when it is visible, so the stored
                    // birth date can still be corrected in that layout.
                    if (this.dateTimePicker_birth.Visible)
                    {
                        this.dateTimePicker_birth.Enabled = true;
                    }
                    // SetAgeCtlIfEnabled runs last, after the enable states above are set, so it
                    // sees the final state.
                    SetAgeCtlIfEnabled();
                }
                else
                {
                    // The flag is raised before RegistData(null) runs; reordering these two lines
                    // would let RegistData run with the flag's earlier value.
                    isButton_regist_Click = true;
                    RegistData(null);
                }


                // True is returned for both answers, which makes the Leave handler keep its flag
                // set.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 是否存在相同的病人ID
        /// </summary>
        private void textBox_patientID_Leave(object sender, EventArgs e)
        {
            // A disabled ID box skips the lookup, so a locked ID is never looked up again.
            if (this.textBox_patientID.Enabled)
            {
                // The flag alternates: a Leave that finds a stored ID leaves it true, so the next
                // Leave only resets it instead of repeating the lookup and prompt.
                if (!isPatientIDExist)
                {
                    // Set before the lookup so any Leave raised while the lookup or its message
                    // box is running takes the else branch rather than starting a second lookup.
                    isPatientIDExist = true;
                    if (IsPatientIDExist())
                    {
                        return;
                    }
                    else
                    {
                        // No match clears the flag, so every later Leave checks the ID again.
                        isPatientIDExist = false;
                    }
                }
                else
                {
                    isPatientIDExist = false;
                }
            }
        }
        #region timer1_Tick
        /// <summary>
        /// timerTick事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // All four conditions must hold: GDT started, GDT mode on, the ".001" postfix and a
            // pending-read flag.
            if (gdt.StartGDT && Common.IsGDT && gdt.postfix == ".001" && Common.IsRead001File)
            {

                // The flag is cleared before Read001 runs, so the ticks that follow do not call it
                // again until the flag is set once more.
                Common.IsRead001File = false;
                Read001();



            }

        }
        #endregion
        #region ChangeSkin
        /// <summary>
        /// 变更皮肤
        /// </summary>
        private void ChangeSkin()
        {
            // The fee pattern is built from the current culture's decimal separator, so the same
            // field accepts "12.5" or "12,5" depending on the culture.
            string c = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            if (c == ".")
            {
                // Accepts up to four integer digits without a leading zero, or a single digit,
                // each optionally followed by the separator and up to two decimals: "1234.56" and
                // "0.5" match, "12345" and "01" do not.
                this.textBox_Rate.PatternString = @"^(([1-9][0-9]{0,3}[\\.][0-9]{0,2})|([0-9][\\.][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";

            }
            else
            {
                // Same shape as the dot pattern with the culture separator spliced in, e.g. with
                // "," the text "99,9" matches.
                this.textBox_Rate.PatternString = @"^(([1-9][0-9]{0,3}" + c + "[0-9]{0,2})|([0-9]" + c + "[0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";

            }


            // With no skin instance the form keeps its designer colors and fonts and IsChangeSkin
            // is not set.
            if (ControlsSkin.GetInstance != null)
            {
                IsChangeSkin = true;
                Color color = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                this.BackColor = color;
                this.groupBox_basic.BackColor = color;
                this.flpnlPtioentInfo.BackColor = color;

                Common.InitButton(this.button_reset, color);
                Common.InitButton(this.button_search, color);
                Common.InitButton(this.button_regist, color);
                Common.InitButton(this.button_save, color);
                Common.InitButton(this.button_query, color);

                groupBox_basic.BorderColor = ControlsSkin.GetInstance.GroupboxSkin.BorderColor;
                #region 查询显示型字体颜色
                // Only top-level controls that have children are passed on, so a top-level control
                // with no children keeps its font.
                if (this.Controls.Count > 0)
                {
                    foreach (Control cInfoPage in this.Controls)
                    {
                        if (cInfoPage.Controls.Count > 0)
                        {
                            SetControlFont(cInfoPage, ControlsSkin.GetInstance.CommonSkin.FontEx);
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        #region SetControlFont
        /// <summary>
        /// 设置控件字体
        /// </summary>
        /// <param name="control"></param>
        /// <param name="font"></param>
        private void SetControlFont(Control control, Font font)
        {
            // Recurses depth first and sets the font on every descendant but not on the container
            // passed in.
            foreach (Control c in control.Controls)
            {
                c.Font = font;
                if (c.Controls.Count > 0)
                {
                    SetControlFont(c, font);
                }
            }
        }
        #endregion

        #region dicomRefresh_Tick
        /// <summary>
        /// dicom定时获取信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dicomRefresh_Tick(object sender, EventArgs e)
        {
            // Each tick starts its own background thread, so the UI does not wait on the worklist
            // query and the thread does not keep the process alive at exit.
            Thread t = new Thread(new ThreadStart(this.DicomInfo));
            t.IsBackground = true;
            t.Start();
        }
        #endregion
        #region DicomInfo
        /// <summary>
        /// dicom获取信息
        /// </summary>
        private void DicomInfo()
        {
            // Returns at once when DICOM is off, so ticks then do no work beyond starting the
            // thread.
            if (!Common.IsDicom)
            {
                return;
            }
            try
            {
                // The query values are positional: server IP, AE titles, blank filters, today's
                // date as yyyyMMdd and "ECG"; entries must keep this order and count of 18.
                string[] arrs = {DicomWorkList.Default.ServerIP,
									DicomWorkList.Default.braletiaAE_S,
									DicomWorkList.Default.AEHead,
								    "",//PatientID,
									"",
                                    "",//patientName,
                                    "",//sex,
                                    "",//sql_date,
									System.DateTime.Now.ToString ("yyyyMMdd"),
									"ECG",
									"",
                                    "",//Procedure_ID,
                                    "", //requestProID, 										
									"",
                                    "", //ACCESSIONNO, 
                                    "", //REQUESTDEPT,
									DicomWorkList.Default.braletiaAE_S,
									""
								 };

                uint port = DicomWorkList.Default.Port;
                string error = "";


                DicomWorklistExport dicomWorklistExport = new DicomWorklistExport();
                ArrayList arrList = dicomWorklistExport.AutoGetPatients(arrs, port, out error);


                // A null result means nothing to import; any exception below is only logged, so
                // the next tick tries again.
                if (arrList != null)
                {
                    for (int index = 0; index < arrList.Count; index++)
                    {
                        PatientInformation patient = (PatientInformation)arrList[index];
                        // Age is computed from the birth date before the existence check, so every
                        // record that gets added carries it.
                        patient = Common.AutoComputeAgeAccordingBirth(patient);
                        // A result of zero or less means no record of this patient ID registered
                        // today. Only such new patients are added, so repeated timer polls
                        // do not insert duplicates.
                        if (AcRgExam.GetAcRgExam().PatientInfoExist(patient.PatientID) <= 0)
                        {
                            // The check time is stamped when the record is imported, not taken
                            // from the worklist.
                            patient.CheckDatetime = DateTime.Now;

                            if (!string.IsNullOrEmpty(patient.PerformedDept))
                            {
                                // isExit stays false unless a department name maps to a code; if
                                // it does not, the department is cleared rather than keeping the
                                // raw worklist text.
                                bool isExit = false;
                                DataTable dt = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetDeptTable();
                                if (dt != null)
                                {
                                    for (int x = 0; x < this.comboBox_examDept.Items.Count; x++)
                                    {
                                        // str1 is reset from the patient on each pass, so the
                                        // re-encoding below runs once per combo item and never on
                                        // already converted text.
                                        string str1 = patient.PerformedDept;
                                        string str2 = this.comboBox_examDept.GetItemText(this.comboBox_examDept.Items[x]);
                                        // The name's bytes in the system default code page are
                                        // read back as UTF-8 before comparing, so only names equal
                                        // after this conversion can match.
                                        byte[] strbyte = System.Text.Encoding.Default.GetBytes(str1);
                                        str1 = System.Text.Encoding.UTF8.GetString(strbyte);
                                        if (str1 == str2)
                                        {

                                            // A name must appear both among the combo's items and
                                            // in the department table's dept_name column; the code
                                            // from the first matching table row is used.
                                            for (int j = 0; j < dt.Rows.Count; j++)
                                            {
                                                string str4 = dt.Rows[j]["dept_name"].ToString();
                                                if (str1 == str4)
                                                {
                                                    patient.PerformedDept = dt.Rows[j]["dept_code"].ToString();
                                                    isExit = true;
                                                    // This break leaves only the table loop; the combo
                                                    // loop goes on and would map again if a later item
                                                    // matched too.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (!isExit)
                                {
                                    patient.PerformedDept = "";
                                }

                            }

                            // A non-empty PerformedDeptName replaces whatever code the lookup
                            // above produced, so it takes precedence.
                            if (!string.IsNullOrEmpty(patient.PerformedDeptName))
                            {
                                patient.PerformedDept = HL7Common.ProcessPerformedDept(patient.PerformedDeptName);
                            }

                            if (!string.IsNullOrEmpty(patient.ScheduledProcedureStepStartTime))
                            {
                                // The start time is normalized first because the order datetime
                                // below is built from it together with the start date.
                                patient.ScheduledProcedureStepStartTime = Common.ProcessScheduleTime(patient.ScheduledProcedureStepStartTime);
                            }

                            patient.OrderDatetime = Common.ProcessOrderedDateTime(patient.ScheduledProcedureStepStartDate, patient.ScheduledProcedureStepStartTime);

                            // Refresh the patient table
                            Common.AddNewRecord(patient);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // The full exception text is logged, so one bad patient stops the rest of that
                // batch until the next tick.
                ErrorProcessing.WriteErrorLog(er.ToString());
            }
        }
        #endregion



        #region SetLabelTooptipWhenCanShowAll
        /// <summary>
        /// 如果当前提示信息太长，某些模式（背景是白色）看不清，处理一下
        /// </summary>
        /// <param name="label"></param>
        private void SetLabelTooptipWhenCanShowAll(Label label)
        {
            // Any exception here is swallowed, including one from a tip not yet created, so the
            // label then just gets no tooltip.
            try
            {
                // Width is measured with the form's font, not the label's own font, so a label
                // with a different font may be judged wrongly.
                SizeF sizeF = TextRenderer.MeasureText(label.Text, this.Font);
                // The tooltip is added only when the text is wider than the label, e.g. text
                // measuring 120 px in a 100 px label; text that fits gets none.
                if (sizeF.Width > label.Width)
                {
                    tip.SetToolTip(label, label.Text);
                }
            }
            catch
            {

            }
        }
        #endregion 
    }
}
