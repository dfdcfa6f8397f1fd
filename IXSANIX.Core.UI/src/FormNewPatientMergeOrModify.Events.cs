/*
 * Event handlers and helpers for the form that creates, merges or modifies a patient record. Radio
 * buttons for exam type reload the exam fee, and text boxes for the name strip a fixed set of
 * characters as the user types. Combo boxes whose edit entry is picked open an editor dialog. Unit
 * combos rebuild the validation pattern and tooltip of their matching input box. The birth date
 * picker writes the age and its unit, and that unit change drives the age validation handler in
 * turn. ShowNewPatienInfo decides whether patient ID checks and ID generation run, and
 * isPatientIDExist is read and written across calls.
 */
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.ElectronicSignature;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// FormNewPatientMergeOrModify 的摘要说明。
    /// </summary>
    public partial class FormNewPatientMergeOrModify : Form
    {
        /// <summary>
        ///修改病人所有控件的高度，以与下面的病历及检查项目对齐
        /// </summary>
        private void UpdateControlHeight()
        {
            // Each flow panel is set two pixels taller than the control it is paired with, so a
            // 21-pixel combo gives a 23-pixel panel. The heights are read at call time, so this
            // has to run after the combos and text boxes have their final size.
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

        #region 检查

        private void SwapValue<T>(T value1, T value2)
        {
            T temp = value1;
            value1 = value2;
            value2 = temp;
        }

        #endregion 检查

        #region 各种事件

        private void rdoVECGandSAECG_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the four exam-type radio handlers only reloads the fee, so any change of
            // exam type refreshes the fee shown.
            LoadExamItemFee();
        }

        private void rdoHRV_CheckedChanged(object sender, EventArgs e)
        {
            LoadExamItemFee();
        }

        private void rdoRestingECG_CheckedChanged(object sender, EventArgs e)
        {
            LoadExamItemFee();
        }

        private void rdoSportsECG_CheckedChanged(object sender, EventArgs e)
        {
            LoadExamItemFee();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Removes / \ : ? * < > | " and %. The first nine are the characters Windows forbids
            // in file names. Assigning Text here raises TextChanged again, but the second pass
            // finds nothing left to remove.
            txtName.Text = txtName.Text.Replace("/", "").Replace(@"\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }

        private void textBoxRegex_LastName_TextChanged(object sender, EventArgs e)
        {
            // Applies the same character stripping as the patient name box, for the last-name box.
            textBoxRegex_LastName.Text = textBoxRegex_LastName.Text.Replace("/", "").Replace(@"\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }

        #endregion

        #region 增删改商定项目

        private void cboTechnician_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "ComboBoxEdit" is the value of the extra edit row in the list. The Visible test
            // keeps the editor from opening while the form is still loading or binding data before
            // it is shown.
            if (Visible && cboTechnician.SelectedValue != null && cboTechnician.SelectedValue.ToString() == "ComboBoxEdit")
            {
                // In network mode the doctor list is edited through FormDoctor. After that dialog
                // closes, the combo is rebound to whatever table it left in DataDictionary.
                if (dbType.AccessDbType == "Network")
                {
                    // Clearing the shared table first means a stale table from an earlier edit is
                    // never rebound if FormDoctor sets nothing.
                    DataDictionary.SelectExamDoctorDt = null;
                    FormDoctor frmDoctor = new FormDoctor(comboBox_examDept.SelectedValue.ToString(), "examDoctor");
                    frmDoctor.ShowDialog();
                    //判断是否有更新
                    cboTechnician.DataSource = DataDictionary.SelectExamDoctorDt;
                    cboTechnician.DisplayMember = "value";
                    cboTechnician.ValueMember = "key";

                    //有两个空白行
                    if ((DataDictionary.SelectExamDoctorDt != null) && (DataDictionary.SelectExamDoctorDt.Rows.Count > 1 + 1))
                        cboTechnician.SelectedValue = DataDictionary.SelectExamDoctor;
                    else //之前是无数据的,设置为无数据,否则没有添加按钮
                    {
                        // With no doctors, a two-row table is built by hand: a blank entry and the
                        // localized edit entry. This keeps the edit row reachable so the list can
                        // be filled later.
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
                    // In local mode the selection is cleared before the dialog opens, so the edit
                    // row does not stay selected, and the item editor receives the combo, its
                    // length limit and the exam department.
                    cboTechnician.SelectedItem = null;
                    FormEditComboxItem frm = new FormEditComboxItem(cboTechnician, cboTechnician.MaxLength, comboBox_examDept.SelectedValue.ToString());
                    frm.ShowDialog();
                }

                // Focus moves to OK after editing, so the combo no longer has focus.
                btnOK.Focus();
            }
        }

        private void cboDiagPhysician_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same edit-row test as the technician combo. The diagnosing physician list, however,
            // always uses the local item editor, whatever the database access type.
            if (Visible && cboDiagPhysician.SelectedValue != null && cboDiagPhysician.SelectedValue.ToString() == "ComboBoxEdit")
            {
                cboDiagPhysician.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboDiagPhysician, cboDiagPhysician.MaxLength, comboBox_examDept.SelectedValue.ToString());
                frm.ShowDialog();
                btnOK.Focus();
            }
        }

        private void txtCustom1_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            // Here the edit entry is found by position, not value: choosing the last item opens
            // the editor. Any list bound to this handler must keep its edit entry last. The sender
            // is cast to ComboBoxRegex, so only that control type may be wired to it.
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void txtCustom2_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            // Same last-item rule as the first custom field; the handler works on whatever
            // ComboBoxRegex raised the event.
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void comboBox_examPurpose_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            // Same last-item rule, applied to the exam purpose list.
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void comboBox_drug_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            // Same last-item rule, applied to the drug list.
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        private void comboBox_patientComeFrom_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps one of three ID labels docked and visible, and builds the ID box tooltip from
            // that label's text with a 0 to 30 character range. Values other than "1", "2" and "3"
            // leave the labels and tooltip as they were.
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                //1-住院病人
                if ("1" == comboBox_patientComeFrom.SelectedValue.ToString())
                {

                    lblZYH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Inpatient_ID", "住院号");
                    // Other labels are undocked as well as hidden, so only the chosen label fills
                    // the shared cell.
                    lblTJH.Dock = DockStyle.None;
                    lblTJH.Visible = false;
                    lblMZH.Dock = DockStyle.None;
                    lblMZH.Visible = false;
                    lblZYH.Dock = DockStyle.Fill;
                    lblZYH.Visible = true;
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

        private void comboBox_requestDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike most combos in this file, the request department list is matched by the edit
            // value and only while the form is visible.
            if (Visible && comboBox_requestDept.SelectedValue != null && comboBox_requestDept.SelectedValue.ToString() == "ComboBoxEdit")
            {
                comboBox_requestDept.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_requestDept, comboBox_requestDept.MaxLength);
                frm.ShowDialog();
            }
        }

        private void comboBox_requestDoctor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Last-item rule as in the custom fields. After the editor closes,
            // UcStatisticReqDoctor.InvokingEvent is called as well.
            if (comboBox_requestDoctor.SelectedIndex == comboBox_requestDoctor.Items.Count - 1)
            {
                comboBox_requestDoctor.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_requestDoctor, comboBox_requestDoctor.MaxLength);
                frm.ShowDialog();
                UcStatisticReqDoctor.InvokingEvent();
            }
        }

        private void comboBox_wardNO_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Last-item rule; the ward list is edited with no department argument.
            if (comboBox_wardNO.SelectedIndex == comboBox_wardNO.Items.Count - 1)
            {
                comboBox_wardNO.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_wardNO, comboBox_wardNO.MaxLength);
                frm.ShowDialog();
            }
        }

        private void cboHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            string txt = cboHistory.Text;
            // Last-item rule, applied to the history list.
            if (cboHistory.SelectedIndex == cboHistory.Items.Count - 1)
            {
                cboHistory.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboHistory, cboHistory.MaxLength);
                frm.ShowDialog();
            }
        }

        private void cboClinicalDiagnose_SelectedIndexChanged(object sender, EventArgs e)
        {
            string txt = cboClinicalDiagnose.Text;
            // Last-item rule, applied to the clinical diagnosis list.
            if (cboClinicalDiagnose.SelectedIndex == cboClinicalDiagnose.Items.Count - 1)
            {
                cboClinicalDiagnose.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboClinicalDiagnose, cboClinicalDiagnose.MaxLength);
                frm.ShowDialog();
            }
        }

        #endregion

        private void txtPatientID_CursorChanged(object sender, EventArgs e)
        {
            // The duplicate-ID check runs only when a new patient is being created. Modify and
            // merge modes skip it.
            if (ShowNewPatienInfo == Common.ShowPatientInfoType.CreatePatienInfo)
            {
                //判断是否重复，系统需要用户单击病人ID可修改，所以需要有事件判断用户是否修改操作
                if (!this.isPatientIDExist)
                {
                    // The flag is set before IsPatientIDExist runs and is left set when a
                    // duplicate is found. The next time this handler runs, it takes the other
                    // path, skips the check and clears the flag. When no duplicate is found, the
                    // flag is cleared at once.
                    this.isPatientIDExist = true;
                    if (IsPatientIDExist())
                    {
                        return;
                    }
                }
                this.isPatientIDExist = false;
            }
        }

        private void chkPacemaker_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cboAge_SelectedValueChanged(object sender, System.EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                // The row is not used afterwards, but indexing Items with no selection throws, and
                // the catch below then resets the age rules.
                DataRow dr = (cboAge.Items[cboAge.SelectedIndex] as System.Data.DataRowView).Row;
                // Unit codes Y, D, M, W and H each take their own range string from RegistDialog
                // and allow integers only. Any other code clears the range and tooltip and also
                // allows decimals.
                switch (cboAge.SelectedValue.ToString())
                {
                    // For "Y", the localized template "{0}" is filled with the year range. That
                    // same range string becomes the box's PatternString.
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
                    default:
                        txtAge.TooltipMessage = "";
                        txtAge.PatternString = "";
                        txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger | RegexCheck.Patterns.IsDouble;
                        break;
                }
                // Refresh redraws the age box so the new tooltip and pattern show at once.
                txtAge.Refresh();
            }
            catch (Exception ex)
            {
                // On any failure the age box falls back to the same permissive rules as an unknown
                // unit, and the exception is logged, not shown to the user.
                txtAge.TooltipMessage = "";
                txtAge.PatternString = "";
                txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger | RegexCheck.Patterns.IsDouble;
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }

        #region 底部的身高/体重/血压显示单位

        private void comboBox_height_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The unit text is the third column of the selected row. This handler needs a
            // selection; with SelectedIndex at -1 the indexer throws.
            DataRow dr = (comboBox_height.Items[comboBox_height.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("HeightRange", "身高只能为{0}之间的数字（单位：{1}）");
            label_heightUnit.Text = dr.ItemArray[2].ToString();
            // The match ignores case, so "CM" or "Inch" also match. Any other unit leaves the
            // previous PatternString and tooltip in place, while Pattern below is still reset to
            // integers only.
            switch (label_heightUnit.Text.ToLower())
            {
                case "cm":
                    txtHeight.PatternString = rd.HeightRangeCM;
                    // The tooltip takes the range as {0} and the unit text as {1}. For "cm" this
                    // gives the centimetre range followed by the unit.
                    txtHeight.TooltipMessage = sb.AppendFormat(para2, rd.HeightRangeCM, dr.ItemArray[2]).ToString();
                    break;
                case "inch":
                    txtHeight.PatternString = rd.HeightRangeInch;
                    txtHeight.TooltipMessage = sb.AppendFormat(para2, rd.HeightRangeInch, dr.ItemArray[2]).ToString();
                    break;
            }
            txtHeight.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
        }

        private void comboBox_weight_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The weight unit is read from the third column, the same as for height. This handler
            // changes only the tooltip, so the weight box keeps whatever pattern it had before.
            DataRow dr = (comboBox_weight.Items[comboBox_weight.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("WeightRange", "体重只能为{0}之间数字（单位：{1}）");
            label_weightUnit.Text = dr.ItemArray[2].ToString();
            // "pound" and "kg" are the only units that update the tooltip; any other unit leaves
            // it unchanged.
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

        private void comboBox_pressure_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            // Separate builders are used because AppendFormat adds to any text already there. One
            // shared builder would put the systolic text in front of the diastolic tooltip.
            System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
            DataRow dr = (comboBox_pressure.Items[comboBox_pressure.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("SystolicRange", "收缩压只能为{0}之间的数字（单位：{1}）");
            string para3 = MultiLanguageLibrary.MultiLanguageSet.GetString("DiastolicRange", "舒张压只能为{0}之间的数字（单位：{1}）");
            label_pressureUnit.Text = dr.ItemArray[2].ToString();
            // mmHg limits both pressure boxes to integers, while kPa allows decimals. Any other
            // unit text leaves both boxes as they were. For example, "kPa" lowercases to "kpa" and
            // takes the second branch.
            switch (label_pressureUnit.Text.ToLower())
            {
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

        #endregion

        private void dtpBirth_ValueChanged(object sender, EventArgs e)
        {
            // The birth date becomes an age string, which is split into a number and a unit code.
            // The last argument is true when the chosen date is later than now.
            CalculateAgeCls.ParseAgeAndUnit(CalculateAgeCls.GetAgeString(dtpBirth.Value), out string age, out string ageUnit, System.DateTime.Compare(System.DateTime.Now, dtpBirth.Value) < 0);
            txtAge.Text = age;
            // Setting the unit raises cboAge_SelectedValueChanged, which rebuilds the age box's
            // range and tooltip for the new unit.
            cboAge.SelectedValue = ageUnit;
            // While the date picker is shown, age is derived from it, so the manual age controls
            // are locked. When the picker is hidden, they are unlocked for direct entry.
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

        private void CreatePatientId()
        {
            // Merge mode keeps the existing ID. Every other mode clears the box before filling it.
            if (Common.ShowPatientInfoType.MergePatienInfo != ShowNewPatienInfo)
            {
                txtPatientID.Clear();
                // In "Manual" mode the box is left empty after the clear, for the user to type an
                // ID.
                if (systemSettingUI.BuildIDType == "Manual")
                {

                }
                else if (systemSettingUI.BuildIDType == "Accumulative")
                {
                    // In "Accumulative" mode the ID is the configured prefix joined directly to
                    // the configured postfix.
                    txtPatientID.Text = systemSettingUI.BuildIDPrefix + systemSettingUI.BuildIDPostfix;
                }
                else
                {
                    // Any other ID type takes its value from Common.NewPatientID with an empty
                    // string and zero.
                    txtPatientID.Text = Common.NewPatientID("", 0);
                }

            }
        }


    }
}
