/*
 * Handles the events and helper work of the Holter patient-entry control. It localizes labels and
 * input hints, and keeps the ranges and hints of the age, height, weight and pressure boxes in
 * step with the chosen unit. It also derives the age from the birth date and opens an item editor
 * when a combo box's edit entry is picked. Most combo handlers share one pattern: detect the edit
 * entry, clear the selection, then show FormEditComboxItem modally. The unit handlers read the
 * unit from column 2 of the selected DataRowView and take ranges from a new RegistDialog. Hints
 * are built from label texts, so labels must be localized before their hints.
 */
using System.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using System;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class UcNewPatientHolterCR : IXSANIXControl
    {
        /// <summary>
        /// 界面初始状态
        /// </summary>
        private class InitialState
        {
            /// <summary>
            /// One field per form input, all kept as text except birthday. Each measurement keeps
            /// its unit in a separate field, as with age and ageUnit, systolic and pressureUnit,
            /// height and heightUnit, weight and weightUnit.
            /// </summary>
            public string patientID;
            public string name;
            public string sex;
            public DateTime birthday;
            public string age;
            public string ageUnit;
            public string requestDept;
            public string examDept;
            public string patientSource;
            public string visitID;
            public string bedNO;
            public string ClinDiag;
            public string systolic;
            public string pressureUnit;
            public string height;
            public string heightUnit;
            public string weight;
            public string weightUnit;
            public string race;
            public string wardNO;
            public string examPurpose;
            public string requestDoctor;
            public string history;
            public string drug;
            public string telephone;
            public string address;
            public string custom_1;
            public string custom_2;
            public string Technician;
            public string DiagPhysician;
            public string DoctorAdvice;
            public string Priority;
            public string rate;
            public string requestID;
            public string device;
        }

        /// <summary>
        /// Delegate shapes that take a control and the value to put into it (combo text, picker
        /// date, radio state, box text); GetScannerTxt takes and returns nothing.
        /// </summary>
        private delegate void ChangeCboText(ComboBox cbo, string value);
        private delegate void ChangeDt(DateTimePicker dt, DateTime value);
        private delegate void ChangeRadio(RadioButton btn, bool value);
        private delegate void ChangeText(TextBox txtbox, string value);
        private delegate void GetScannerTxt();

        private void comboBox_requestDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visible keeps the editor from opening while the hidden control is being set up; only
            // the entry whose value is ComboBoxEdit opens it.
            if (Visible && comboBox_requestDept.SelectedValue != null && comboBox_requestDept.SelectedValue.ToString() == "ComboBoxEdit")
            {
                // The selection is cleared first so the edit entry is not left selected after the
                // dialog closes; the nested SelectedIndexChanged this raises sees a null
                // SelectedValue and does nothing.
                comboBox_requestDept.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_requestDept, comboBox_requestDept.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 显示检查项目费用
        /// </summary>
        private void LoadExamItemFee()
        {
            IXSANIX.Core.AccessData.AcRgExam acRgExam = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam();
            // Which exam items apply depends on the record format of the current record, cast from
            // recordInfo.nRecordFormat.
            string examItemIDs = HolterIntegration.GetHolterExamItem((RECORDFORMAT)recordInfo.nRecordFormat);

            if (string.IsNullOrEmpty(examItemIDs))
            {
                // An empty ID list is only logged; the query below still runs with it.
                Error.ErrorProcessing.WriteErrorLog("Read PcecgXml ExamItem failed!");
            }
            System.Data.DataTable examList = acRgExam.GetExamItem(examItemIDs);
            if (examList != null && examList.Rows.Count > 0)
            {
                // Only the first row's exam_item_fee is shown, even when several exam items come
                // back; with no rows the fee box keeps its previous text.
                string fee = examList.Rows[0]["exam_item_fee"].ToString();
                this.textBoxRateFee.Text = fee;
            }
        }

        /// <summary>
        /// Window that the record reader posts its progress messages to; FormNewPatientHolter
        /// sets it to itself before a record is read.
        /// </summary>
        public IntPtr ProgressHandleWnd { get; set; }

        /// <summary>
        /// When the patient has holter exams registered and not yet recorded, lets the user pick
        /// one (FormSelectRegist) and fills the form from it. registerExamId then holds its exam
        /// ID, and stays null when there is none or nothing is picked.
        /// </summary>
        private void LoadPatientIfRegistedPatientExist(string patientID, string examItem)
        {
            // Reset before any early return so an exam ID from an earlier patient is never carried
            // over.
            this.registerExamId = null;
            if (string.IsNullOrEmpty(patientID))
            {
                return;
            }
            // The pick dialog opens only when this query finds at least one registered record, so
            // patients with none never see it.
            System.Data.DataTable registed = new HolterDBRecord().GetRegistedRecordsByPatientIDAndExamItem(patientID, examItem);
            if (registed == null || registed.Rows.Count == 0)
            {
                return;
            }
            // ShowForm returns null when nothing is picked, and then LoadPatientInfo is not called
            // and the fields keep what they show.
            IXSANIX.Core.Data.PatientInformation selected = new FormSelectRegist(patientID, examItem).ShowForm();
            if (selected != null)
            {
                // The exam ID is stored before LoadPatientInfo fills the fields from the chosen
                // record.
                this.registerExamId = selected.ExamID;
                LoadPatientInfo(selected);
            }
        }

        /// <summary>
        /// 重加载多语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Every assignment sits inside one try, so the first failure is passed to ProcessError
            // and leaves all later labels and hints with their earlier text.
            try
            {
                //窗体标题文本
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                //控件标题
                label_patientID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
                label_name.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Chinese_Name", "姓名");
                Setting.FormPatientInfoSetting frmPatSetting = new Setting.FormPatientInfoSetting();

                // When the patient-info setting's Name flag is on, a label reading exactly 姓名 is
                // shortened to 名; a localized label that differs from 姓名 is left as returned.
                if (frmPatSetting.Name)
                {
                    if ("姓名".Equals(label_name.Text.Trim()))
                        label_name.Text = "名";
                }

                // label18 is always localized, though its hint below is set only when the Name
                // flag is on.
                label18.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("LastName", "姓");
                this.label_sex.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Sex", "性别");
                this.label19.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BirthDate", "出生日期");
                this.label_age.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Age", "年龄");
                this.label_requestDept.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
                this.labelRequestID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_ID", "申请号");
                this.label1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
                this.label_machine.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
                this.label_patientComeFrom.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientSource", "病人来源");
                this.label3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Sickbed_No", "病床号");
                this.labelClinicalDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ClinicalDiag", "临床诊断");
                this.label_systolic.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Pressure", "血压");
                this.label_height.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyHeight", "身高");
                this.label_weight.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyWeight", "体重");
                this.label_race.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Race", "种族");
                this.label2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Ward_No", "病区");
                this.label_examPurpose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamReason", "检查目的");
                this.label_requestDoctor.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生");
                this.label_history.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DiseaseHistory", "病史");
                this.label_drug.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MedicineHistory", "用药");
                this.label_telephone.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PhoneNumber", "联系电话");
                this.label_address.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MailingAddress", "联系地址");
                this.label_Custom1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_1", "自定义1");
                this.label_Custom2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_2", "自定义2");
                this.lblExamPhysician.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Technician", "检查医生");
                this.lblDiagPhysician.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
                this.label9.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
                this.label10.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Priority", "优先级");
                this.label12.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Fee", "费用");
                this.label_severity.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Severity", "严重级别");
                this.label_Pacemaker.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Pacemake", "起搏器");



                // Each hint is the label text, a colon, then a formatted range; with the texts
                // shown here it reads 病人ID:请输入1~30个字符(字母或数字).
                txtPatientID.TooltipMessage = label_patientID.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "1", "30");
                // With the Name flag on, the name and last-name boxes each allow 0 to 30
                // characters; with it off, the single name box allows 0 to 60.
                if (frmPatSetting.Name)
                {
                    txtName.TooltipMessage = label_name.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                    this.textBoxRegex_LastName.TooltipMessage = label18.Text + ":" +
                        string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                }
                else
                {
                    txtName.TooltipMessage = label_name.Text + ":" +
                        string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                }
                comboBox_requestDept.TooltipMessage = label_requestDept.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.textBoxRequestID.TooltipMessage = this.labelRequestID.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "1", "64");
                this.txtBedNO.TooltipMessage = this.label3.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "1", "30");
                this.cboClinicalDiagnose.TooltipMessage = this.labelClinicalDiagnose.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.comboBox_wardNO.TooltipMessage = this.label2.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.comboBox_examPurpose.TooltipMessage = this.label_examPurpose.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.comboBox_requestDoctor.TooltipMessage = this.label_requestDoctor.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.cboHistory.TooltipMessage = this.label_history.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.comboBox_drug.TooltipMessage = this.label_drug.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.txtTelephone.TooltipMessage = this.label_telephone.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "30");
                this.txtAddress.TooltipMessage = this.label_address.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "200");
                this.txtCustom1.TooltipMessage = this.label_Custom1.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.txtCustom2.TooltipMessage = this.label_Custom2.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "30");
                this.cboTechnician.TooltipMessage = this.lblExamPhysician.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.cboDiagPhysician.TooltipMessage = this.lblDiagPhysician.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                this.textBox_DOCTORADVICE.TooltipMessage = label9.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");
                // The fee hint has no label prefix; its whole text comes from the textBoxRateFee
                // key.
                this.textBoxRateFee.TooltipMessage =
                    MultiLanguageLibrary.MultiLanguageSet.GetString("textBoxRateFee", "费用最大允许输入XXXX.XX的数字");
            
                // Height and weight start with a fixed 0 to 999 hint; the height and weight unit
                // handlers later replace these hints with the range for the chosen unit.
                this.txtHeight.TooltipMessage = this.label_height.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
                this.txtWeight.TooltipMessage = this.label_weight.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
                // Group box and description captions are set last; no hint above uses them.
                this.ixsanixGroupBox1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BasicInfo", "基本信息");
                this.ixsanixGroupBox2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("othermsg", "其他信息");
                this.label4.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckcheckmsg", "检查描述");

            }
            catch (Exception ex)
            { Error.ErrorProcessing.ProcessError(ex.Message, ex); }
        }

        /// <summary>
        /// Applies the font to every descendant of control at all depths, but not to control
        /// itself.
        /// </summary>
        private void SetControlFont(Control control, System.Drawing.Font font)
        {
            foreach (Control c in control.Controls)
            {
                // Comparing exact type names skips only these three container classes; a subclass
                // of them has a different name and does get the font. Skipped containers are still
                // descended into below.
                if (c.GetType().ToString() != "System.Windows.Forms.Panel" &&
                   c.GetType().ToString() != "System.Windows.Forms.TableLayoutPanel" &&
                       c.GetType().ToString() != "System.Windows.Forms.FlowLayoutPanel")
                {
                    c.Font = font;
                }
                if (c.Controls.Count > 0)
                {
                    this.SetControlFont(c, font);
                }
            }
        }

        /// <summary>
        ///修改病人所有控件的高度，以与下面的病历及检查项目对齐
        /// </summary>
        private void UpdateControlHeight()
        {
            // Each row panel gets its combo's height plus 2 pixels, e.g. a 21-pixel combo gives a
            // 23-pixel row. A ComboBox's height follows its font, so this has to run again after
            // fonts change.
            flowLayoutPanel19.Height = cbosex.Height + 2;
            flowLayoutPanel1.Height = cboAge.Height + 2;
            flowLayoutPanel11.Height = comboBox_race.Height + 2;
            flowLayoutPanel5.Height = comboBox_examDept.Height + 2;
            flowLayoutPanel4.Height = comboBox_machine.Height + 2;
            flowLayoutPanel10.Height = comboBox_wardNO.Height + 2;
            flowLayoutPanel3.Height = comboBox_patientComeFrom.Height + 2;
            flowLayoutPanel18.Height = cboDiagPhysician.Height + 2;
            flowLayoutPanel17.Height = cbo_PRIORITY.Height + 2;
            flowLayoutPanel13.Height = cboTechnician.Height + 2;
            flowLayoutPanel8.Height = comboBox_requestDoctor.Height + 2;
            flowLayoutPanel12.Height = comboBox_severity.Height + 2;
            flowLayoutPanel15.Height = txtCustom1.Height + 2;
            flowLayoutPanel14.Height = txtCustom2.Height + 2;
            flowLayoutPanel2.Height = cboClinicalDiagnose.Height + 2;
            flowLayoutPanel16.Height = comboBox_drug.Height + 2;
            flowLayoutPanel6.Height = comboBox_requestDept.Height + 2;
            flowLayoutPanel9.Height = comboBox_examPurpose.Height + 2;
            flowLayoutPanel7.Height = cboHistory.Height + 2;
        }

        private void cboAge_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // A new RegistDialog is created on each change and supplies the allowed range for the
            // chosen age unit.
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                // With nothing selected, indexing Items with -1 throws, and a null SelectedValue
                // throws below; both cases land in the catch, which restores the open defaults.
                DataRow dr = (cboAge.Items[cboAge.SelectedIndex] as System.Data.DataRowView).Row;
                switch (cboAge.SelectedValue.ToString())
                {
                    // Y, D, M, W and H each take their own range from RegistDialog and allow whole
                    // numbers only; the range string goes both into PatternString and into the
                    // hint.
                    case "Y":
                        txtAge.TooltipMessage = sb.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("AgeRange", "年龄只能为{0}之间的数字"), rd.AgeRangeYear).ToString();
                        txtAge.PatternString = rd.AgeRangeYear;
                        txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
                        break;
                    case "D":
                        txtAge.TooltipMessage = sb.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("AgeRange", "年龄只能为{0}之间的数字"), rd.AgeRangeDay).ToString();
                        txtAge.PatternString = rd.AgeRangeDay;
                        txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
                        break;
                    case "M":
                        txtAge.TooltipMessage = sb.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("AgeRange", "年龄只能为{0}之间的数字"), rd.AgeRangeMonth).ToString();
                        txtAge.PatternString = rd.AgeRangeMonth;
                        txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
                        break;
                    case "W":
                        txtAge.TooltipMessage = sb.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("AgeRange", "年龄只能为{0}之间的数字"), rd.AgeRangeWeek).ToString();
                        txtAge.PatternString = rd.AgeRangeWeek;
                        txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
                        break;
                    case "H":
                        txtAge.TooltipMessage = sb.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("AgeRange", "年龄只能为{0}之间的数字"), rd.AgeRangeHour).ToString();
                        txtAge.PatternString = rd.AgeRangeHour;
                        txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
                        break;
                    // Any other unit code clears the range and the hint and also accepts decimals.
                    default:
                        txtAge.TooltipMessage = "";
                        txtAge.PatternString = "";
                        txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger | RegexCheck.Patterns.IsDouble;
                        break;
                }
                // Refresh redraws the box so the new state shows at once.
                txtAge.Refresh();
            }
            catch (Exception ex)
            {
                // Same state as the default case, so a failed lookup never leaves the previous
                // unit's range in force.
                txtAge.TooltipMessage = "";
                txtAge.PatternString = "";
                txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger | RegexCheck.Patterns.IsDouble;
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void cboClinicalDiagnose_SelectedIndexChanged(object sender, EventArgs e)
        {
            string txt = cboClinicalDiagnose.Text;
            // The edit entry is taken to be the last item: with 5 items it is index 4. Setting
            // SelectedItem to null makes SelectedIndex -1, which equals Count - 1 only for an
            // empty list, so the nested event normally does nothing.
            if (cboClinicalDiagnose.SelectedIndex == cboClinicalDiagnose.Items.Count - 1)
            {
                cboClinicalDiagnose.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboClinicalDiagnose, cboClinicalDiagnose.MaxLength);
                frm.ShowDialog();
            }
        }

        private void cboDiagPhysician_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible && cboDiagPhysician.SelectedValue != null && cboDiagPhysician.SelectedValue.ToString() == "ComboBoxEdit")
            {
                cboDiagPhysician.SelectedItem = null;
                // The selected exam department's value is passed as a third argument;
                // Convert.ToString gives an empty string when nothing is selected.
                FormEditComboxItem frm = new FormEditComboxItem(cboDiagPhysician, cboDiagPhysician.MaxLength, Convert.ToString(comboBox_examDept.SelectedValue));
                frm.ShowDialog();
            }
        }

        private void cboHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            string txt = cboHistory.Text;
            // Same last-item rule as the clinical diagnosis box.
            if (cboHistory.SelectedIndex == cboHistory.Items.Count - 1)
            {
                cboHistory.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboHistory, cboHistory.MaxLength);
                frm.ShowDialog();
            }
        }

        private void cboTechnician_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same Visible and ComboBoxEdit guard as the request department box.
            if (Visible && cboTechnician.SelectedValue != null && cboTechnician.SelectedValue.ToString() == "ComboBoxEdit")
            {
                // With Network data access the list is edited through FormDoctor and the shared
                // DataDictionary; other access types edit the combo in place with
                // FormEditComboxItem.
                if (dbType.AccessDbType == "Network")
                {
                    // Cleared before the dialog so the table bound afterwards is the one
                    // FormDoctor leaves, or null if it sets none.
                    DataDictionary.SelectExamDoctorDt = null;
                    // Requires an exam department to be selected; its value and examDoctor are
                    // passed to FormDoctor.
                    FormDoctor frmDoctor = new FormDoctor(comboBox_examDept.SelectedValue.ToString(), "examDoctor");
                    frmDoctor.ShowDialog();
                    //判断是否有更新
                    cboTechnician.DataSource = DataDictionary.SelectExamDoctorDt;
                    // More than two rows in the bound table means it holds entries besides the
                    // blank and edit rows, and then DataDictionary.SelectExamDoctor becomes the
                    // selection.
                    cboTechnician.DisplayMember = "value";
                    cboTechnician.ValueMember = "key";

                    //有两个空白行
                    if ((DataDictionary.SelectExamDoctorDt != null) && (DataDictionary.SelectExamDoctorDt.Rows.Count > 1 + 1))
                        cboTechnician.SelectedValue = DataDictionary.SelectExamDoctor;
                    else //之前是无数据的,设置为无数据,否则没有添加按钮
                    {
                        // With no such entries, a new table holding only a blank row and the
                        // ComboBoxEdit row is bound, so the edit entry stays available to open the
                        // editor again.
                        System.Data.DataTable dt = Common.GetDataTable();
                        dt.Rows.Add(new object[] { "", "" });
                        string edit = MultiLanguageLibrary.MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");
                        dt.Rows.Add(new object[] { "ComboBoxEdit", edit });

                        cboTechnician.DataSource = dt;
                        cboTechnician.DisplayMember = "value";
                        cboTechnician.ValueMember = "key";
                    }
                }
                else
                {
                    // Other access types use the same clear-then-edit pattern as the other boxes,
                    // with the exam department's value passed along.
                    cboTechnician.SelectedItem = null;
                    FormEditComboxItem frm = new FormEditComboxItem(cboTechnician, cboTechnician.MaxLength, Convert.ToString(comboBox_examDept.SelectedValue));
                    frm.ShowDialog();
                }

            }
        }

        private void comboBox_drug_SelectedValueChanged(object sender, EventArgs e)
        {
            // The box comes from sender, so the cast throws if this handler is attached to a
            // control that is not a ComboBoxRegex; the edit entry is again taken to be the last
            // item.
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void comboBox_examPurpose_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same body as the drug handler, working on whichever ComboBoxRegex raised the event.
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void comboBox_height_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Column 2 of the selected row holds the unit text; it becomes the unit label and the
            // {1} in the hint, while {0} is the range.
            DataRow dr = (comboBox_height.Items[comboBox_height.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("HeightRange", "身高只能为{0}之间的数字（单位：{1}）");
            label_heightUnit.Text = dr.ItemArray[2].ToString();
            // Compared in lower case, so CM or Inch also match; any other unit leaves the previous
            // range and hint in place.
            switch (label_heightUnit.Text.ToLower())
            {
                case "cm":
                    // cm and inch each take their own range from RegistDialog as PatternString.
                    txtHeight.PatternString = rd.HeightRangeCM;
                    txtHeight.TooltipMessage = sb.AppendFormat(para2, rd.HeightRangeCM, dr.ItemArray[2]).ToString();
                    break;
                case "inch":
                    txtHeight.PatternString = rd.HeightRangeInch;
                    txtHeight.TooltipMessage = sb.AppendFormat(para2, rd.HeightRangeInch, dr.ItemArray[2]).ToString();
                    break;
            }
            // Whole numbers only, set even when the unit matched no case.
            txtHeight.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
        }

        private void comboBox_patientComeFrom_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null value leaves the three labels as they are, and so do values other than 1, 2
            // and 3.
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                //1-住院病人
                if ("1" == comboBox_patientComeFrom.SelectedValue.ToString())
                {

                    // Only one of lblZYH, lblMZH and lblTJH ends up visible and docked to Fill;
                    // the other two are undocked and hidden, so the shown one fills its container.
                    lblZYH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Inpatient_ID", "住院号");
                    lblTJH.Dock = DockStyle.None;
                    lblTJH.Visible = false;
                    lblMZH.Dock = DockStyle.None;
                    lblMZH.Visible = false;
                    lblZYH.Dock = DockStyle.Fill;
                    lblZYH.Visible = true;
                    // txtOutpatientID's hint names the label now shown and allows 0 to 30
                    // characters.
                    txtOutpatientID.TooltipMessage = lblZYH.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符！"), "0", "30");
                }
                //2-门诊病人    
                else
                    if ("2" == comboBox_patientComeFrom.SelectedValue.ToString())
                    {
                        lblZYH.Dock = DockStyle.None;
                        lblTJH.Dock = DockStyle.None;
                        lblZYH.Visible = false;
                        lblTJH.Visible = false;
                        lblMZH.Dock = DockStyle.Fill;
                        lblMZH.Visible = true;
                        lblMZH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Outpatient_ID", "门诊号");
                        txtOutpatientID.TooltipMessage = lblMZH.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符！"), "0", "30");
                    }
                    //3体体检病人
                    else
                        if ("3" == comboBox_patientComeFrom.SelectedValue.ToString())
                        {
                            lblMZH.Dock = DockStyle.None;
                            lblZYH.Dock = DockStyle.None;
                            lblMZH.Visible = false;
                            lblZYH.Visible = false;
                            lblTJH.Dock = DockStyle.Fill;
                            lblTJH.Visible = true;
                            lblTJH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PE_ID", "体检号");
                            txtOutpatientID.TooltipMessage = lblTJH.Text + ":" + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符！"), "0", "30");
                        }
            }
        }

        private void comboBox_pressure_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            // Two builders because AppendFormat appends: a single builder would put the diastolic
            // text after the systolic text.
            System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
            DataRow dr = (comboBox_pressure.Items[comboBox_pressure.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("SystolicRange", "收缩压只能为{0}之间的数字（单位：{1}）");
            string para3 = MultiLanguageLibrary.MultiLanguageSet.GetString("DiastolicRange", "舒张压只能为{0}之间的数字（单位：{1}）");
            // Column 2 of the selected row is the unit, shown in label_pressureUnit and used as
            // {1} in both hints.
            label_pressureUnit.Text = dr.ItemArray[2].ToString();
            switch (label_pressureUnit.Text.ToLower())
            {
                // mmHg ranges accept whole numbers and kPa ranges accept decimals; any other unit
                // changes only the unit label.
                case "mmhg":
                    txtSystolic.PatternString = rd.SystolicRangeMMHG;
                    txtSystolic.TooltipMessage = sb1.AppendFormat(para2, rd.SystolicRangeMMHG, dr.ItemArray[2]).ToString();
                    txtDiastolic.PatternString = rd.DiastolicRangeMMHG;
                    txtDiastolic.TooltipMessage = sb2.AppendFormat(para3, rd.DiastolicRangeMMHG, dr.ItemArray[2]).ToString();
                    txtSystolic.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
                    txtDiastolic.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
                    break;
                case "kpa":
                    txtSystolic.PatternString = rd.SystolicRangekPa;
                    txtSystolic.TooltipMessage = sb1.AppendFormat(para2, rd.SystolicRangekPa, dr.ItemArray[2]).ToString();
                    txtDiastolic.PatternString = rd.DiastolicRangekPa;
                    txtDiastolic.TooltipMessage = sb2.AppendFormat(para3, rd.DiastolicRangekPa, dr.ItemArray[2]).ToString();
                    txtSystolic.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsDouble;
                    txtDiastolic.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsDouble;
                    break;
            }
        }

        private void comboBox_requestDoctor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same last-item rule; UcStatisticReqDoctor.InvokingEvent is called only after the
            // editor closes, once per edit.
            if (comboBox_requestDoctor.SelectedIndex == comboBox_requestDoctor.Items.Count - 1)
            {
                comboBox_requestDoctor.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_requestDoctor, comboBox_requestDoctor.MaxLength);
                frm.ShowDialog();
                UcStatisticReqDoctor.InvokingEvent();
            }
        }

        private void comboBox_weight_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            DataRow dr = (comboBox_weight.Items[comboBox_weight.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("WeightRange", "体重只能为{0}之间数字（单位：{1}）");
            // Only the hint follows the unit here; txtWeight's PatternString and Pattern are left
            // as they are, and units other than pound and kg leave the hint unchanged too.
            label_weightUnit.Text = dr.ItemArray[2].ToString();
            switch (label_weightUnit.Text.ToLower())
            {
                case "pound":
                    txtWeight.TooltipMessage = sb.AppendFormat(para2, rd.WeightRangeLb, dr.ItemArray[2]).ToString();
                    break;
                case "kg":
                    txtWeight.TooltipMessage = sb.AppendFormat(para2, rd.WeightRangeKG, dr.ItemArray[2]).ToString();
                    break;
            }
        }

        private void dtpBirth_ValueChanged(object sender, EventArgs e)
        {
            // GetAgeString turns the birth date into an age text that ParseAgeAndUnit splits into
            // a number and a unit code; the last argument is true when the birth date lies after
            // the current time.
            CalculateAgeCls.ParseAgeAndUnit(CalculateAgeCls.GetAgeString(dtpBirth.Value), out string age, out string ageUnit, System.DateTime.Compare(System.DateTime.Now, dtpBirth.Value) < 0);
            txtAge.Text = age;
            // When the unit differs from the current one, this assignment raises
            // cboAge_SelectedValueChanged, which sets txtAge's range and hint for that unit.
            cboAge.SelectedValue = ageUnit;
            // While the birth-date picker is shown, age comes from it and the age inputs are
            // locked; when the picker is hidden, age is typed in directly.
            if (dtpBirth.Visible)
            {
                txtAge.Enabled = false;
                cboAge.Enabled = false;
                tbLpnlAge.Enabled = false;
            }
            else
            {
                txtAge.Enabled = true;
                cboAge.Enabled = true;
                tbLpnlAge.Enabled = true;
            }
        }

        private void textBoxRegex_LastName_TextChanged(object sender, EventArgs e)
        {
            // Strips / \ : ? * < > | " and %, e.g. a*b/c becomes abc. Setting Text raises
            // TextChanged again, and that pass finds nothing more to strip.
            textBoxRegex_LastName.Text = textBoxRegex_LastName.Text.Replace("/", "").Replace(@"\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }

        private void txtCustom1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same last-item editor pattern as the drug box, for the first custom box.
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void txtCustom2_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same last-item editor pattern for the second custom box.
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Same character filter as the last-name box, applied to txtName.
            txtName.Text = txtName.Text.Replace("/", "").Replace(@"\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }

        private void comboBox_wardNO_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Same last-item rule for the ward box.
            if (comboBox_wardNO.SelectedIndex == comboBox_wardNO.Items.Count - 1)
            {
                comboBox_wardNO.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_wardNO, comboBox_wardNO.MaxLength);
                frm.ShowDialog();
            }
        }
}
}
