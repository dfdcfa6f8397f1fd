/*
 * Restores the registration dialog's remembered choices, fills its free-text combo boxes with
 * stored entries, and keeps each input box's validation pattern and tooltip in step with the unit
 * or source chosen next to it. The unit-change handlers build a new RegistDialog on each call to
 * read the allowed range strings. They write the range, a localized message and the check flags
 * into the matching box. TextBoxInvalidError and the patient-source handler share two structures
 * keyed by the int held in a control's Tag: textboxErrors maps that index to a message, and
 * textboxErrorsList holds the listed indexes. On closing, the form may ask before discarding
 * edits, then calls LoadDefaultAll and SaveInitialState in that order, and detaches its two
 * HL7Common handlers.
 */
using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    using IXSANIX.Core.AccessData;
    using IXSANIX.Core.AccessFile;
    using IXSANIX.Core.CommonSettings;
    using IXSANIX.Core.Controls;
    using IXSANIX.Core.Data;
    using IXSANIX.Core.Error;
    using IXSANIX.Core.Skin;
    using IXSANIX.Server.ExerciseECG;
    using System.Collections.Concurrent;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using IXSANIX.Core.UI.Setting;
    using System.Diagnostics;

    /// <summary>
    /// 登记病人信息对话框,后台向数据库中插入预约数据
    /// </summary>
    public partial class RegisterDialog : Form
    {
        #region 私有函数
        /// <summary>
        /// 加载最近一次操作
        /// </summary>
        private void LoadLastOperation()
        {
            // Custom supplies the values kept from the last registration. Each restore has its own
            // try block, so one failing assignment does not stop the fields after it.
            Custom custom = new Custom();
            try
            {
                // An empty stored source leaves the combo box on whatever it already shows; any
                // exception from the assignment is swallowed.
                if (custom.RegisterPatientSource != "")
                {
                    comboBox_patientComeFrom.SelectedValue = custom.RegisterPatientSource;
                }
            }
            catch { }
            try
            {
                if (custom.RegisterExamDept != "")
                {
                    comboBox_examDept.SelectedValue = custom.RegisterExamDept;
                    // A stored department that matches no bound value can leave SelectedIndex at
                    // -1. In that case the first department is picked when the list has any items;
                    // an empty list stays unselected.
                    if (comboBox_examDept.SelectedIndex == -1 && comboBox_examDept.Items.Count > 0)
                    {
                        comboBox_examDept.SelectedIndex = 0;
                    }
                }
            }
            catch { }
            try
            {
                // Unlike the other fields, the machine is assigned with no empty check, and any
                // exception is swallowed.
                comboBox_machine.SelectedValue = custom.RegisterECGMachine;
            }
            catch { }

            try
            {
                // The stored exam type is applied only when it is non-empty and IsExamTypeValid
                // accepts it. Otherwise, or when the assignment throws, the first exam type is
                // selected, and a thrown exception is also logged.
                if (custom.RegisterExamType != "" && IsExamTypeValid(custom.RegisterExamType))
                {
                    comboBox_examType.SelectedValue = custom.RegisterExamType;
                }
                else
                {
                    comboBox_examType.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                comboBox_examType.SelectedIndex = 0;
                ErrorProcessing.WriteErrorLog(exception.Message + Environment.NewLine + exception.StackTrace);
            }

            // With no stored exam item, both the exam type and the exam item go back to their
            // first entries. This overrides the exam type restored just above.
            try
            {
                if (custom.RegisterExamItem != "")
                {
                    comboBox_examItem.SelectedValue = custom.RegisterExamItem;
                }
                else
                {
                    comboBox_examType.SelectedIndex = 0;
                    comboBox_examItem.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                comboBox_examType.SelectedIndex = 0;
                comboBox_examItem.SelectedIndex = 0;
                ErrorProcessing.WriteErrorLog(exception.Message + Environment.NewLine + exception.StackTrace);
            }
            // Sex is tested for null rather than empty. This assignment is not inside a try block,
            // so an exception here ends the method before the physician, technician and custom
            // fields are restored.
            if (custom.RegisterSex != null)//使用之前登记的性别
            {
                cbosex.SelectedValue = custom.RegisterSex;
            }

            try
            {
                if (custom.DiagPhysician != "")
                {
                    // Physician and technician are set through Text, not SelectedValue, so a name
                    // missing from the list still shows as typed text.
                    cboDiagPhysician.Text = custom.DiagPhysician;
                }
            }
            catch { }
            try
            {
                if (custom.Technician != "")
                {
                    cboTechnician.Text = custom.Technician;
                }
            }
            catch { }
            // Custom1 and Custom2 are restored only when their memory flags are on in
            // FormPatientInfoSetting; otherwise the boxes keep their current text.
            Setting.FormPatientInfoSetting patientInfoSetting = new Setting.FormPatientInfoSetting();//自定义字段保存当前登记对话框中给用户的操作记忆
            if (patientInfoSetting.Custom1Memery)
            {
                txtCustom1.Text = custom.Custom1;
            }
            if (patientInfoSetting.Custom2Memery)
            {
                txtCustom2.Text = custom.Custom2;
            }
        }

        /// <summary>
        /// 读取Xml文件中的申请医生、床号、职务等字段记录,并加载到IntelligentCombox
        /// </summary>
        private void ReadXMLLoadCombox()
        {
            // Every text and item list is emptied first, so a repeated call rebuilds the lists
            // instead of appending to them. This method is also the handler detached from
            // HL7Common.RefreshResuqtDoc on closing. comboBox_requestDept only has its text
            // cleared; its items are neither cleared nor refilled here.
            comboBox_requestDoctor.Text = "";
            comboBox_wardNO.Text = "";
            comboBox_requestDept.Text = "";
            cboHistory.Text = "";
            cboClinicalDiagnose.Text = "";
            comboBox_drug.Text = "";
            comboBox_examPurpose.Text = "";
            txtCustom1.Text = "";
            txtCustom2.Text = "";
            comboBox_requestDoctor.Items.Clear();
            comboBox_wardNO.Items.Clear();
            cboHistory.Items.Clear();
            cboClinicalDiagnose.Items.Clear();
            comboBox_drug.Items.Clear();
            comboBox_examPurpose.Items.Clear();
            txtCustom1.Items.Clear();
            txtCustom2.Items.Clear();
            // Info provides the stored entry lists; each list is added in the order it returns.
            Info userInfo = new Info();

            foreach (string wardName in userInfo.GetWardNO())
            {
                comboBox_wardNO.Items.Add(wardName);
            }
            string requDoctorName = "";
            foreach (string requestDoctor in userInfo.GetRequestDoc())
            {
                // Each request doctor passes through CommonFunc.ChangeOtherName before it is
                // added, so the list holds the converted names, not the stored strings.
                requDoctorName = CommonFunc.ChangeOtherName(requestDoctor);                
                comboBox_requestDoctor.Items.Add(requDoctorName);
            }
            foreach (string drug in userInfo.GetHistory())//采用采集、存储药品的方法来存储病史
            {
                cboHistory.Items.Add(drug);
            }
            foreach (string drug in userInfo.GetClinicalDiagnose())//采用采集、存储药品的方法来存储临床诊断
            {
                cboClinicalDiagnose.Items.Add(drug);
            }
            foreach (string drug in userInfo.GetDrug())
            {
                comboBox_drug.Items.Add(drug);
            }
            foreach (string examPurpose in userInfo.GetExamPurpose())
            {
                comboBox_examPurpose.Items.Add(examPurpose);
            }

            Setting.FormPatientInfoSetting fp = new Setting.FormPatientInfoSetting();
                foreach (string content in userInfo.GetCustom1())
                {
                    txtCustom1.Items.Add(content);
                }
                // The localized "(编辑)" entry is added after each list's stored entries, so it is
                // the last item in every list that gets it. comboBox_requestDept does not get it.
                string edit = MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");
                txtCustom1.Items.Add(edit);
                foreach (string content in userInfo.GetCustom2())
                {
                    txtCustom2.Items.Add(content);
                }
                txtCustom2.Items.Add(edit);
            comboBox_requestDoctor.Items.Add(edit);
            comboBox_wardNO.Items.Add(edit);
            cboHistory.Items.Add(edit);
            cboClinicalDiagnose.Items.Add(edit);
            comboBox_drug.Items.Add(edit);
            comboBox_examPurpose.Items.Add(edit);

            // Every field takes the valid-text background color of comboBox_requestDoctor, so all
            // of them start from the same valid-state color after the reload.
            comboBox_requestDoctor.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            comboBox_wardNO.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            comboBox_requestDept.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            cboHistory.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            cboClinicalDiagnose.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            comboBox_drug.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            comboBox_examPurpose.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            txtCustom1.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            txtCustom2.BackColor = comboBox_requestDoctor.ValidTextBackColor;

            //HOLTER诊断医生和操作者所在的智能控件背景颜色
            cboDiagPhysician.BackColor = comboBox_requestDoctor.ValidTextBackColor;
            cboTechnician.BackColor = comboBox_requestDoctor.ValidTextBackColor;
        }

        #region 输入框无效字符中文提示
        /// <summary>
        /// Handles invalid-text events from TextBoxRegex and ComboBoxRegex controls whose Tag holds
        /// an int index. A valid control has its index removed from both textboxErrors and
        /// textboxErrorsList. An invalid control whose index is not yet listed gets its
        /// TooltipMessage stored under that index, and the index is appended. A control with a null
        /// Tag is ignored.
        /// </summary>
        private void TextBoxInvalidError(object sender, TextInvalidEventArgs e)
        {
            IRegex txt = null;
            if (e.ErrorControl is TextBoxRegex)
            {
                txt = e.ErrorControl as TextBoxRegex;
            }
            else if (e.ErrorControl is ComboBoxRegex)
            {
                txt = e.ErrorControl as ComboBoxRegex;
            }
            if (txt.Tag != null)
            {
                // Tag must hold a boxed int, or this cast throws.
                int index = (int)txt.Tag;
                if (txt.IsTextValid())
                {
                    textboxErrors.Remove(index);
                    textboxErrorsList.Remove(index);
                }
                else
                {
                    // An index that is already listed keeps its first stored message; returning
                    // here also skips the sort, which is not needed because the list is unchanged.
                    if (textboxErrorsList.Contains(index))
                    {
                        return;
                    }
                    textboxErrors[index] = txt.TooltipMessage;
                    textboxErrorsList.Add(index);
                }
                // Sorting keeps the indexes ascending. For example, adding 7 to [3, 9] gives [3,
                // 7, 9].
                textboxErrorsList.Sort();
            }
        }
        #endregion

        #region comboBox_patientComeFrom来源改变
        /// <summary>
        /// Source "1" shows only label_ZYH, "2" only label_MZH and "3" only label_TJH. For "2" and
        /// "3", the tooltip of textBox_outpatientID is rebuilt from the visible label; for "1", the
        /// previous tooltip stays.
        /// </summary>
        private void comboBox_patientComeFrom_SelectedValueChanged(object sender, EventArgs e)
        {
            if ("1" == comboBox_patientComeFrom.SelectedValue.ToString())
            {
                label_ZYH.Visible = true;
                label_TJH.Visible = false;
                label_MZH.Visible = false;
            }
            else if ("2" == comboBox_patientComeFrom.SelectedValue.ToString())
            {
                label_ZYH.Visible = false;
                label_TJH.Visible = false;
                label_MZH.Visible = true;
                // Convert.ToChar(32) is a space between the label text and the localized 0 to 30
                // character hint. With the default text, a label "L" gives "L 请输入0~30个字符！".
                textBox_outpatientID.TooltipMessage = label_MZH.Text + Convert.ToChar(32) + string.Format(MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符！"), "0", "30");
            }
            else if ("3" == comboBox_patientComeFrom.SelectedValue.ToString())
            {
                label_ZYH.Visible = false;
                label_TJH.Visible = true;
                label_MZH.Visible = false;
                textBox_outpatientID.TooltipMessage = label_TJH.Text + Convert.ToChar(32) + string.Format(MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符！"), "0", "30");
            }
            // The ID box is checked again at once for the new source. Unlike TextBoxInvalidError,
            // an index that is already listed is removed and added again, so its stored message
            // becomes the new tooltip.
            int index = (int)textBox_outpatientID.Tag;
            if (textBox_outpatientID.IsTextValid())
            {
                textboxErrors.Remove(index);
                textboxErrorsList.Remove(index);
            }
            else
            {
                if (textboxErrorsList.Contains(index))
                {
                    textboxErrorsList.Remove(index);
                }
                textboxErrors[index] = textBox_outpatientID.TooltipMessage;
                textboxErrorsList.Add(index);
            }
        }
        #endregion

        #region 年龄单位改变
        private void comboBox_age_SelectedValueChanged(object sender, EventArgs e)
        {
            // A new RegistDialog is read on every unit change to get the range strings used below.
            RegistDialog register = new IXSANIX.Core.UI.Setting.RegistDialog();
            try
            {
                // Reading the selected row throws when SelectedIndex is -1. The catch then resets
                // the tooltip, range and pattern, so the age box falls back to the default check.
                DataRow dr = ((DataRowView)comboBox_age.Items[comboBox_age.SelectedIndex]).Row;
                StringBuilder sb = new StringBuilder();
                if (comboBox_age.SelectedValue != null)
                {
                    string ageRange = MultiLanguageSet.GetString("AgeRange", "年龄只能为{0}之间的数字");
                    // Each of the unit codes Y, D, M, W and H picks its own range from
                    // RegistDialog, with the same numeric, no-space and range flags. Any other
                    // code clears the tooltip and range and sets the Default pattern.
                    switch (comboBox_age.SelectedValue.ToString())
                    {
                        case "Y":
                            // The StringBuilder is new on each call and only one case appends to
                            // it, so the tooltip holds a single message. With the default text and
                            // a range string R, it reads "年龄只能为R之间的数字".
                            textBox_age.TooltipMessage = sb.AppendFormat(ageRange, register.AgeRangeYear).ToString();
                            textBox_age.PatternString = register.AgeRangeYear;
                            textBox_age.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
                            break;
                        case "D":
                            textBox_age.TooltipMessage = sb.AppendFormat(ageRange, register.AgeRangeDay).ToString();
                            textBox_age.PatternString = register.AgeRangeDay;
                            textBox_age.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
                            break;
                        case "M":
                            textBox_age.TooltipMessage = sb.AppendFormat(ageRange, register.AgeRangeMonth).ToString();
                            textBox_age.PatternString = register.AgeRangeMonth;
                            textBox_age.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
                            break;
                        case "W":
                            textBox_age.TooltipMessage = sb.AppendFormat(ageRange, register.AgeRangeWeek).ToString();
                            textBox_age.PatternString = register.AgeRangeWeek;
                            textBox_age.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
                            break;
                        case "H":
                            textBox_age.TooltipMessage = sb.AppendFormat(ageRange, register.AgeRangeHour).ToString();
                            textBox_age.PatternString = register.AgeRangeHour;
                            textBox_age.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
                            break;
                        default:
                            textBox_age.TooltipMessage = "";
                            textBox_age.PatternString = "";
                            textBox_age.Pattern = RegexCheck.Patterns.Default;
                            break;
                    }
                }
                // Repaints the age box after its tooltip, range and pattern have been changed.
                textBox_age.Refresh();
            }
            catch (Exception exception)
            {
                textBox_age.TooltipMessage = "";
                textBox_age.PatternString = "";
                textBox_age.Pattern = RegexCheck.Patterns.Default;
                ErrorProcessing.WriteErrorLog(exception.Message + "\n" + exception.StackTrace);
            }
        }
        #endregion

        #region 身高单位更改
        private void comboBox_height_SelectedValueChanged(object sender, EventArgs e)
        {
            RegistDialog register = new IXSANIX.Core.UI.Setting.RegistDialog();
            StringBuilder sb = new StringBuilder();
            // Column 2 of the selected row is the unit text. It is shown in label_heightUnit and
            // fills slot {1} of the tooltip. This line is outside any try block, so SelectedIndex
            // -1 throws out of the handler.
            DataRow dr = ((DataRowView)comboBox_height.Items[comboBox_height.SelectedIndex]).Row;
            string hight = MultiLanguageSet.GetString("HeightRange", "身高只能为{0}之间的数字（单位：{1}）");
            label_heightUnit.Text = dr.ItemArray[2].ToString();
            // Only "cm" and "inch", trimmed and case-insensitive, change the range and tooltip.
            // Any other unit keeps the previous range, but the numeric, no-space and range flags
            // below are set for every unit.
            switch (label_heightUnit.Text.Trim().ToLower())
            {
                case "cm":
                    textBox_height.PatternString = register.HeightRangeCM;
                    textBox_height.TooltipMessage = sb.AppendFormat(hight, register.HeightRangeCM, dr.ItemArray[2]).ToString();
                    break;
                case "inch":
                    textBox_height.PatternString = register.HeightRangeInch;
                    textBox_height.TooltipMessage = sb.AppendFormat(hight, register.HeightRangeInch, dr.ItemArray[2]).ToString();
                    break;
            }
            textBox_height.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
        }
        #endregion

        #region 体重单位更改
        private void comboBox_weight_SelectedValueChanged(object sender, EventArgs e)
        {
            RegistDialog register = new IXSANIX.Core.UI.Setting.RegistDialog();
            StringBuilder sb = new StringBuilder();
            DataRow dr = ((DataRowView)comboBox_weight.Items[comboBox_weight.SelectedIndex]).Row;
            string weight = MultiLanguageSet.GetString("WeightRange", "体重只能为{0}之间数字（单位：{1}）");
            label_weightUnit.Text = dr.ItemArray[2].ToString();
            // The unit text is not trimmed here, unlike height, and only "pound" and "kg" match.
            // Only the tooltip changes; textBox_weight keeps its existing PatternString and
            // Pattern for every unit.
            switch (label_weightUnit.Text.ToLower())
            {
                case "pound":
                    textBox_weight.TooltipMessage = sb.AppendFormat(weight, register.WeightRangeLb, dr.ItemArray[2]).ToString();
                    break;
                case "kg":
                    textBox_weight.TooltipMessage = sb.AppendFormat(weight, register.WeightRangeKG, dr.ItemArray[2]).ToString();
                    break;
            }
        }
        #endregion

        #region 血压单位更改
        private void comboBox_pressure_SelectedValueChanged(object sender, EventArgs e)
        {
            RegistDialog register = new IXSANIX.Core.UI.Setting.RegistDialog();
            StringBuilder sb = new StringBuilder();
            // Separate builders keep the systolic and diastolic messages apart, since AppendFormat
            // adds to whatever a builder already holds.
            StringBuilder sb2 = new StringBuilder();
            DataRow dr = ((DataRowView)comboBox_pressure.Items[comboBox_pressure.SelectedIndex]).Row;
            string systolic = MultiLanguageSet.GetString("SystolicRange", "收缩压只能为{0}之间的数字（单位：{1}）");
            string diastolic = MultiLanguageSet.GetString("DiastolicRange", " 舒张压只能为{0}之间的数字（单位：{1}）");
            label_pressureUnit.Text = dr.ItemArray[2].ToString();
            switch (label_pressureUnit.Text.ToLower())
            {
                // Both mmHg and kPa set the systolic and diastolic ranges from RegistDialog. The
                // mmHg flags include NoSpace and the kPa flags leave it out. Any other unit
                // changes nothing, not even the tooltips.
                case "mmhg":
                    textBox_systolic.PatternString = register.SystolicRangeMMHG;
                    textBox_systolic.TooltipMessage = sb.AppendFormat(systolic, register.SystolicRangeMMHG, dr.ItemArray[2]).ToString();
                    textBox_diastolic.PatternString = register.DiastolicRangeMMHG;
                    textBox_diastolic.TooltipMessage = sb2.AppendFormat(diastolic, register.DiastolicRangeMMHG, dr.ItemArray[2]).ToString();
                    textBox_systolic.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
                    textBox_diastolic.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange;
                    break;
                case "kpa":
                    textBox_systolic.PatternString = register.SystolicRangekPa;
                    textBox_systolic.TooltipMessage = sb.AppendFormat(systolic, register.SystolicRangekPa, dr.ItemArray[2]).ToString();
                    textBox_diastolic.PatternString = register.DiastolicRangekPa;
                    textBox_diastolic.TooltipMessage = sb2.AppendFormat(diastolic, register.DiastolicRangekPa, dr.ItemArray[2]).ToString();
                    textBox_systolic.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.CheckRange;
                    textBox_diastolic.Pattern = RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.CheckRange;
                    break;
            }
        }
        #endregion

        #region button_search显示改变
        private void button_search_VisibleChanged(object sender, EventArgs e)
        {
            // retreiveButtonVisible records the visible search buttons under their control names.
            // Showing the same button twice just overwrites its entry, and hiding it removes the
            // entry.
            Control control = sender as Control;
            if (control.Visible)
            {
                retreiveButtonVisible[control.Name] = control.Name;
            }
            else
            {
                retreiveButtonVisible.Remove(control.Name);
            }
            // Only when the title equals the localized register text: with no visible search
            // button, Enter triggers button_regist and labelMultiResult is hidden. With at least
            // one, Enter triggers button_search and the label is shown.
            if (Text == MultiLanguageSet.GetString("BtnRegister", "预约"))
            {
                if (retreiveButtonVisible.Count == 0)
                {
                    this.AcceptButton = button_regist;
                    labelMultiResult.Visible = false;
                }
                else
                {
                    this.AcceptButton = button_search;
                    labelMultiResult.Visible = true;
                }
            }
        }
        #endregion

        #region 对话框标题
        private void RegisterDialog_TextChanged(object sender, EventArgs e)
        {
            // The title is compared with the localized strings to choose the mode. Register mode
            // hides the save button and tbLpnlSeverity and makes button_regist the accept button.
            // Modify mode hides the register, search and reset buttons and makes save the accept
            // button. A title that matches neither leaves the buttons unchanged.
            if (this.Text == MultiLanguageSet.GetString("BtnRegister", "预约"))
            {
                button_save.Enabled = false;
                button_save.Visible = false;
                tbLpnlSeverity.Visible = false;
                groupBox_basic.Text = MultiLanguageSet.GetString("NewRegister", "新建预约");
                this.AcceptButton = button_regist;
            }
            if (this.Text == MultiLanguageSet.GetString("BtnModify", "修改"))
            {
                button_regist.Enabled = false;
                button_regist.Visible = false;
                button_search.Enabled = false;
                button_search.Visible = false;
                button_reset.Enabled = false;
                button_reset.Visible = false;
                button_save.Enabled = true;
                button_save.Visible = true;
                this.AcceptButton = button_save;
            }
        }
        #endregion

        #region RegisterDialog_FormClosing 窗口关闭 最后加载默认值
        private void RegisterDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //对话框内容已改变时，关闭前提示确认
            if (checkModified && !Modify && CheckModified())
            {
                // The prompt appears only when checkModified is set, Modify is false and
                // CheckModified reports a change. Answering No cancels the close and keeps every
                // field as it is. Answering Yes clears checkModified, so this condition stays
                // false on later FormClosing events unless the flag is set again.
                if (MessageBox.Show(MultiLanguageSet.GetString("ModifiedAttention", "对话框内容已经改变，是否关闭对话框？"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    checkModified = false;
                }
            }
            // LoadDefaultAll runs before SaveInitialState, so controlInitialState records the
            // values after the defaults are loaded, not the ones being discarded.
            LoadDefaultAll();
            SaveInitialState();
            // Removal uses new delegate instances, but delegates compare equal by target and
            // method, so this removes the handlers for this form's methods. Without it, these
            // events, reached through the HL7Common type, would keep referring to the closed form
            // and keep calling its handlers.
            HL7Common.GetResult -= new HL7Common.GetQueryHl7(GetQueryHl7);
            HL7Common.RefreshResuqtDoc -= new HL7Common.RefershResuqtDocList(ReadXMLLoadCombox);
        }
        #endregion

        #region 保存初始值
        /// <summary>
        /// Copies each control's current value into controlInitialState. Combo boxes read through
        /// SelectedValue store string.Empty when nothing is selected, so those fields are never
        /// null.
        /// </summary>
        private void SaveInitialState()
        {
            controlInitialState.patientID = textBox_patientID.Text;
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                controlInitialState.patientSource = comboBox_patientComeFrom.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.patientSource = string.Empty;
            };
            controlInitialState.visitID = textBox_outpatientID.Text;
            controlInitialState.appointID = textBox_requestID.Text;
            Setting.FormPatientInfoSetting pSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            // With the split-name setting, the trimmed last and first names are joined with no
            // separator; for example "Li" and "Ming" give "LiMing". Otherwise the single name box
            // is used as typed, without trimming.
            if (pSetting.Name)
            {
                controlInitialState.name = txtLastName.Text.Trim() + txtFirstName.Text.Trim();
            }
            else
            {
                controlInitialState.name = textBox_name.Text;
            }
            // Sex is stored as its display Text, unlike the coded combo boxes that store
            // SelectedValue.
            controlInitialState.sex = cbosex.Text;
            if (comboBox_examDept.SelectedValue != null)
            {
                controlInitialState.examDept = comboBox_examDept.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.examDept = string.Empty;
            }
            if (comboBox_examType.SelectedValue != null)
            {
                controlInitialState.examType = comboBox_examType.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.examType = string.Empty;
            }
            controlInitialState.age = textBox_age.Text;
            if (comboBox_age.SelectedValue != null)
            {
                controlInitialState.ageUnit = comboBox_age.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.ageUnit = string.Empty;
            }
            if (comboBox_race.SelectedValue != null)
            {
                controlInitialState.race = comboBox_race.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.race = string.Empty;
            }
            controlInitialState.height = textBox_height.Text;
            if (comboBox_height.SelectedValue != null)
            {
                controlInitialState.heightUnit = comboBox_height.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.heightUnit = string.Empty;
            };
            controlInitialState.weight = textBox_weight.Text;
            if (comboBox_weight.SelectedValue != null)
            {
                controlInitialState.weightUnit = comboBox_weight.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.weightUnit = string.Empty;
            }

            controlInitialState.diastolic = textBox_diastolic.Text;
            controlInitialState.systolic = textBox_systolic.Text;
            if (comboBox_pressure.SelectedValue != null)
            {
                controlInitialState.pressureUnit = comboBox_pressure.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.pressureUnit = string.Empty;
            };
            if (comboBox_examItem.SelectedValue != null)
            {
                controlInitialState.examItem = comboBox_examItem.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.examItem = string.Empty;
            }
            if (comboBox_machine.SelectedValue != null)
            {
                controlInitialState.device = comboBox_machine.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.device = string.Empty;
            }
            controlInitialState.wardNO = comboBox_wardNO.Text;
            controlInitialState.bedNO = textBox_bedNO.Text;

            //登记时间初始化
            if (txtHour.Text == "")
                txtHour.Text = DateTime.Now.Hour.ToString();
            // Empty hour and minute boxes are first filled from the current clock, so the stored
            // time always has both parts.
            if (txtMinute.Text == "")
                txtMinute.Text = DateTime.Now.Minute.ToString();
            // The values are not zero-padded. For example, hour "9" and minute "5" give the date
            // followed by " 9:5".
            controlInitialState.registDateTime = dtpRegistDateTime.Value.ToString("yyyy-MM-dd") + " " + txtHour.Text + ":" + txtMinute.Text;
            // When isModify is false, the time boxes are emptied again after the snapshot. The
            // dialog then shows them blank, while the snapshot keeps the time filled in above.
            if (!isModify)
            {
                txtHour.Clear();
                txtMinute.Clear();
            }
            controlInitialState.address = textBox_address.Text;
            //会诊目的、联系方式、工作单位初始化
            controlInitialState.CONSULTATION_PURPOSE = txtcheckmsg.Text;
            controlInitialState.telephone = textBox_telephone.Text;
            controlInitialState.company = textBox_company.Text;
            
           
            controlInitialState.requestDept = comboBox_requestDept.Text;
            controlInitialState.requestDoctor = comboBox_requestDoctor.Text;
            controlInitialState.examPurpose = comboBox_examPurpose.Text;
            controlInitialState.drug = comboBox_drug.Text;
            // feel and Custom1 both come from txtCustom1, and memo and Custom2 both come from
            // txtCustom2, so each pair holds the same text.
            controlInitialState.feel = txtCustom1.Text;
            controlInitialState.history = cboHistory.Text;
            controlInitialState.memo = txtCustom2.Text;

            // Birthday is stored as the picker's DateTime value, not as text.
            controlInitialState.birthday = dateTimePicker_birth.Value;
            controlInitialState.ClinDiag = cboClinicalDiagnose.Text;

            if (cboPRIORITY.SelectedValue != null)
            {
                controlInitialState.Priority = cboPRIORITY.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.Priority = string.Empty;
            }

            controlInitialState.DoctorAdvice = textBox_DOCTORADVICE.Text;


            controlInitialState.Custom1 = txtCustom1.Text;
            controlInitialState.Custom2 = txtCustom2.Text;
            
            // Both fields take the typed text, which matches how LoadLastOperation restores these
            // two combo boxes through Text.
            controlInitialState.Diagnostician = cboDiagPhysician.Text;
            controlInitialState.PerformedPhysician = cboTechnician.Text;

        }
        #endregion
        #endregion
    }
}
