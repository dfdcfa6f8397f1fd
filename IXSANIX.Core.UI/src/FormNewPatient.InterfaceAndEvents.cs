/*
 * Implements the event handlers and helper routines behind the patient entry form. The form fills
 * the pick lists and unit choices and retunes validation patterns and tooltips when a unit
 * changes. It opens an item editor whenever a list's edit entry is picked, and it turns the
 * control values back into a PatientInformation record. InitInterface resets and binds the
 * controls, LoadLastOperation then restores values remembered from the previous registration, and
 * EvaluateFromViewer reads everything back for saving. Change detection compares the live controls
 * with the controlInitialState snapshot. Validation failures are gathered by control tag in
 * textboxErrors and the sorted textboxErrorsList.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.ElectronicSignature;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using System;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatient : Form
    {
        /// <summary>
        /// 保存加载表单时的初始状态
        /// </summary>
        class InitialState
        {
            /// <summary>
            /// Snapshot of control values taken when the form is loaded. CheckModified,
            /// CheckExamInfoModified and CheckPatientInfoModified compare the live controls against
            /// these fields, so a field added to the form is only noticed as changed if it also has
            /// an entry here and a comparison in those methods.
            /// </summary>
            public string patientID;
            /// <summary>
            /// With name splitting on, this is compared with the trimmed last name and given name
            /// joined with no separator; with splitting off, it is compared with txtName.Text
            /// untrimmed.
            /// </summary>
            public string name;
            public string sex;
            /// <summary>
            /// Compared with dtpBirth.Value as a full DateTime, so a different time of day on the
            /// same date already counts as a change.
            /// </summary>
            public DateTime birthday;
            public string age;
            /// <summary>
            /// Compared with cboAge.SelectedValue; when no unit is selected, only string.Empty
            /// counts as unchanged, so a null here with nothing selected still reports a change.
            /// </summary>
            public string ageUnit; // 年龄单位
            public string requestDept;
            public string examDept;
            public string patientSource;
            public string visitID;
            public string bedNO;
            public string ClinDiag;
            /// <summary>
            /// Holds both pressures in one string: the checks compare it with txtSystolic.Text +
            /// txtDiastolic.Text, e.g. 120 and 80 give "12080".
            /// </summary>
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
            /// <summary>
            /// 操作者
            /// </summary>
            public string Technician;
            public string DiagPhysician;
            public string DoctorAdvice;
            public string Priority;
            /// <summary>
            /// Compared with textBoxRateFee.Text, which LoadExamItemFee overwrites whenever the
            /// exam type radio changes, so switching the exam type can by itself make the form
            /// count as modified.
            /// </summary>
            public string rate;
            public string requestID;
            /// <summary>
            /// Compared with comboBox_machine.SelectedValue, which
            /// comboBox_examDept_SelectedValueChanged resets to the first device of a newly chosen
            /// department.
            /// </summary>
            public string device;
        }
        // 线程委托
        private delegate void GetScannerTxt();
        private delegate void ChangeText(TextBox txtbox, string value);
        private delegate void ChangeCboText(ComboBox cbo, string value);
        private delegate void ChangeRadio(RadioButton btn, bool value);
        private delegate void ChangeDt(DateTimePicker dt, DateTime value);

        /// <summary>
        /// Keeps the error bookkeeping for validated controls whose Tag holds a boxed int. A valid
        /// control's tag is dropped from both textboxErrors and textboxErrorsList. An invalid one
        /// stores its current TooltipMessage under the tag and appears once in the list. The list
        /// is re-sorted on every call, so if tags 5 and then 2 fail, it reads [2, 5]. Controls with
        /// a null Tag are ignored entirely.
        /// </summary>
        private void TextBoxInvalidError(object sender, Controls.TextInvalidEventArgs e)
        {
            // IRegex is the common view of TextBoxRegex and ComboBoxRegex, so one code path serves
            // both kinds of validated control.
            Controls.IRegex textbox = null;
            if (e.ErrorControl is Controls.TextBoxRegex)
            {
                textbox = e.ErrorControl as Controls.TextBoxRegex;
            }
            else if (e.ErrorControl is Controls.ComboBoxRegex)
            {
                textbox = e.ErrorControl as Controls.ComboBoxRegex;
            }

            if (textbox.Tag != null)
            {
                // The unboxing cast requires Tag to hold an int; a Tag of any other type throws
                // InvalidCastException here.
                int tab = (int)textbox.Tag;
                if (textbox.IsTextValid())
                {
                    textboxErrors.Remove(tab);
                    textboxErrorsList.Remove(tab);
                }
                else
                {
                    // Removing before adding keeps a single list entry per tag while the message
                    // in textboxErrors is refreshed, e.g. a control with tag 3 that fails twice
                    // still appears once as 3.
                    if (textboxErrorsList.Contains(tab))
                    {
                        textboxErrorsList.Remove(tab);
                    }
                    textboxErrors[tab] = textbox.TooltipMessage;
                    textboxErrorsList.Add(tab);
                }
                textboxErrorsList.Sort();
            }
        }

        /// <summary>
        /// Retunes txtAge's validation to the chosen age unit. For the codes Y, D, M, W and H, it
        /// takes the matching range from RegistDialog, puts it into PatternString and into the
        /// localized tooltip, and allows integers only. Any other code clears the range and tooltip
        /// and additionally allows decimals, so a value such as 1.5 passes validation in that case.
        /// </summary>
        private void cboAge_SelectedValueChanged(object sender, System.EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            // One StringBuilder per call is enough because exactly one AppendFormat runs in each
            // case, so a tooltip never carries text left over from another unit.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                // Reads the selected row by index; with no selection the index is -1, the indexer
                // throws, and the catch below applies the same permissive settings as the default
                // case.
                DataRow dr = (cboAge.Items[cboAge.SelectedIndex] as System.Data.DataRowView).Row;
                switch (cboAge.SelectedValue.ToString())
                {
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
                // Forces an immediate repaint of txtAge after its pattern and tooltip changed.
                txtAge.Refresh();
            }
            catch (Exception ex)
            {
                // If the unit cannot be read, the age box falls back to no range and decimals
                // allowed, and the error goes only to the log, not to the user.
                txtAge.TooltipMessage = "";
                txtAge.PatternString = "";
                txtAge.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger | RegexCheck.Patterns.IsDouble;
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The last item of this list is the edit caption that InitInterface appends after the
        /// stored diagnoses. Picking it clears the selection and opens FormEditComboxItem modally
        /// on this same combo, with the combo's MaxLength as the length limit.
        /// </summary>
        private void cboClinicalDiagnose_SelectedIndexChanged(object sender, EventArgs e)
        {
            string txt = cboClinicalDiagnose.Text;
            if (cboClinicalDiagnose.SelectedIndex == cboClinicalDiagnose.Items.Count - 1)
            {
                // Clearing the selection first drops the edit caption from the box before the
                // editor opens.
                cboClinicalDiagnose.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboClinicalDiagnose, cboClinicalDiagnose.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Here the edit entry is recognized by its value "ComboBoxEdit" rather than by position;
        /// this matches the row comboBox_examDept_SelectedValueChanged appends in Local mode with
        /// LoginMode "0". The Visible test keeps the dialog from opening while the form is not
        /// shown, e.g. while binding selects rows during loading. The editor also receives the exam
        /// department code, and focus moves to btnOK once it closes.
        /// </summary>
        private void cboDiagPhysician_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible && cboDiagPhysician.SelectedValue != null && cboDiagPhysician.SelectedValue.ToString() == "ComboBoxEdit")
            {
                cboDiagPhysician.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboDiagPhysician, cboDiagPhysician.MaxLength, Convert.ToString(comboBox_examDept.SelectedValue));
                frm.ShowDialog();
                btnOK.Focus();
            }
        }

        /// <summary>
        /// Same trailing-entry convention as the clinical diagnosis list: InitInterface appends the
        /// edit caption after the stored histories, so picking the last item opens the item editor.
        /// </summary>
        private void cboHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            string txt = cboHistory.Text;
            if (cboHistory.SelectedIndex == cboHistory.Items.Count - 1)
            {
                cboHistory.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cboHistory, cboHistory.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens an editor when the "ComboBoxEdit" row is chosen. With a Network database,
        /// FormDoctor edits the exam-doctor list through DataDictionary, and the combo is then
        /// rebound to the table it leaves behind. Otherwise FormEditComboxItem edits the combo
        /// directly, as for the other lists. Both paths end with focus on btnOK so the combo does
        /// not keep focus on the edit row.
        /// </summary>
        private void cboTechnician_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible && cboTechnician.SelectedValue != null && cboTechnician.SelectedValue.ToString() == "ComboBoxEdit")
            {
                if (dbType.AccessDbType == "Network")
                {
                    // Cleared before the dialog, so that afterwards the property holds only what
                    // FormDoctor stored; a null there falls through to the rebuilt fallback table
                    // below.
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
                        // A table with two rows or fewer counts as just the blank and edit
                        // placeholders. The rebuilt table holds only those two rows, key "" and
                        // key "ComboBoxEdit", in the key/value columns the combo binds to, so the
                        // edit entry stays reachable.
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
                    // Local path: the selection is cleared and the generic item editor works on
                    // the combo itself, limited by its MaxLength and given the exam department
                    // code.
                    cboTechnician.SelectedItem = null;
                    FormEditComboxItem frm = new FormEditComboxItem(cboTechnician, cboTechnician.MaxLength, Convert.ToString(comboBox_examDept.SelectedValue));
                    frm.ShowDialog();
                }

                btnOK.Focus();
            }
        }

        private void chkPacemaker_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sender is cast to ComboBoxRegex, so this handler only suits such combos. Choosing
        /// the trailing item, which InitInterface fills with the edit caption after the stored drug
        /// entries, opens the item editor on that same combo.
        /// </summary>
        private void comboBox_drug_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Repopulates the lists that depend on the exam department. Device choices come from
        /// GetECGDevicesListTable for the department code. In Local database mode, the technician
        /// and diagnosing-physician lists are rebuilt from users holding the exam and diagnosis
        /// roles in that department. Any exception is logged, and binding stops at the point of
        /// failure.
        /// </summary>
        private void comboBox_examDept_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_examDept.SelectedValue != null)
                {
                    System.Data.DataTable dTab = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam().GetECGDevicesListTable(comboBox_examDept.SelectedValue.ToString());
                    comboBox_machine.DataSource = dTab;
                    comboBox_machine.DisplayMember = "device_name";
                    comboBox_machine.ValueMember = "device_id";
                    // A department with devices preselects the first, so
                    // comboBox_machine.SelectedValue, read by EvaluateFromViewer and the change
                    // checks, is set. With no devices, both selection and text are cleared,
                    // leaving SelectedValue null.
                    if (dTab.Rows.Count > 0)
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
                    // Caption shown for the edit row; the key stored beside it is "ComboBoxEdit",
                    // which the technician and physician handlers test for.
                    string allInPinYin = MultiLanguageLibrary.MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");
                    string deptID = comboBox_examDept.SelectedValue.ToString();
                    IXSANIX.Core.AccessData.AcUserManagement acUserMana = AccessData.AcUserManagement.GetInstance();

                    if (dbType.AccessDbType == "Local")
                    {
                        //技师备选菜单
                        System.Data.DataTable dTabTechician = acUserMana.GetExamRoleUserName(deptID, "");
                        dTabTechician = Common.ChangOtherNameInDataTable(dTabTechician);

                        // A blank row is inserted at the top so the field can be left empty;
                        // ChangOtherNameInDataTable has already adjusted the names by then, so the
                        // blank row is not passed through it.
                        dTabTechician.Rows.InsertAt(dTabTechician.NewRow(), 0);
                        // Only LoginMode "0" gets the edit row, appended last; Rows.Add fills the
                        // table's leading columns with the "ComboBoxEdit" key and the caption. In
                        // other login modes the list has no edit row, so its handler never opens
                        // an editor.
                        if (dbType.LoginMode == "0")
                        {
                            dTabTechician.Rows.Add("ComboBoxEdit", allInPinYin);
                        }
                        cboTechnician.DataSource = dTabTechician;
                        // The member names are read back through Columns[...].ColumnName, which
                        // requires the user_name and user_id columns; the name indexer returns
                        // null for a missing column, and the property access then throws into the
                        // catch below.
                        cboTechnician.DisplayMember = dTabTechician.Columns["user_name"].ColumnName;
                        cboTechnician.ValueMember = dTabTechician.Columns["user_id"].ColumnName;
                        //医师备选菜单
                        System.Data.DataTable diagDoctorData = acUserMana.GetDiagRoleUserName(deptID, "");
                        diagDoctorData = Common.ChangOtherNameInDataTable(diagDoctorData);

                        diagDoctorData.Rows.InsertAt(diagDoctorData.NewRow(), 0);
                        if (dbType.LoginMode == "0")
                        {
                            diagDoctorData.Rows.Add("ComboBoxEdit", allInPinYin);
                        }
                        cboDiagPhysician.DataSource = diagDoctorData;
                        cboDiagPhysician.DisplayMember = diagDoctorData.Columns["user_name"].ColumnName;
                        cboDiagPhysician.ValueMember = diagDoctorData.Columns["user_id"].ColumnName;
                    }
                }
            }
            catch (Exception ex)
            {
                Error.ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Same trailing edit-item convention as comboBox_drug_SelectedValueChanged; InitInterface
        /// appends the edit caption after the stored exam purposes.
        /// </summary>
        private void comboBox_examPurpose_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the chosen height unit and sets txtHeight's range from RegistDialog. The unit text
        /// comes from the third column, index 2, of the selected row and is matched
        /// case-insensitively, so "CM" and "cm" both take the centimetre range. A unit other than
        /// cm or inch keeps the previous range and tooltip, while the pattern is still reset to
        /// integers only.
        /// </summary>
        private void comboBox_height_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Requires a selected item: the index is used directly, and no exception is caught in
            // this handler.
            DataRow dr = (comboBox_height.Items[comboBox_height.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("HeightRange", "身高只能为{0}之间的数字（单位：{1}）");
            label_heightUnit.Text = dr.ItemArray[2].ToString();
            switch (label_heightUnit.Text.ToLower())
            {
                case "cm":
                    txtHeight.PatternString = rd.HeightRangeCM;
                    txtHeight.TooltipMessage = sb.AppendFormat(para2, rd.HeightRangeCM, dr.ItemArray[2]).ToString();
                    break;
                case "inch":
                    txtHeight.PatternString = rd.HeightRangeInch;
                    txtHeight.TooltipMessage = sb.AppendFormat(para2, rd.HeightRangeInch, dr.ItemArray[2]).ToString();
                    break;
            }
            txtHeight.Pattern = RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger;
        }

        /// <summary>
        /// Switches the caption beside txtOutpatientID according to the patient source code: "1"
        /// shows the inpatient-number label, "2" the outpatient-number label and "3" the
        /// physical-exam-number label. The chosen label is docked to Fill, and the other two are
        /// hidden with Dock None so they take no space. The tooltip repeats that caption with a
        /// range of 0 to 30 characters. Any other code leaves labels and tooltip unchanged.
        /// </summary>
        private void comboBox_patientComeFrom_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                //1-住院病人
                if ("1" == comboBox_patientComeFrom.SelectedValue.ToString())
                {

                    lblZYH.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Inpatient_ID", "住院号");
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

        /// <summary>
        /// Sets the ranges of both pressure boxes from the chosen unit. mmHg, matched
        /// case-insensitively, allows integers only; kPa allows decimals, each with its own
        /// RegistDialog ranges. Two StringBuilders keep the systolic and diastolic tooltips apart.
        /// Any other unit name changes only label_pressureUnit. EvaluateFromViewer reads that same
        /// label to decide whether to scale the entered values.
        /// </summary>
        private void comboBox_pressure_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
            DataRow dr = (comboBox_pressure.Items[comboBox_pressure.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("SystolicRange", "收缩压只能为{0}之间的数字（单位：{1}）");
            string para3 = MultiLanguageLibrary.MultiLanguageSet.GetString("DiastolicRange", "舒张压只能为{0}之间的数字（单位：{1}）");
            label_pressureUnit.Text = dr.ItemArray[2].ToString();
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

        /// <summary>
        /// Recognizes the edit row by its "ComboBoxEdit" value, which InitInterface adds only in
        /// Local database mode; in other modes the list is a DropDownList without such a row.
        /// InitInterface detaches this handler while it rebinds the list, and the Visible test also
        /// keeps it quiet before the form is shown.
        /// </summary>
        private void comboBox_requestDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible && comboBox_requestDept.SelectedValue != null && comboBox_requestDept.SelectedValue.ToString() == "ComboBoxEdit")
            {
                comboBox_requestDept.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_requestDept, comboBox_requestDept.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Trailing edit-item convention; InitInterface appends the edit caption after the stored
        /// request doctors. After the editor closes, UcStatisticReqDoctor.InvokingEvent is called;
        /// this is the only list editor in this code that makes that call.
        /// </summary>
        private void comboBox_requestDoctor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_requestDoctor.SelectedIndex == comboBox_requestDoctor.Items.Count - 1)
            {
                comboBox_requestDoctor.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_requestDoctor, comboBox_requestDoctor.MaxLength);
                frm.ShowDialog();
                UcStatisticReqDoctor.InvokingEvent();
            }
        }

        /// <summary>
        /// Same convention for ward numbers: the edit caption is the last item, added by
        /// InitInterface after the stored numbers.
        /// </summary>
        private void comboBox_wardNO_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_wardNO.SelectedIndex == comboBox_wardNO.Items.Count - 1)
            {
                comboBox_wardNO.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(comboBox_wardNO, comboBox_wardNO.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the weight unit label and tooltip only. "pound" and "kg", matched
        /// case-insensitively, pick their RegistDialog ranges for the tooltip text. Unlike the
        /// height and pressure handlers, txtWeight's PatternString and Pattern are left as they
        /// were, and other unit names change only the label.
        /// </summary>
        private void comboBox_weight_SelectedValueChanged(object sender, EventArgs e)
        {
            IXSANIX.Core.UI.Setting.RegistDialog rd = new IXSANIX.Core.UI.Setting.RegistDialog();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            DataRow dr = (comboBox_weight.Items[comboBox_weight.SelectedIndex] as System.Data.DataRowView).Row; ;
            string para2 = MultiLanguageLibrary.MultiLanguageSet.GetString("WeightRange", "体重只能为{0}之间数字（单位：{1}）");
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

        /// <summary>
        /// Derives age and unit from the birth date: GetAgeString formats the age, and
        /// ParseAgeAndUnit splits it into a number and a unit code. The last argument flags a birth
        /// date later than now. When the date picker is visible, the age controls are disabled
        /// because the age follows the date; when the picker is hidden, they stay editable.
        /// </summary>
        private void dtpBirth_ValueChanged(object sender, EventArgs e)
        {
            CalculateAgeCls.ParseAgeAndUnit(CalculateAgeCls.GetAgeString(dtpBirth.Value), out string age, out string ageUnit, System.DateTime.Compare(System.DateTime.Now, dtpBirth.Value) < 0);
            txtAge.Text = age;
            cboAge.SelectedValue = ageUnit;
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

        /// <summary>
        /// Recomputes the fee for the chosen exam type. CheckedChanged fires for both the radio
        /// losing the check and the one gaining it; each call reads the current selection through
        /// SelectedExamItem, so the fee box ends up the same either way.
        /// </summary>
        private void rdoHRV_CheckedChanged(object sender, EventArgs e)
        {
            LoadExamItemFee();
        }

        private void rdoRestingECG_CheckedChanged(object sender, EventArgs e)
        {
            // Same fee refresh as rdoHRV_CheckedChanged.
            LoadExamItemFee();
        }

        private void rdoVECGandSAECG_CheckedChanged(object sender, EventArgs e)
        {
            // Same fee refresh as rdoHRV_CheckedChanged.
            LoadExamItemFee();
        }

        private void textBoxRateFee_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBoxRegex_LastName_TextChanged(object sender, EventArgs e)
        {
            // Strips the characters Windows does not allow in file names, / \ : ? * < > | and the
            // double quote, plus %, as they are typed, e.g. "Li/Wang?" becomes "LiWang". Assigning
            // Text inside TextChanged can raise the event again, but any repeated pass finds
            // nothing left to remove.
            textBoxRegex_LastName.Text = textBoxRegex_LastName.Text.Replace("/", "").Replace(@"\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }

        /// <summary>
        /// Trailing edit-item convention for the first custom field; InitInterface appends the edit
        /// caption after the stored custom values.
        /// </summary>
        private void txtCustom1_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxRegex cbo = (ComboBoxRegex)sender;
            string txt = cbo.Text;
            if (cbo.SelectedIndex == cbo.Items.Count - 1)
            {
                cbo.SelectedItem = null;
                FormEditComboxItem frm = new FormEditComboxItem(cbo, cbo.MaxLength);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Same as txtCustom1_SelectedValueChanged, for the second custom field.
        /// </summary>
        private void txtCustom2_SelectedValueChanged(object sender, EventArgs e)
        {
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
            // Same character stripping as for the last name, e.g. "A*B" becomes "AB".
            txtName.Text = txtName.Text.Replace("/", "").Replace(@"\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }

        /// <summary>
        /// Acts only while creating a patient. isPatientIDExist works as a guard so the duplicate
        /// check does not run on every event. Trace: with the guard false, it is set true and
        /// IsPatientIDExist() runs. If that reports a duplicate, the method returns with the guard
        /// still true. The next event then skips the check and clears the guard, and the event
        /// after that checks again. When no duplicate is found, the guard is cleared at once.
        /// </summary>
        private void txtPatientID_CursorChanged(object sender, EventArgs e)
        {
            if (ShowNewPatienInfo == Common.ShowPatientInfoType.CreatePatienInfo)
            {
                //判断是否重复，系统需要用户单击病人ID可修改，所以需要有事件判断用户是否修改操作
                if (!this.isPatientIDExist)
                {
                    this.isPatientIDExist = true;
                    if (IsPatientIDExist())
                    {
                        return;
                    }
                }
                this.isPatientIDExist = false;
            }
        }

        private void txtPatientID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Starts with every key rejected and then accepts only ASCII letters, digits and
            // backspace (char 8). Any other character, such as '-', a space or Enter's carriage
            // return, stays handled and is dropped, so it never reaches the box.
            e.Handled = true;
            if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
                (e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                e.Handled = false;
            }

            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        }

        private void txtPatientID_TextChanged(object sender, EventArgs e)
        {
            // In merge mode, each edit of the ID looks the patient up with
            // GetPatientInfoByPatientID. A hit loads the record and locks the last-name panel. A
            // miss resets the form through InitInterface, which in merge mode keeps the typed ID,
            // then reapplies remembered values through LoadLastOperation. Afterwards the age panel
            // is enabled only when the birthday panel is hidden.
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                Common patCom = new Common();
                Data.PatientInformation patInfo = patCom.GetPatientInfoByPatientID(txtPatientID.Text, true);

                if (patInfo != null)
                {
                    LoadPatientInfo(patInfo);
                    tableLayoutPanel_LastName.Enabled = false;
                }
                else
                {
                    InitInterface();
                    LoadLastOperation();
                    tableLayoutPanel_LastName.Enabled = true;
                }

                if (tbLpnlBirthday.Visible)
                {
                    tbLpnlAge.Enabled = false;
                }
                else
                {
                    tbLpnlAge.Enabled = true;
                }

            }
        }

        private void txtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits and backspace only, so '+', '-' and spaces cannot be typed into the
            // telephone box.
            e.Handled = true;
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
            }
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 判断文本框中的检查信息是否有更改，有：加入修改队列；无：加入新增队列
        /// </summary>
        /// <returns>true：修改；false： 未修改</returns>
        private bool CheckExamInfoModified()
        {
            // Covers the exam-related controls; name, sex, birthday and race are left to
            // CheckPatientInfoModified. There is no early return, so every comparison runs.
            bool flag = false;

            //查看修改的是不是患者信息，若修改了则将已审核的变为未审核
            if (controlInitialState.age != txtAge.Text ||
                controlInitialState.requestDept != comboBox_requestDept.Text)
            {
                flag = true;
            }

            // A null SelectedValue counts as unchanged only when the snapshot holds string.Empty;
            // a null snapshot value with nothing selected still sets the flag. The same rule
            // applies to each coded combo below.
            if (cboAge.SelectedValue != null)
            {
                if (controlInitialState.ageUnit != cboAge.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.ageUnit != string.Empty)
                {
                    flag = true;
                }
            }

            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                if (controlInitialState.patientSource != comboBox_patientComeFrom.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.patientSource != string.Empty)
                {
                    flag = true;
                }
            }

            // Pressure is compared as the two boxes joined with no separator, e.g. 120 and 80
            // against a snapshot of "12080".
            if (controlInitialState.visitID != txtOutpatientID.Text ||
                controlInitialState.bedNO != txtBedNO.Text ||
                controlInitialState.ClinDiag != cboClinicalDiagnose.Text ||
                controlInitialState.systolic != txtSystolic.Text + txtDiastolic.Text )
            {
                flag = true;
            }

            if (this.comboBox_pressure.SelectedValue != null)
            {
                if (controlInitialState.pressureUnit != this.comboBox_pressure.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.pressureUnit != string.Empty)
                {
                    flag = true;
                }
            }

            if (controlInitialState.height != txtHeight.Text ||
                controlInitialState.weight != txtWeight.Text ||
                controlInitialState.wardNO != comboBox_wardNO.Text ||
                controlInitialState.examPurpose != comboBox_examPurpose.Text ||
                controlInitialState.requestDoctor != comboBox_requestDoctor.Text)
            {
                flag = true;
            }
            if (comboBox_height.SelectedValue != null)
            {
                if (controlInitialState.heightUnit != comboBox_height.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.heightUnit != string.Empty)
                {
                    flag = true;
                }
            }
            if (comboBox_weight.SelectedValue != null)
            {
                if (controlInitialState.weightUnit != comboBox_weight.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.weightUnit != string.Empty)
                {
                    flag = true;
                }
            }
            if ((controlInitialState.history != cboHistory.Text) ||
                (controlInitialState.drug != comboBox_drug.Text) ||
                (controlInitialState.telephone != txtTelephone.Text) ||
                (controlInitialState.custom_1 != txtCustom1.Text) ||
                (controlInitialState.custom_2 != txtCustom2.Text))
            {
                flag = true;
            }

            if (controlInitialState.DoctorAdvice != textBox_DOCTORADVICE.Text ||
                controlInitialState.rate != textBoxRateFee.Text ||
                controlInitialState.requestID != textBoxRequestID.Text)
            {
                flag = true;
            }

            if (cbo_PRIORITY.SelectedValue != null)
            {
                if (controlInitialState.Priority != cbo_PRIORITY.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.Priority != string.Empty)
                {
                    flag = true;
                }
            }
            if (comboBox_machine.SelectedValue != null)
            {
                if (controlInitialState.device != comboBox_machine.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.device != string.Empty)
                {
                    flag = true;
                }
            }


            // Either kind of change resets the stored exam status through UpdateExamInfoStatus
            // with the patient ID and false. The || stops at a true flag, so
            // CheckPatientInfoModified, and with it its change to the last-name panel's
            // visibility, runs only when no exam field changed. Only flag is returned, so a change
            // limited to patient fields still returns false.
            if (flag || this.CheckPatientInfoModified())
            {
                //将检查的状态修改为未审核
                IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam().UpdateExamInfoStatus(txtPatientID.Text, false);
            }

            return flag;
        }

        /// <summary>
        /// 判断文本框中的信息是否有更改，有：加入修改队列；无：加入新增队列
        /// </summary>
        /// <returns>true：修改；false： 未修改</returns>
        private bool CheckModified()
        {
            // Checks every field against controlInitialState in one pass; each difference sets
            // flag, and nothing returns early.
            bool flag = false;

            Setting.FormPatientInfoSetting frmPatSetting = new Setting.FormPatientInfoSetting();

            // Besides comparing, this shows or hides the last-name panel to follow the name-split
            // setting. With splitting on, the last and given names are trimmed and joined with no
            // separator, e.g. "Li" and "Ming" give "LiMing", and that is what the snapshot's name
            // is compared with.
            if (frmPatSetting.Name)
            {
                tableLayoutPanel_LastName.Visible = true;
                if (controlInitialState.name != textBoxRegex_LastName.Text.Trim() + txtName.Text.Trim())
                {
                    flag = true;

                }
            }
            else
            {
                tableLayoutPanel_LastName.Visible = false;
                if (controlInitialState.name != txtName.Text)
                {
                    flag = true;
                }
            }
            if (controlInitialState.sex != cbosex.Text)
            {
                flag = true;
            }
            // Birthday differences include the time part of the picker's value.
            if (controlInitialState.birthday != dtpBirth.Value)
            {
                flag = true;
            }
            if (controlInitialState.age != txtAge.Text)
            {
                flag = true;
            }
            if (cboAge.SelectedValue != null)
            {
                if (controlInitialState.ageUnit != cboAge.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.ageUnit != string.Empty)
                {
                    flag = true;
                }
            }

            if (controlInitialState.requestDept != comboBox_requestDept.Text)
            {
                flag = true;
            }
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                if (controlInitialState.patientSource != comboBox_patientComeFrom.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.patientSource != string.Empty)
                {
                    flag = true;
                }
            }

            if (controlInitialState.visitID != txtOutpatientID.Text)
            {
                flag = true;
            }
            if (controlInitialState.bedNO != txtBedNO.Text)
            {
                flag = true;
            }
            if (controlInitialState.ClinDiag != cboClinicalDiagnose.Text)
            {
                flag = true;
            }
            // Same joined-pressure comparison as in CheckExamInfoModified, e.g. "12080" for 120
            // over 80.
            if (controlInitialState.systolic != txtSystolic.Text + txtDiastolic.Text)
            {
                flag = true;
            }

            if (this.comboBox_pressure.SelectedValue != null)
            {
                if (controlInitialState.pressureUnit != this.comboBox_pressure.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.pressureUnit != string.Empty)
                {
                    flag = true;
                }

            }

            if (controlInitialState.height != txtHeight.Text)
            {
                flag = true;
            }
            if (comboBox_height.SelectedValue != null)
            {
                if (controlInitialState.heightUnit != comboBox_height.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.heightUnit != string.Empty)
                {
                    flag = true;
                }

            }
            if (controlInitialState.weight != txtWeight.Text)
            {
                flag = true;
            }

            if (comboBox_weight.SelectedValue != null)
            {
                if (controlInitialState.weightUnit != comboBox_weight.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.weightUnit != string.Empty)
                {
                    flag = true;
                }

            }
            // Race is compared by selected code, with the same null-means-empty rule as the other
            // coded combos.
            if (comboBox_race.SelectedValue != null)
            {
                if (controlInitialState.race != comboBox_race.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.race != string.Empty)
                {
                    flag = true;
                }

            }
            if (controlInitialState.wardNO != comboBox_wardNO.Text)
            {
                flag = true;
            }
            if (controlInitialState.examPurpose != comboBox_examPurpose.Text)
            {
                flag = true;
            }
            if (controlInitialState.requestDoctor != comboBox_requestDoctor.Text)
            {
                flag = true;
            }
            if ((controlInitialState.history != cboHistory.Text) ||
                (controlInitialState.drug != comboBox_drug.Text) ||
                (controlInitialState.telephone != txtTelephone.Text) ||
                (controlInitialState.address != txtAddress.Text) ||
                (controlInitialState.custom_1 != txtCustom1.Text) ||
                (controlInitialState.custom_2 != txtCustom2.Text))
            {
                flag = true;
            }
            if (controlInitialState.DoctorAdvice != textBox_DOCTORADVICE.Text)
            {
                flag = true;
            }

            if (cbo_PRIORITY.SelectedValue != null)
            {
                if (controlInitialState.Priority != cbo_PRIORITY.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.Priority != string.Empty)
                {
                    flag = true;
                }
            }

            if (controlInitialState.rate != textBoxRateFee.Text)
            {
                flag = true;
            }

            if (controlInitialState.requestID != textBoxRequestID.Text)
            {
                flag = true;
            }

            if (comboBox_machine.SelectedValue != null)
            {
                if (controlInitialState.device != comboBox_machine.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.device != string.Empty)
                {
                    flag = true;
                }

            }

            return flag;
        }

        /// <summary>
        /// Builds the PatientInformation to save from the controls. When modifying, it starts from
        /// the loaded patientInfomation, so fields not set here keep their loaded values; otherwise
        /// it starts from a new record. It returns null only when the fee text does not convert to
        /// a decimal. Other conversion failures are logged and leave that field as it was.
        /// </summary>
        private PatientInformation EvaluateFromViewer()
        {
            PatientInformation info = new PatientInformation();
            if (isModify && (patientInfomation != null))
            {
                info = patientInfomation;
            }
            // The chosen exam type, as LoadPatientInfo reads it back; a record being modified
            // keeps its own.
            if (!isModify && SelectedExamItem() != null)
            {
                // Exam class "2" goes with the exercise ECG radio and "1" with every other
                // selected type; the item code is the one SelectedExamItem reports.
                info.ExamClass = radioButtonExerciseECG.Checked ? "2" : "1";
                info.ExamItem = SelectedExamItem();
            }

            #region 起搏器
            if (this.chkPacemaker.Checked)
            {
                info.Pacemake = "1";
            }
            else
            {
                info.Pacemake = "0";
            }
            #endregion

            //病人编号
            info.PatientID = txtPatientID.Text;

            #region 病人姓名
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();
            if (formPatientInfoSetting.Name)//开启了姓名拆分
            {
                // With splitting on, the parts are trimmed and joined with '^'. "Smith" and "John"
                // give "Smith^John", only "John" gives "^John", only "Smith" gives "Smith", and
                // neither gives "". With splitting off, txtName.Text is stored untrimmed.
                if (!string.IsNullOrEmpty(textBoxRegex_LastName.Text.Trim()) && !string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    info.PatientName = textBoxRegex_LastName.Text.Trim() + "^" + txtName.Text.Trim();
                }
                else if (string.IsNullOrEmpty(textBoxRegex_LastName.Text.Trim()) && !string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    info.PatientName = "^" + txtName.Text.Trim();
                }
                else if (!string.IsNullOrEmpty(textBoxRegex_LastName.Text.Trim()) && string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    info.PatientName = textBoxRegex_LastName.Text.Trim();
                }
                else
                {
                    info.PatientName = "";
                }
            }
            else//未开启姓名拆分
            {
                info.PatientName = txtName.Text;
            }
            #endregion
            info.SickbedNo = txtBedNO.Text;//床位号
            info.DoctorAdvice = textBox_DOCTORADVICE.Text;//医嘱注释
            // Priority is assigned only when a code is selected, so a modified record otherwise
            // keeps its loaded priority.
            if (cbo_PRIORITY.SelectedValue != null)
            {
                info.Priority = cbo_PRIORITY.SelectedValue.ToString();//优先级
            }
            //如果程序跟传入参数有紧急病例，则将优先级强制置为Stat
            if (info.SeverityCode == "POSTIVECRITICAL")
            {
                info.Priority = "E";
            }
            // An empty fee saves 0, and "12.5" saves 12.5. Text that Convert.ToDecimal rejects,
            // such as "12x", is logged and makes the whole method return null, so callers have to
            // handle a null result.
            string strFee = textBoxRateFee.Text.Trim();
            if (!string.IsNullOrEmpty(strFee))
            {
                try
                {
                    info.FEE = Convert.ToDecimal(strFee);
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                    return null;
                }
            }
            else
            {
                info.FEE = 0;
            }
            info.AppointID = textBoxRequestID.Text;

            //病人来源
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                info.PatientSource = comboBox_patientComeFrom.SelectedValue.ToString();
            }

            info.ConsultationPurpose = txtcheckmsg.Text;

            //门诊号/住院号
            info.VisitID = txtOutpatientID.Text;
            //临床诊断
            info.ClinDiag = this.cboClinicalDiagnose.Text.ToString();

            //年龄
            if (!string.IsNullOrEmpty(txtAge.Text.Trim()))
            {
                try
                {
                    // A non-integer age such as "1.5", which the permissive age pattern lets
                    // through, fails here. The error is logged, and Age keeps its previous value,
                    // the loaded one or a fresh record's default.
                    info.Age = Convert.ToInt32(txtAge.Text.Trim());
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else
            {
                info.Age = null;
            }
            // AgeUnit is set only with a selected unit; otherwise the record keeps its earlier
            // unit.
            if (cboAge.SelectedValue != null)
            {
                info.AgeUnit = cboAge.SelectedValue.ToString();
            }

            //申请科室
            if (comboBox_requestDept.Text.Trim() != "")
            {
                info.RequestDeptName = comboBox_requestDept.Text.Trim();
                // The department code is looked up by the name shown or typed, so a free-typed
                // name gets whatever code GetReqDeptCodeByName finds for it.
                info.RequestDeptCode = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptCodeByName(info.RequestDeptName); ;
            }
            else
            {
                info.RequestDeptCode = null;
                info.RequestDeptName = null;
            }

            //生日
            DateTime birthday = dtpBirth.Value;
            // The birth date is taken from the picker unconditionally, even when the age was typed
            // with the picker hidden.
            info.BirthDate = dtpBirth.Value;

            //性别
            if (cbosex.SelectedValue != null)
            {
                info.PatientSex = cbosex.SelectedValue.ToString();
            }

            //血压
            if (!string.IsNullOrEmpty(txtSystolic.Text.Trim()))
            {
                try
                {
                    // The unit comes from label_pressureUnit with an exact, case-sensitive match.
                    // mmHg text is kept as typed, and kPa text is multiplied by 1000, e.g. "16.5"
                    // is stored as "16500". Any other label stores the text as typed. If a kPa
                    // value does not convert, the error is logged and SystolicPressure is not set.
                    if (label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        info.SystolicPressure = txtSystolic.Text.Trim();
                    }
                    else if (label_pressureUnit.Text.Trim() == "kPa")
                    {
                        info.SystolicPressure = Convert.ToString(Convert.ToDouble(txtSystolic.Text.Trim()) * 1000);
                    }
                    else
                    {
                        info.SystolicPressure = txtSystolic.Text.Trim();
                    }
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else if (isModify)
            {
                // Only a modified record gets an empty box written as null, clearing the loaded
                // value; a new record leaves the property untouched.
                info.SystolicPressure = null;
            }

            if (!string.IsNullOrEmpty(txtDiastolic.Text.Trim()))
            {
                try
                {
                    // Diastolic follows the same unit rules as systolic, e.g. 10.5 kPa is stored
                    // as "10500".
                    if (label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        info.DiastolicPressure = txtDiastolic.Text.Trim();
                    }
                    else if (label_pressureUnit.Text.Trim() == "kPa")
                    {
                        info.DiastolicPressure = Convert.ToString(Convert.ToDouble(txtDiastolic.Text.Trim()) * 1000);
                    }
                    else
                    {
                        info.DiastolicPressure = txtDiastolic.Text.Trim();
                    }
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else if (isModify)
            {
                info.DiastolicPressure = null;
            }

            if (comboBox_pressure.SelectedValue != null)
            {
                info.PressureUnit = comboBox_pressure.SelectedValue.ToString();
            }

            //身高
            if (txtHeight.Text != null)
            {
                try
                {
                    // Height and weight are stored as trimmed text without conversion; their units
                    // go separately into BodyHeightUnit and BodyWeightUnit when a unit is
                    // selected.
                    info.BodyHeight = txtHeight.Text.Trim();
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else
            {
                info.BodyHeight = null;
            }
            if (comboBox_height.SelectedValue != null)
            {
                info.BodyHeightUnit = comboBox_height.SelectedValue.ToString();
            }

            //体重
            if (txtWeight.Text != null)
            {
                try
                {
                    info.BodyWeight = txtWeight.Text.Trim();
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else
            {
                info.BodyWeight = null;
            }
            if (comboBox_weight.SelectedValue != null)
            {
                info.BodyWeightUnit = comboBox_weight.SelectedValue.ToString();
            }

            if (comboBox_race.SelectedValue != null)
            {
                info.Race = comboBox_race.SelectedValue.ToString();
            }

            // An empty ward box stores null rather than an empty string.
            if (!string.IsNullOrEmpty(comboBox_wardNO.Text))
            {
                info.WardNo = comboBox_wardNO.Text.ToString();
            }
            else
            {
                info.WardNo = null;
            }

            info.ExamReason = comboBox_examPurpose.Text;

            //申请医师
            AcUserManagement systemUser = AcUserManagement.GetInstance();

            //病史
            info.DiseaseHistory = this.cboHistory.Text.ToString();

            info.DrugUsage = this.comboBox_drug.Text;
            //电话
            info.PhoneNumber = txtTelephone.Text;

            //住址
            info.MailingAddress = txtAddress.Text;

            //备用1
            info.Custom1 = txtCustom1.Text;

            //备用2
            info.Custom2 = txtCustom2.Text;

            // A selected list row gives its key as the technician ID. Free-typed text without a
            // selection gets an ID generated from the typed name, but only when LoginMode is not
            // "1" and the database is not Network. Otherwise Technician and TechnicianName keep
            // their earlier values.
            if (cboTechnician.SelectedValue != null)
            {
                info.Technician = cboTechnician.SelectedValue.ToString();
                info.TechnicianName = this.cboTechnician.Text.Trim();
            }
            else if ((dbType.LoginMode != "1") && (dbType.AccessDbType != "Network"))
            {
                info.Technician = Data.PatientInformation.GenerateUserID(this.cboTechnician.Text.Trim());
                info.TechnicianName = this.cboTechnician.Text.Trim();
            }

            if (cboDiagPhysician.SelectedValue != null)
            {
                // Same rule as for the technician: key of the selected row, otherwise a generated
                // ID under the same login and database conditions.
                info.Diagnostician = cboDiagPhysician.SelectedValue.ToString();
                info.DiagnosticianName = this.cboDiagPhysician.Text.Trim();
            }
            else if ((dbType.LoginMode != "1") && (dbType.AccessDbType != "Network"))
            {
                info.Diagnostician = Data.PatientInformation.GenerateUserID(this.cboDiagPhysician.Text.Trim());
                info.DiagnosticianName = this.cboDiagPhysician.Text.Trim();
            }

            //执行科室
            if (this.comboBox_examDept.SelectedValue != null)
            {
                // The department code is set only with a selection, while the displayed name is
                // copied unconditionally.
                info.PerformedDept = this.comboBox_examDept.SelectedValue.ToString();
            }
            info.PerformedDeptName = this.comboBox_examDept.Text;

            //检查状态设置
            info.SeverityCode = comboBox_severity.SelectedValue == null ? null : comboBox_severity.SelectedValue.ToString();

            // Request doctor entries are shown after CommonFunc.ChangeOtherName in InitInterface;
            // RevertOtherName is applied to the text before it is saved.
            info.RequestPhysician = Common.RevertOtherName(this.comboBox_requestDoctor.Text.Trim());

            //设备
            if (comboBox_machine.SelectedValue != null)
            {
                info.DeviceID = comboBox_machine.SelectedValue.ToString();
            }

            return info;
        }

        /// <summary>
        /// Resets the form for a new entry and binds its lists. It generates a patient ID unless in
        /// merge or manual mode, clears the text inputs and enables the input panels. It then binds
        /// the coded lists with localized display names, restores default units and selects the
        /// user's own department when the user has rights to it. Free-text lists get their stored
        /// entries plus a trailing edit caption, and the fee of the current exam type is loaded.
        /// </summary>
        private void InitInterface()
        {
            AcRgExam acExam = AcRgExam.GetAcRgExam();
            dtpBirth.CustomFormat = systemSettingUI.DateFormat;
            if (Common.ShowPatientInfoType.MergePatienInfo != ShowNewPatienInfo)          //病人编号
            {
                txtPatientID.Clear();
                // "Manual" leaves the ID box empty, "Accumulative" joins BuildIDPrefix and
                // BuildIDPostfix, and any other setting takes Common.NewPatientID("", 0). In merge
                // mode the box is left alone, so a lookup in progress keeps its typed text.
                if (systemSettingUI.BuildIDType != "Manual")
                {
                    if (systemSettingUI.BuildIDType == "Accumulative")
                    {
                        txtPatientID.Text = systemSettingUI.BuildIDPrefix + systemSettingUI.BuildIDPostfix;
                    }
                    else//"Randomness"
                    {
                        txtPatientID.Text = Common.NewPatientID("", 0);
                    }
                }
            }

            //病人姓名
            txtName.Clear();

            textBoxRegex_LastName.Clear();

            txtHeight.Clear();

            txtWeight.Clear();

            txtDiastolic.Clear();

            txtSystolic.Clear();


            //门诊号/住院号
            txtOutpatientID.Clear();

            //病床号
            txtBedNO.Clear();

            //检查目的
            comboBox_examPurpose.Text = "";

            //药物支持
            comboBox_drug.Text = "";

            //电话
            txtTelephone.Clear();

            //住址
            txtAddress.Clear();

            //控制各种输入框
            tbLpnlAge.Enabled = true;
            tbLpnlBirthday.Enabled = true;
            tbLpnlClinSymp.Enabled = true;
            tbLpnlCustom1.Enabled = true;
            tbLpnlCustom2.Enabled = true;
            tbLpnlDiseaseHistory.Enabled = true;
            tbLpnlExamReason.Enabled = true;
            tbLpnlHeight.Enabled = true;
            tbLpnlMailingAddress.Enabled = true;
            tbLpnlMedicineHistory.Enabled = true;
            tbLpnlName.Enabled = true;
            tbLpnlPatientSource.Enabled = true;
            tbLpnlPhoneNumber.Enabled = true;
            tbLpnlPressure.Enabled = true;
            tbLpnlPtientID.Enabled = true;
            tbLpnlRace.Enabled = true;
            tbLpnlReqDept.Enabled = true;
            tbLpnlReqPhysician.Enabled = true;
            tbLpnlSex.Enabled = true;
            tbLpnlSickBedNo.Enabled = true;
            tbLpnlVisitID.Enabled = true;
            tbLpnlWardNo.Enabled = true;
            tbLpnlWeight.Enabled = true;

            //姓名长度控制
            string strName = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            // The name tooltip allows 0 to 60 characters here; ReloadControlStringForLanguage uses
            // 0 to 30 per part when names are split.
            string characterRange = string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");

            this.txtName.TooltipMessage = strName + ":" + characterRange;

            //病人来源
            DataTable dtPatientSource = acExam.GetPatientSourceListTable();
            if (dtPatientSource != null)
            {
                // Each row's display name is replaced from its code before binding, so the list
                // shows localized text while SelectedValue stays the code.
                for (int i = 0; i < dtPatientSource.Rows.Count; i++)
                {
                    dtPatientSource.Rows[i]["patient_source_name"] = Common.GetPatientSourceName(dtPatientSource.Rows[i]["patient_source_code"].ToString());
                }
            }
            comboBox_patientComeFrom.DataSource = dtPatientSource;
            comboBox_patientComeFrom.DisplayMember = dtPatientSource.Columns["patient_source_name"].ColumnName;
            comboBox_patientComeFrom.ValueMember = dtPatientSource.Columns["patient_source_code"].ColumnName;

            //年龄
            AcSystemSetting systemSetting = AcSystemSetting.GetInstance();
            DataTable dtAgeUnit = systemSetting.GetAgeUnitTable();
            if (dtAgeUnit != null)
            {
                for (int i = 0; i < dtAgeUnit.Rows.Count; i++)
                {
                    dtAgeUnit.Rows[i]["age_unit_name"] = Common.GetAgeUnitName(dtAgeUnit.Rows[i]["unit_code"].ToString());
                }
            }
            cboAge.DataSource = dtAgeUnit;
            cboAge.DisplayMember = dtAgeUnit.Columns["age_unit_name"].ColumnName;
            cboAge.ValueMember = dtAgeUnit.Columns["unit_code"].ColumnName;
            // The default age unit is selected by code after binding, and the age box is cleared
            // afterwards.
            cboAge.SelectedValue = systemSetting.GetDefaultAgeUnit();
            txtAge.Clear();

            //种族
            DataTable dtRacenType = acExam.GetRaceListTable();
            if (dtRacenType != null)
            {
                for (int i = 0; i < dtRacenType.Rows.Count; i++)
                {
                    dtRacenType.Rows[i]["race_name"] = Common.GetRaceName(dtRacenType.Rows[i]["race_flag"].ToString());
                }
            }
            comboBox_race.DataSource = dtRacenType;
            comboBox_race.DisplayMember = dtRacenType.Columns["race_name"].ColumnName;
            comboBox_race.ValueMember = dtRacenType.Columns["race_flag"].ColumnName;

            //身高
            DataTable dt = systemSetting.GetHeightUnitTable();
            comboBox_height.DataSource = dt;
            comboBox_height.DisplayMember = dt.Columns["body_height_unit_name"].ColumnName;
            comboBox_height.ValueMember = dt.Columns["unit_code"].ColumnName;
            // The default-unit table supplies the code to select; when it is empty, the combo
            // keeps the selection that binding gave it.
            dt = systemSetting.GetDefaultHeightUnitTable();
            if (dt.Rows.Count > 0)
            {
                comboBox_height.SelectedValue = dt.Rows[0]["unit_code"].ToString();
            }

            //体重
            DataTable tableWeightUnitCode = systemSetting.GetWeightUnitTable();
            comboBox_weight.DataSource = tableWeightUnitCode;
            comboBox_weight.DisplayMember = tableWeightUnitCode.Columns["body_weight_unit_name"].ColumnName;
            comboBox_weight.ValueMember = tableWeightUnitCode.Columns["unit_code"].ColumnName;

            tableWeightUnitCode = systemSetting.GetDefaultWeightUnitTable();
            if (tableWeightUnitCode.Rows.Count > 0)
            {
                comboBox_weight.SelectedValue = tableWeightUnitCode.Rows[0]["unit_code"].ToString();
            }

            //血压
            DataTable dtUnitCode = systemSetting.GetPressureUnitTable();
            comboBox_pressure.DataSource = dtUnitCode;
            comboBox_pressure.DisplayMember = dtUnitCode.Columns["pressure_unit_name"].ColumnName;
            comboBox_pressure.ValueMember = dtUnitCode.Columns["unit_code"].ColumnName;
            dtUnitCode = systemSetting.GetDefaultPressureUnitTable();
            if (dtUnitCode.Rows.Count > 0)
            {
                comboBox_pressure.SelectedValue = dtUnitCode.Rows[0]["unit_code"].ToString();
            }

            // Requires the current user to have a row in GetUserData; that user_dept is
            // preselected below only if it is among the departments the user has rights to.
            string userDep = systemSetting.GetUserData(IXSANIXDataCenter.Default.User).Rows[0]["user_dept"].ToString();

            // Clearing DataSource first and setting DisplayMember and ValueMember before assigning
            // the new table lets the list bind once with the right columns.
            comboBox_examDept.DataSource = null;
            DataTable departmentTable = AcRgExam.GetAcRgExam().GetRightOfDept(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User);
            if (departmentTable != null)
            {
                for (int i = 0; i < departmentTable.Rows.Count; i++)
                {
                    departmentTable.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(departmentTable.Rows[i]["dept_code"].ToString());
                }
            }
            comboBox_examDept.DisplayMember = "dept_name";
            comboBox_examDept.ValueMember = "dept_code";
            comboBox_examDept.DataSource = departmentTable;
            // Single quotes are doubled for the DataTable.Select filter, e.g. A'B becomes 'A''B',
            // so the code is matched literally inside the quoted expression.
            if (departmentTable.Select("dept_code='" + userDep.Replace("'", "''") + "'").Length > 0)
            {
                comboBox_examDept.SelectedValue = userDep;
            }

            //病区号
            Info info = new Info();
            // Items are cleared before refilling, so repeated calls, such as those from
            // txtPatientID_TextChanged in merge mode, do not duplicate entries.
            this.comboBox_wardNO.Items.Clear();
            ArrayList arrWardNO = info.GetWardNO();
            foreach (string strWardNO in arrWardNO)
            {
                this.comboBox_wardNO.Items.Add(strWardNO);
            }
            string strEdit = MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");
            //申请科室
            try
            {
                DataTable dtReqDept = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptTable();
                if (dbType.AccessDbType == "Local")
                {
                    // The edit row is added only in Local mode, with value "ComboBoxEdit" for
                    // comboBox_requestDept_SelectedIndexChanged to recognize. Other modes switch
                    // to DropDownList, so no free text can be typed.
                    dtReqDept.Rows.Add(new object[] { -1, "ComboBoxEdit", strEdit });
                }
                else
                {
                    comboBox_requestDept.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                // The handler is detached while rebinding, because assigning DataSource and
                // SelectedIndex raises SelectedIndexChanged, and it is reattached afterwards. The
                // empty catch swallows any failure in this block.
                this.comboBox_requestDept.SelectedIndexChanged -= new EventHandler(this.comboBox_requestDept_SelectedIndexChanged);
                this.comboBox_requestDept.DataSource = null;
                this.comboBox_requestDept.DataSource = dtReqDept;
                this.comboBox_requestDept.DisplayMember = "dept_name";
                this.comboBox_requestDept.ValueMember = "dept_code";
                this.comboBox_requestDept.SelectedIndex = -1;
                this.comboBox_requestDept.SelectedIndexChanged += new EventHandler(this.comboBox_requestDept_SelectedIndexChanged);
            }
            catch { }

            //申请医师
            this.comboBox_requestDoctor.Items.Clear();
            string strReqName = "";
            ArrayList arrRequestDoc = info.GetRequestDoc();
            foreach (string strRequestDoc in arrRequestDoc)
            {
                // Names are shown after CommonFunc.ChangeOtherName; EvaluateFromViewer applies
                // Common.RevertOtherName when saving.
                strReqName = CommonFunc.ChangeOtherName(strRequestDoc);
                this.comboBox_requestDoctor.Items.Add(strReqName);
            }

            //临床诊断
            this.cboClinicalDiagnose.Items.Clear();
            ArrayList arrClinicalDiag = info.GetClinicalDiagnose();
            foreach (string strClinicalDiag in arrClinicalDiag)
            {
                this.cboClinicalDiagnose.Items.Add(strClinicalDiag);
            }

            //检查目的
            this.comboBox_examPurpose.Items.Clear();
            ArrayList arrExamPurpose = info.GetExamPurpose();
            foreach (string strExamPurpose in arrExamPurpose)
            {
                this.comboBox_examPurpose.Items.Add(strExamPurpose);
            }
            //药物使用
            this.comboBox_drug.Items.Clear();
            ArrayList arrDrug = info.GetDrug();
            foreach (string strDrug in arrDrug)
            {
                this.comboBox_drug.Items.Add(strDrug);
            }

            // 备用A和备用B
            this.txtCustom1.Items.Clear();
            ArrayList arrCustom1 = info.GetCustom1();
            foreach (string strCustom1 in arrCustom1)
            {
                this.txtCustom1.Items.Add(strCustom1);
            }
            // The edit caption goes last, after the remembered custom values, for the
            // trailing-item test in txtCustom1_SelectedValueChanged.
            this.txtCustom1.Items.Add(strEdit);

            this.txtCustom2.Items.Clear();
            ArrayList arrCustom2 = info.GetCustom2();
            foreach (string strCustom2 in arrCustom2)
            {
                this.txtCustom2.Items.Add(strCustom2);
            }
            this.txtCustom2.Items.Add(strEdit);

            //医嘱优先级
            DataTable dtPriority = AcRgExam.GetAcRgExam().GetEXAM_PRIORITY_DICT();
            if (dtPriority != null)
            {
                for (int i = 0; i < dtPriority.Rows.Count; i++)
                {
                    dtPriority.Rows[i]["priority_name"] = Common.GetPriorityName(dtPriority.Rows[i]["priority_code"].ToString());
                }
            }
            cbo_PRIORITY.DataSource = dtPriority;
            cbo_PRIORITY.DisplayMember = "priority_name";
            cbo_PRIORITY.ValueMember = "priority_code";

            //费用
            LoadExamItemFee();
            // The currency label takes the first row of GetCurrencyUnitTable(true); with no rows,
            // the localized yuan caption is used.
            DataTable dtCurrencyUnit = acExam.GetCurrencyUnitTable(true);
            if (dtCurrencyUnit != null && dtCurrencyUnit.Rows.Count > 0)
            {
                lblRateFeeUnit.Text = Common.GetCurrencyUnitName(dtCurrencyUnit.Rows[0]["unit_code"].ToString());
            }
            else
            {
                lblRateFeeUnit.Text = MultiLanguageSet.GetString("rmb_rmb", "元");
            }

            //病史
            this.cboHistory.Items.Clear();
            ArrayList arrHistory = info.GetHistory();
            foreach (string strHistory in arrHistory)
            {
                this.cboHistory.Items.Add(strHistory);
            }

            // The edit caption is appended after the stored entries of each free-text list. This
            // is what makes SelectedIndex == Items.Count - 1 in their handlers mean the edit
            // entry.
            this.comboBox_requestDoctor.Items.Add(strEdit);
            this.comboBox_wardNO.Items.Add(strEdit);
            this.cboHistory.Items.Add(strEdit);
            this.cboClinicalDiagnose.Items.Add(strEdit);
            this.comboBox_examPurpose.Items.Add(strEdit);
            this.comboBox_drug.Items.Add(strEdit);
            //检查状态
            if (isModify)
            {
                // The severity list is shown and bound only for a modified record; for a new one
                // its panel, label and combo are all hidden.
                tbLpnlSeverity.Visible = true;
                DataTable dtSeverity = AcUcSearch.GetacUcSearchInstance().GetSeverityTable();
                if (dtSeverity != null)
                {
                    for (int i = 0; i < dtSeverity.Rows.Count; i++)
                    {
                        dtSeverity.Rows[i]["severity_name"] = Common.GetSeverityName(dtSeverity.Rows[i]["severity_code"].ToString());
                    }
                }
                comboBox_severity.DataSource = dtSeverity;
                comboBox_severity.DisplayMember = "severity_name";
                comboBox_severity.ValueMember = "severity_code";
            }
            else
            {
                tbLpnlSeverity.Visible = false;
                label_severity.Visible = false;
                comboBox_severity.Visible = false;
            }

            // Focus starts in the patient ID box.
            txtPatientID.Focus();
        }

        /// <summary>
        /// 显示检查项目费用
        /// </summary>
        private void LoadExamItemFee()
        {
            IXSANIX.Core.AccessData.AcRgExam acRgExam = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam();
            // With no exam type selected, the failure is logged, but GetExamItem is still called
            // with the null code. The fee box changes only when a row comes back, taking
            // exam_item_fee from the first row.
            string examItemIDs = SelectedExamItem();

            if (string.IsNullOrEmpty(examItemIDs))
            {
                Error.ErrorProcessing.WriteErrorLog("Read PcecgXml ExamItem failed!");
            }
            System.Data.DataTable examList = acRgExam.GetExamItem(examItemIDs);
            if (examList != null && examList.Rows.Count > 0)
            {
                string fee = examList.Rows[0]["exam_item_fee"].ToString();
                this.textBoxRateFee.Text = fee;
            }
        }

        /// <summary>
        /// The exam item code of the chosen exam type, or null when none is chosen.
        /// </summary>
        private string SelectedExamItem()
        {
            // Checks the radios in a fixed order, and the first checked one wins:
            // radioButtonExerciseECG "6", rdoHRV "4", rdoVECGandSAECG "5", raoDrugStudy "10",
            // rdoRestingECG "1".
            if (radioButtonExerciseECG.Checked)
            {
                return "6";
            }
            if (rdoHRV.Checked)
            {
                return "4";
            }
            if (rdoVECGandSAECG.Checked)
            {
                return "5";
            }
            if (raoDrugStudy.Checked)
            {
                return "10";
            }
            return rdoRestingECG.Checked ? "1" : null;
        }

        /// <summary>
        /// 初始化各控件的内容
        /// </summary>
        private void LoadLastOperation()
        {
            // Setting.Custom holds values remembered from the previous registration. Each is
            // applied only when present, and failures to apply are swallowed, so one bad value
            // does not stop the rest.
            Setting.Custom csCustom = new Setting.Custom();

            //病人来源，默认操作上一次的参考值
            try
            {
                if (csCustom.RegisterPatientSource != "")
                {
                    comboBox_patientComeFrom.SelectedValue = csCustom.RegisterPatientSource;
                }
            }
            catch
            { }

            //检查科室，默认操作上一次的参考值
            try
            {
                if (csCustom.RegisterExamDept != "")
                {
                    comboBox_examDept.SelectedValue = csCustom.RegisterExamDept;
                    // Assigning a code that is not in the list leaves SelectedIndex at -1, in
                    // which case the first department is picked instead.
                    if (comboBox_examDept.SelectedIndex == -1)
                    {
                        if (comboBox_examDept.Items.Count > 0)
                        {
                            // 如果 comboBox_examDept.SelectedIndex==-1 说明没有找到，默认选取第一个。
                            comboBox_examDept.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch
            { }

            //种族默认选中第一个
            comboBox_race.SelectedIndex = 0;

            //病人性别，默认操作上一次的参考值
            if (csCustom.RegisterSex != null)
            {
                // Sex is restored by code through SelectedValue whenever a remembered value
                // exists.
                cbosex.SelectedValue = csCustom.RegisterSex;
            }

            //诊断医师，默认操作上一次的参考值
            try
            {
                if (!string.IsNullOrEmpty(csCustom.DiagPhysician))
                {
                    // Physician and technician are restored through Text, that is by displayed
                    // name rather than by key.
                    cboDiagPhysician.Text = csCustom.DiagPhysician;
                }
            }
            catch
            { }

            //检查医师，默认操作上一次的参考值
            try
            {
                if (!string.IsNullOrEmpty(csCustom.Technician))
                {
                    cboTechnician.Text = csCustom.Technician;
                }
            }
            catch
            { }

            //通过病人ID可以搜索到病人,自定义项的值不随病人信息一起显示。
            Setting.FormPatientInfoSetting frmPatSetting = new Setting.FormPatientInfoSetting();
            // Custom fields are restored only for a new record, and each only when its memory
            // setting is on.
            if (!isModify)
            {
                //自定义i内容，默认操作上一次的参考值
                if (frmPatSetting.Custom1Memery)
                {
                    txtCustom1.Text = csCustom.Custom1;
                }
                if (frmPatSetting.Custom2Memery)
                {
                    txtCustom2.Text = csCustom.Custom2;
                }
            }
        }

        /// <summary>
        /// 重加载多语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            try
            {
                //窗体标题文本
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                //控件标题
                label_patientID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
                // All captions are read through MultiLanguageSet with a Chinese default text
                // beside each key.
                label_name.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Chinese_Name", "姓名");
                Setting.FormPatientInfoSetting frmPatSetting = new Setting.FormPatientInfoSetting();

                // With name splitting on, the name caption is shortened to the given-name caption
                // only when the localized text is exactly the Chinese default, so other languages
                // keep their caption.
                if (frmPatSetting.Name)
                {
                    if ("姓名".Equals(label_name.Text.Trim()))
                        label_name.Text = "名";
                }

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

                this.btnOK.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
                this.btnCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");


                // Tooltips pair each caption with its allowed length, e.g. the patient ID with 1
                // to 30 letters or digits and the request ID with 1 to 64. The name allows 0 to 30
                // characters per part when split and 0 to 60 otherwise.
                txtPatientID.TooltipMessage = label_patientID.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "1", "30");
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
                // The fee tooltip carries no caption prefix, unlike the others.
                this.textBoxRateFee.TooltipMessage =
                    MultiLanguageLibrary.MultiLanguageSet.GetString("textBoxRateFee", "费用最大允许输入XXXX.XX的数字");
            
                this.txtHeight.TooltipMessage = this.label_height.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
                this.txtWeight.TooltipMessage = this.label_weight.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
                this.ixsanixGroupBox1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BasicInfo", "基本信息");
                this.ixsanixGroupBox2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("othermsg", "其他信息");
                this.label4.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckcheckmsg", "检查描述");

            }
            catch (Exception ex)
            { Error.ErrorProcessing.ProcessError(ex.Message, ex); }
        }

        /// <summary>
        /// Applies font to every control below control, depth first. Controls whose type name is
        /// exactly Panel, TableLayoutPanel or FlowLayoutPanel are skipped themselves, but their
        /// children are still visited. Because the test compares full type names, classes derived
        /// from those panels do receive the font.
        /// </summary>
        private void SetControlFont(Control control, System.Drawing.Font font)
        {
            foreach (Control c in control.Controls)
            {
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
            // Each flow panel is made 2 pixels taller than the combo it holds, e.g. a 21-pixel
            // combo gives a 23-pixel panel; the heights follow the combos' current sizes,
            // including any font already applied.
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

        /// <summary>
        /// 判断文本框中的病人信息是否有更改，有：加入修改队列；无：加入新增队列
        /// </summary>
        /// <returns>true：修改；false： 未修改</returns>
        private bool CheckPatientInfoModified()
        {
            // Covers name, sex, birthday and race, with the same name-split handling and last-name
            // panel visibility change as CheckModified. Sex is compared by displayed text
            // (cbosex.Text), race by selected code.
            bool flag = false;

            Setting.FormPatientInfoSetting frmPatSetting = new Setting.FormPatientInfoSetting();

            if (frmPatSetting.Name)
            {
                tableLayoutPanel_LastName.Visible = true;
                if (controlInitialState.name !=
                    this.textBoxRegex_LastName.Text.Trim() +
                    this.txtName.Text.Trim())
                {
                    flag = true;

                }
            }
            else
            {
                tableLayoutPanel_LastName.Visible = false;
                if (controlInitialState.name != txtName.Text)
                {
                    flag = true;
                }
            }

            if (controlInitialState.sex != cbosex.Text ||
                controlInitialState.birthday != dtpBirth.Value)
            {
                flag = true;
            }

            if (comboBox_race.SelectedValue != null)
            {
                if (controlInitialState.race != comboBox_race.SelectedValue.ToString())
                {
                    flag = true;
                }
            }
            else
            {
                if (controlInitialState.race != string.Empty)
                {
                    flag = true;
                }
            }

            return flag;
        }

        /// <summary>
        /// Opens the field-visibility settings of the new-patient screen, then lays the fields
        /// out again from the saved choice, with redrawing off meanwhile (as RegisterDialog's
        /// buttonSetting_Click does for the registration screen).
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            FormPatientInfoSetting setting = new FormPatientInfoSetting(true);
            setting.ShowDialog();

            // WM_SETREDRAW 0 stops painting while the three layout methods rebuild the fields.
            // After it is set back to 1, Refresh repaints the form, since re-enabling redraw does
            // not repaint it by itself.
            SendMessage(this.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            LoadPatientinfo_base();
            LoadOtherControl();
            LoadOtherControl1();
            SendMessage(this.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            this.Refresh();
        }

        private void raoDrugStudy_CheckedChanged(object sender, EventArgs e)
        {
            // Same fee refresh as rdoHRV_CheckedChanged, for the raoDrugStudy radio.
            LoadExamItemFee();
        }
}
}
