/*
 * Tracks and checks edits on the patient merge-or-modify form, filters typed input, keeps
 * validation error bookkeeping, restores remembered defaults and sets localized captions.
 * CheckModified compares the editable controls against the snapshot held in controlInitialState.
 * CheckPatientInfoModified and CheckExamInfoModified split that same comparison into patient
 * fields and exam fields, and the exam check also updates the exam status in the data layer when
 * either part differs. Event handlers react to patient ID typing, exam department changes and
 * validation errors, refilling dependent lists or the shared collections textboxErrors and
 * textboxErrorsList. LoadLastOperation restores remembered selections, and
 * ReloadControlStringForLanguage sets captions and tooltips.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatientMergeOrModify : Form
    {
        /// <summary>
        /// 判断文本框中的信息是否有更改，有：加入修改队列；无：加入新增队列
        /// </summary>
        /// <returns>true：修改；false： 未修改</returns>
        private bool CheckModified()
        {
            // flag starts false and is only ever set to true. Every comparison below still runs
            // after a difference is found, so the result is true when any one field differs from
            // controlInitialState and false only when all of them match.
            bool flag = false;

            // A new settings object is read on each call. Its Name switch selects split last-name
            // and given-name entry, and this method also shows or hides the last-name panel to
            // match, so calling it changes the layout as a side effect.
            Setting.FormPatientInfoSetting frmPatSetting = new Setting.FormPatientInfoSetting();

            if (frmPatSetting.Name)
            {
                tableLayoutPanel_LastName.Visible = true;
                // With split entry the stored name is compared with the trimmed last name followed
                // by the trimmed given name, with no separator: last name "Wang" and given name "
                // Li " give "WangLi".
                if (controlInitialState.name != textBoxRegex_LastName.Text.Trim() + txtName.Text.Trim())
                {
                    flag = true;

                }
            }
            else
            {
                tableLayoutPanel_LastName.Visible = false;
                // Without split entry the given-name text is compared as typed and is not trimmed,
                // so an added trailing space counts as a change.
                if (controlInitialState.name != txtName.Text)
                {
                    flag = true;
                }
            }
            if (controlInitialState.sex != cbosex.Text)
            {
                flag = true;
            }
            // The birthday is compared as DateTime values, so any time-of-day part the picker
            // holds takes part in the comparison.
            if (controlInitialState.birthday != dtpBirth.Value)
            {
                flag = true;
            }
            if (controlInitialState.age != txtAge.Text)
            {
                flag = true;
            }
            // Coded combo boxes are compared by SelectedValue turned into a string. When nothing
            // is selected, the snapshot must be the empty string to count as unchanged, and any
            // non-empty snapshot then counts as a change. The same pattern is repeated for patient
            // source, pressure, height, weight, race, priority and device.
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

            // Free-text combos such as the request department are compared by Text, not
            // SelectedValue, so typed entries that are not in the list are detected too.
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
            // Systolic and diastolic are joined into one string before the comparison, matching
            // how the snapshot field systolic is held: systolic "120" and diastolic "80" compare
            // as "12080".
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
            // History, drug, telephone, address and both custom fields share one condition, and a
            // difference in any of them sets the flag.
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

            // The fee is compared as text, so "12.5" and "12.50" count as different values.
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
        /// Acts only in merge mode; in other modes typing in the ID box does nothing here. Every
        /// text change queries the patient by the current ID, so the form reloads as soon as the
        /// typed characters form a known ID.
        /// </summary>
        private void txtPatientID_TextChanged(object sender, EventArgs e)
        {
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                Common patCom = new Common();
                Data.PatientInformation patInfo = patCom.GetPatientInfoByPatientID(txtPatientID.Text, true);

                if (patInfo != null)
                {
                    // A match fills the form from the stored patient and locks the last-name
                    // panel, so the existing name parts cannot be edited here.
                    LoadPatientInfo(patInfo);
                    tableLayoutPanel_LastName.Enabled = false;
                }
                else
                {
                    // With no match the form is reset and the remembered defaults are applied
                    // again, and the last-name panel is unlocked for a new name.
                    InitInterface();
                    LoadLastOperation();
                    tableLayoutPanel_LastName.Enabled = true;
                }

                // Age entry is enabled only when the birthday panel is hidden, so after an ID
                // change the two ways of giving an age are not both editable.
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

        /// <summary>
        /// Rebuilds the device list for the selected exam department and, in local database mode,
        /// the technician and diagnosing physician lists for that department. Any exception is
        /// written to the error log and swallowed, so a failure partway can leave the device list
        /// refreshed while the physician lists keep their old contents.
        /// </summary>
        private void comboBox_examDept_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_examDept.SelectedValue != null)
                {
                    // The device table is queried by the department's SelectedValue and bound with
                    // device_name shown and device_id as the value, which is the value
                    // CheckModified compares with the device snapshot.
                    System.Data.DataTable dTab = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam().GetECGDevicesListTable(comboBox_examDept.SelectedValue.ToString());
                    comboBox_machine.DataSource = dTab;
                    comboBox_machine.DisplayMember = "device_name";
                    comboBox_machine.ValueMember = "device_id";
                    // With at least one device the first one is preselected. With none, both the
                    // selection and the text are cleared, so no device from the previous
                    // department stays on screen.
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
                    // The localized caption for the extra edit entry is fetched once and reused
                    // for both physician lists.
                    string allInPinYin = MultiLanguageLibrary.MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");
                    string deptID = comboBox_examDept.SelectedValue.ToString();
                    IXSANIX.Core.AccessData.AcUserManagement acUserMana = AccessData.AcUserManagement.GetInstance();

                    // The physician lists are rebuilt only when AccessDbType is "Local"; otherwise
                    // they keep whatever data source they already had.
                    if (dbType.AccessDbType == "Local")
                    {
                        //技师备选菜单
                        System.Data.DataTable dTabTechician = acUserMana.GetExamRoleUserName(deptID, "");
                        dTabTechician = Common.ChangOtherNameInDataTable(dTabTechician);

                        // A blank row is inserted at index 0, so the list offers an empty choice
                        // at the top before the optional edit row is appended at the end.
                        dTabTechician.Rows.InsertAt(dTabTechician.NewRow(), 0);
                        if (dbType.LoginMode == "0")
                        {
                            // When LoginMode is "0", an extra row is appended whose first two
                            // columns receive "ComboBoxEdit" and the localized caption. With any
                            // other mode the list holds only the blank row and the users.
                            dTabTechician.Rows.Add("ComboBoxEdit", allInPinYin);
                        }
                        cboTechnician.DataSource = dTabTechician;
                        // Display and value members are looked up through the Columns indexer, so
                        // the query result must contain user_name and user_id columns. Without
                        // them this throws and control falls into the catch.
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
        /// Keeps textboxErrors and textboxErrorsList in step with the validity of one control. The
        /// control's Tag must hold a boxed int, which serves as its key. Controls with a null Tag
        /// are ignored, and a Tag that is not an int throws on the cast.
        /// </summary>
        private void TextBoxInvalidError(object sender, Controls.TextInvalidEventArgs e)
        {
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
                int tab = (int)textbox.Tag;
                // A valid control has its key removed from both collections. An invalid one stores
                // its current tooltip text under the key, and any existing list entry is removed
                // before the add, so the key is not listed twice.
                if (textbox.IsTextValid())
                {
                    textboxErrors.Remove(tab);
                    textboxErrorsList.Remove(tab);
                }
                else
                {
                    if (textboxErrorsList.Contains(tab))
                    {
                        textboxErrorsList.Remove(tab);
                    }
                    textboxErrors[tab] = textbox.TooltipMessage;
                    textboxErrorsList.Add(tab);
                }
                // Sorting after each change keeps the list in ascending key order. For example,
                // errors on key 7 and then key 3 leave the list as 3, 7, whichever failed first.
                textboxErrorsList.Sort();
            }
        }

        /// <summary>
        /// 初始化各控件的内容
        /// </summary>
        private void LoadLastOperation()
        {
            // Remembered values come from a new Custom settings object on each call.
            Setting.Custom csCustom = new Setting.Custom();

            //病人来源，默认操作上一次的参考值
            try
            {
                // Each remembered value is applied inside its own empty catch. A value the combo
                // box rejects is dropped silently, and the remaining defaults are still applied.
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
                // Only a non-empty remembered department is applied; with an empty setting the
                // current department selection is left as it is.
                if (csCustom.RegisterExamDept != "")
                {
                    comboBox_examDept.SelectedValue = csCustom.RegisterExamDept;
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
                // Sex and race are set outside any try, so a failure here, unlike the other
                // defaults, propagates to the caller. Sex is applied whenever the setting is
                // non-null, even when it is empty.
                cbosex.SelectedValue = csCustom.RegisterSex;
            }

            //诊断医师，默认操作上一次的参考值
            try
            {
                // The physicians are restored by display text rather than by user ID.
                if (!string.IsNullOrEmpty(csCustom.DiagPhysician))
                {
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
            // Custom fields are filled only for new entries, so in modify mode they keep the
            // values loaded for the patient. Each one is restored only when its matching memory
            // switch is on.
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
        /// Accepts only the digits 0 to 9 and backspace (char 8). Every other key is marked handled
        /// and never reaches the box.
        /// </summary>
        private void txtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        /// Limits typed patient IDs to ASCII letters, digits and backspace. Non-ASCII letters,
        /// spaces and punctuation are suppressed.
        /// </summary>
        private void txtPatientID_KeyPress(object sender, KeyPressEventArgs e)
        {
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

        /// <summary>
        /// 判断文本框中的病人信息是否有更改，有：加入修改队列；无：加入新增队列
        /// </summary>
        /// <returns>true：修改；false： 未修改</returns>
        private bool CheckPatientInfoModified()
        {
            // Covers only the patient-level fields: name, sex, birthday and race. Like
            // CheckModified, it shows or hides the last-name panel according to the Name setting
            // each time it runs.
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

            // Sex and birthday share one condition, and either difference sets the flag.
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
        /// 判断文本框中的检查信息是否有更改，有：加入修改队列；无：加入新增队列
        /// </summary>
        /// <returns>true：修改；false： 未修改</returns>
        private bool CheckExamInfoModified()
        {
            // Covers the exam-level fields. Address is not among them, although CheckModified
            // includes it. The return value reflects exam fields only, even though the status
            // update below also runs when only patient fields changed.
            bool flag = false;

            //查看修改的是不是患者信息，若修改了则将已审核的变为未审核
            if (controlInitialState.age != txtAge.Text ||
                controlInitialState.requestDept != comboBox_requestDept.Text)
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

            // Height, weight, ward, exam purpose and requesting doctor are compared by their text
            // in one condition, and their unit combos are checked separately below.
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


            // Because of short-circuit evaluation, CheckPatientInfoModified runs only when no exam
            // field changed, so its panel-visibility side effect is skipped when flag is already
            // true. The status update is keyed by the text in the patient ID box and runs before
            // the method returns.
            if (flag || this.CheckPatientInfoModified())
            {
                //将检查的状态修改为未审核
                IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam().UpdateExamInfoStatus(txtPatientID.Text, false);
            }

            return flag;
        }

        /// <summary>
        /// Applies font recursively down the control tree. Controls whose exact runtime type is
        /// Panel, TableLayoutPanel or FlowLayoutPanel keep their own font, but their children are
        /// still visited. The check compares full type-name strings, so a subclass of one of these
        /// types does not match and receives the font.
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
        /// 重加载多语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Any exception goes to ProcessError. Captions set before the failing statement keep
            // their new text, and the later ones stay unchanged.
            try
            {
                //窗体标题文本
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                //控件标题
                label_patientID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
                label_name.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Chinese_Name", "姓名");
                Setting.FormPatientInfoSetting frmPatSetting = new Setting.FormPatientInfoSetting();

                // With split name entry, the name caption is replaced only when the looked-up text
                // equals the literal compared here; any other returned caption is left as it is.
                if (frmPatSetting.Name)
                {
                    if ("姓名".Equals(label_name.Text.Trim()))
                        label_name.Text = "名";
                }

                // The last-name caption is set in both modes, even though its panel is shown only
                // with split entry.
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


                // Each tooltip is the control's current caption, a colon and a range message with
                // two bounds filled in. A caption of "Height" with bounds 0 and 999 gives
                // "Height:" followed by the formatted range text. The tooltips rely on the
                // captions, which is why they are built after all captions are set.
                txtPatientID.TooltipMessage = label_patientID.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "1", "30");
                // Split name entry allows up to 30 characters for each part; single entry allows
                // up to 60 for the whole name.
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
                // The fee tooltip is a single looked-up message with no caption prefix and no
                // range formatting.
                this.textBoxRateFee.TooltipMessage =
                    MultiLanguageLibrary.MultiLanguageSet.GetString("textBoxRateFee", "费用最大允许输入XXXX.XX的数字");
            
                this.txtHeight.TooltipMessage = this.label_height.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
                this.txtWeight.TooltipMessage = this.label_weight.Text + ":" +
                    string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "999");
                // The group box and description captions come last, inside the same try, so an
                // earlier failure also leaves these unchanged.
                this.ixsanixGroupBox1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BasicInfo", "基本信息");
                this.ixsanixGroupBox2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("othermsg", "其他信息");
                this.label4.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckcheckmsg", "检查描述");

            }
            catch (Exception ex)
            { Error.ErrorProcessing.ProcessError(ex.Message, ex); }
        }


        /// <summary>
        /// 显示检查项目费用
        /// </summary>
        private void LoadExamItemFee()
        {
            // Shows the fee of the current patient's exam items in the fee box.
            IXSANIX.Core.AccessData.AcRgExam acRgExam = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam();
            // The null-conditional operator yields null when patientInfomation is null, and the
            // check below treats that the same as an empty item list.
            string examItemIDs = patientInfomation?.ExamItem;

            // A null or empty item list is only logged. Execution continues, and GetExamItem is
            // still called with that value.
            if (string.IsNullOrEmpty(examItemIDs))
            {
                Error.ErrorProcessing.WriteErrorLog("Read PcecgXml ExamItem failed!");
            }
            System.Data.DataTable examList = acRgExam.GetExamItem(examItemIDs);
            // Only the exam_item_fee of the first returned row is shown. With a null table or no
            // rows, the fee box keeps its current text.
            if (examList != null && examList.Rows.Count > 0)
            {
                string fee = examList.Rows[0]["exam_item_fee"].ToString();
                this.textBoxRateFee.Text = fee;
            }
        }
    }
}
