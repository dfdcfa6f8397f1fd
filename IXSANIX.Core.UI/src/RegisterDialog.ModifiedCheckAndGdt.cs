/*
 * Handles the register form's change detection, in-place editing of combo-box lists, exam item and
 * fee lookup, and import of patient data from exchange files and barcode scans. CheckModified
 * compares the current fields against the controlInitialState snapshot taken when the form was
 * filled. Imported files are turned into XML by GDTReadAndWrite, parsed by getXML and copied into
 * the controls by DealGDT through getXMLItem, after which the file is deleted. Read001 repeats
 * this for each numbered file, registering each patient with RegistData and clearing the patient
 * fields before the next one. Several handlers check bLoading so that filling the form from code
 * does not open editors or apply defaults.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using MultiLanguageLibrary;
using IXSANIX.Core.ElectronicSignature;


namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Register Dialog.
    /// </summary>
    public partial class RegisterDialog : Form
    {
        #region 方法

        #region 私有方法

        /// <summary>
        /// 检查登记窗体内容是否修改
        /// </summary>
        private bool CheckModified()
        {
            // Every field is compared and none returns early, so the result is true if any one
            // differs from the snapshot in controlInitialState.
            bool bChange = false;

            //就诊类别
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                // Combo boxes bound to a data source are compared by SelectedValue, not by
                // displayed text; with no selection the snapshot must be the empty string to count
                // as unchanged.
                if (controlInitialState.patientSource != comboBox_patientComeFrom.SelectedValue.ToString())
                    bChange = true;
            }
            else
            {
                if (controlInitialState.patientSource != string.Empty)
                    bChange = true;
            }

            //门诊号
            if (controlInitialState.visitID != textBox_outpatientID.Text)
            {
                bChange = true;
            }

            //预约号
            if (controlInitialState.appointID != textBox_requestID.Text)
            {
                bChange = true;
            }

            // The patient info setting is read here because its Name flag decides whether the name
            // is held in two boxes or one.
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting patientInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            //姓名
            if (patientInfoSetting.Name)
            {
                // In split-name mode the snapshot holds last name and first name trimmed and
                // joined with no separator, e.g. "Li" + "Ming" gives "LiMing", so it is compared
                // the same way.
                if (controlInitialState.name != txtLastName.Text.Trim() + txtFirstName.Text.Trim())
                {
                    bChange = true;
                }
            }
            else
            {
                // In single-name mode the raw text is compared untrimmed, so an added trailing
                // space counts as a change.
                if (controlInitialState.name != textBox_name.Text)
                {
                    bChange = true;
                }
            }

            //性别
            if (controlInitialState.sex != cbosex.Text)
            {
                bChange = true;
            }

            //检查科室
            if (comboBox_examDept.SelectedValue != null)
            {
                if (controlInitialState.examDept != comboBox_examDept.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.examDept != string.Empty)
            {
                bChange = true;
            }

            //检查类型
            if (comboBox_examType.SelectedValue != null)
            {
                if (controlInitialState.examType != comboBox_examType.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.examType != string.Empty)
            {
                bChange = true;
            }

            //年龄
            if (controlInitialState.age != textBox_age.Text)
            {
                bChange = true;
            }
            // Age, height, weight and blood pressure each have a value box and a unit combo; both
            // halves are compared, so changing only the unit also marks the form as modified.
            if (comboBox_age.SelectedValue != null)
            {
                if (controlInitialState.ageUnit != comboBox_age.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.ageUnit != string.Empty)
            {
                bChange = true;
            }

            //民族
            if (comboBox_race.SelectedValue != null)
            {
                if (controlInitialState.race != comboBox_race.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.race != string.Empty)
            {
                bChange = true;
            }

            //身高
            if (controlInitialState.height != textBox_height.Text)
            {
                bChange = true;
            }
            if (comboBox_height.SelectedValue != null)
            {
                if (controlInitialState.heightUnit != comboBox_height.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.heightUnit != string.Empty)
            {
                bChange = true;
            }

            //体重
            if (controlInitialState.weight != textBox_weight.Text)
            {
                bChange = true;
            }
            if (comboBox_weight.SelectedValue != null)
            {
                if (controlInitialState.weightUnit != comboBox_weight.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.weightUnit != string.Empty)
            {
                bChange = true;
            }

            //血压
            if (controlInitialState.diastolic != textBox_diastolic.Text)
            {
                bChange = true;
            }
            if (controlInitialState.systolic != textBox_systolic.Text)
            {
                bChange = true;
            }
            if (comboBox_pressure.SelectedValue != null)
            {
                if (controlInitialState.pressureUnit != comboBox_pressure.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.pressureUnit != string.Empty)
            {
                bChange = true;
            }

            //检查项目名称
            if (comboBox_examItem.SelectedValue != null)
            {
                if (controlInitialState.examItem != comboBox_examItem.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.examItem != string.Empty)
            {
                bChange = true;
            }

            //机器名称
            if (comboBox_machine.SelectedValue != null)
            {
                if (controlInitialState.device != comboBox_machine.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.device != string.Empty)
            {
                bChange = true;
            }

            //病区
            if (controlInitialState.wardNO != comboBox_wardNO.Text)
            {
                bChange = true;
            }

            //床位号
            if (controlInitialState.bedNO != textBox_bedNO.Text)
            {
                bChange = true;
            }

            //联系地址
            if (controlInitialState.address != textBox_address.Text)
            {
                bChange = true;
            }

            //检查目的
            if (controlInitialState.CONSULTATION_PURPOSE != txtcheckmsg.Text)
            {
                bChange = true;
            }

            //联系电话
            if (controlInitialState.telephone != textBox_telephone.Text)
            {
                bChange = true;
            }

            //工作单位
            if (controlInitialState.company != textBox_company.Text)
            {
                bChange = true;
            }

            //申请科室
            if (controlInitialState.requestDept != comboBox_requestDept.Text)
            {
                bChange = true;
            }

            //申请医生
            if (controlInitialState.requestDoctor != comboBox_requestDoctor.Text)
            {
                bChange = true;
            }

            //检查目的
            if (controlInitialState.examPurpose != comboBox_examPurpose.Text)
            {
                bChange = true;
            }

            //定制控件
            if (controlInitialState.Custom1 != txtCustom1.Text)
            {
                bChange = true;
            }
            if (controlInitialState.Custom2 != txtCustom2.Text)
            {
                bChange = true;
            }

            //检查医师
            if (controlInitialState.Diagnostician != cboDiagPhysician.Text)
            {
                bChange = true;
            }

            //执行医师
            if (controlInitialState.PerformedPhysician != cboTechnician.Text)
            {
                bChange = true;
            }

            //药物
            if (controlInitialState.drug != comboBox_drug.Text)
            {
                bChange = true;
            }

            //自觉症状
            if (controlInitialState.feel != txtCustom1.Text)
            {
                bChange = true;
            }

            //病史
            if (controlInitialState.history != cboHistory.Text)
            {
                bChange = true;
            }

            //备注
            if (controlInitialState.memo != txtCustom2.Text)
            {
                bChange = true;
            }

            //生日
            if (controlInitialState.birthday != dateTimePicker_birth.Value)
            {
                bChange = true;
            }

            //临床诊断
            if (controlInitialState.ClinDiag != cboClinicalDiagnose.Text)
            {
                bChange = true;
            }

            // 急诊标志
            if (cboPRIORITY.SelectedValue != null)
            {
                if (controlInitialState.Priority != cboPRIORITY.SelectedValue.ToString())
                    bChange = true;
            }
            else if (controlInitialState.Priority != string.Empty)
            {
                bChange = true;
            }

            //医嘱
            if (controlInitialState.DoctorAdvice != textBox_DOCTORADVICE.Text)
            {
                bChange = true;
            }

            // True means at least one field differs from the state captured when the form was
            // loaded.
            return bChange;
        }

        private void buttonSetting_Click(object sender, System.EventArgs e)
        {
            // Opens the patient info settings dialog, then rebuilds the form layout from the new
            // settings.
            Rectangle r = this.ClientRectangle;

            FormPatientInfoSetting setting = new FormPatientInfoSetting(false);
            // ShowDialog blocks until the settings dialog closes, so LoadPatientInfoSetting below
            // sees the saved settings.
            setting.ShowDialog();

            //禁止窗体重绘
            SendMessage(this.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            // WM_SETREDRAW with 0 stops the form from painting while LoadPatientInfoSetting moves
            // and shows or hides controls, so the user does not see each step.
            LoadPatientInfoSetting();

            // Re-enabling redraw with WM_SETREDRAW does not repaint by itself, hence the explicit
            // Refresh calls on this form and on the main form.
            SendMessage(this.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            this.Refresh();
            UcSearch.MainForm.Refresh();
        }

        private void comboBox_requestDept_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The item whose value is "ComboBoxEdit" acts as an entry that opens the list editor;
            // Visible and bLoading stop the editor from opening while the form is being filled
            // from code.
            if (this.Visible && comboBox_requestDept.SelectedValue != null &&
                comboBox_requestDept.SelectedValue.ToString() == "ComboBoxEdit" && !bLoading)
            {
                // Clearing the selection first keeps the editor entry from staying selected and
                // being saved as a department.
                comboBox_requestDept.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.comboBox_requestDept,
                    this.comboBox_requestDept.MaxLength);
                form.ShowDialog();

                // After the list has been edited, InvokingEvent is called on UcStatisticReqDept
                // and UcStatisticAllRateTotal.
                UcStatisticReqDept.InvokingEvent();
                UcStatisticAllRateTotal.InvokingEvent();
            }
        }

        //申请医师
        private void comboBox_requestDoctor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Here the last list item is the entry that opens the editor; clearing the selection
            // raises this event again with index -1, which does not match while the list has
            // items, so only one editor opens.
            if (comboBox_requestDoctor.SelectedIndex == comboBox_requestDoctor.Items.Count - 1)
            {
                comboBox_requestDoctor.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.comboBox_requestDoctor,
                    this.comboBox_requestDoctor.MaxLength);
                form.ShowDialog();
            }
        }

        private void comboBox_wardNO_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBox_wardNO.SelectedIndex == comboBox_wardNO.Items.Count - 1)
            {
                comboBox_wardNO.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.comboBox_wardNO, this.comboBox_wardNO.MaxLength);
                form.ShowDialog();
            }
        }

        private void comboBox_examType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Rebuilds the exam item list for the chosen exam type and shows the fee and
                // currency of the selected item.
                IXSANIXDataCenter objDataCenter = IXSANIXDataCenter.Default;

                // Detaching the data source first clears the old item list before the new table is
                // bound.
                this.comboBox_examItem.DataSource = null;
                // With no exam type selected the code stays empty and is still passed to the
                // query.
                string strExamType = "";
                if (comboBox_examType.SelectedValue != null)
                {
                    strExamType = comboBox_examType.SelectedValue.ToString().Trim();
                }

                DataTable dt = AcRgExam.GetAcRgExam().GetExamItemListTableByExam_Class_Code(strExamType.Trim());
                if (dt != null)
                {
                    // Each row's display name is replaced by the result of Common.GetExamItemName
                    // for its code before binding, so the combo shows those names.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["exam_item_name"] = Common.GetExamItemName(dt.Rows[i]["exam_item_code"].ToString());
                    }
                }
                this.comboBox_examItem.DataSource = dt;
                this.comboBox_examItem.DisplayMember = dt.Columns["exam_item_name"].ColumnName;
                this.comboBox_examItem.ValueMember = dt.Columns["exam_item_code"].ColumnName;

                //默认选择静态心电图检查项目
                if (!this.bLoading && comboBox_examType.SelectedValue.ToString() == "1")//静态心电图
                {
                    this.comboBox_examItem.SelectedValue = "1";
                }

                if (dt.Rows.Count > 0)
                {
                    string ExamItemSelectCode = "";
                    // Looks up the fee of the selected item in the new table; if several rows
                    // share the code the last one wins, and if none matches the fee box is set to
                    // empty.
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["exam_item_code"].ToString() == this.comboBox_examItem.SelectedValue.ToString())
                        {
                            ExamItemSelectCode = dr["exam_item_fee"].ToString();
                        }
                    }
                    textBox_Rate.Text = ExamItemSelectCode;
                    // The currency code is read from column index 6 of the first row only, and
                    // picks the localized unit label; a code other than the four listed leaves the
                    // label as it was.
                    if (dt.Rows[0][6].ToString().Trim() == "RMB")
                    {
                        label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rmb_rmb", "元");
                    }
                    if (dt.Rows[0][6].ToString().Trim() == "USD")
                    {
                        label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("usb_usb", "美元");
                    }
                    if (dt.Rows[0][6].ToString().Trim() == "HKD")
                    {
                        label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("hkd_hkd", "港元");
                    }
                    if (dt.Rows[0][6].ToString().Trim() == "EUR")
                    {
                        label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("eur_eur", "欧元");
                    }
                }

            }

            catch (Exception ex)
            {
                // Any failure while rebuilding the list is written to the error log and not shown
                // to the user.
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void comboBox_examItem_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Each change of exam item refreshes the fee box and currency label.
            LoadExamItemFee();
        }

        private void LoadExamItemFee()
        {
            // Shows the fee and currency of the selected exam item, falling back to item code "1"
            // when nothing is selected and the form is not loading.
            AcRgExam data = AcRgExam.GetAcRgExam();
            string strExamItemCode = this.comboBox_examItem.SelectedValue == null ? "" : this.comboBox_examItem.SelectedValue.ToString();
            // With no selection outside loading, the full item list is searched for code "1"; its
            // display name is put into the combo and that trimmed text becomes the value passed to
            // GetExamItem.
            if (!bLoading && string.IsNullOrEmpty(strExamItemCode))
            {
                foreach (DataRow row in data.GetExamItemListTable().Rows)
                {
                    if (row["exam_item_code"].ToString() == "1")
                    {
                        comboBox_examItem.Text = Common.GetExamItemName(row["exam_item_code"].ToString());
                        strExamItemCode = comboBox_examItem.Text.Trim();
                        break;
                    }
                }
            }
            // GetExamItem returns the item's rows; when it returns null or no rows, the fee box
            // and unit label are left unchanged.
            DataTable dt = data.GetExamItem(strExamItemCode);
            if (dt != null && dt.Rows.Count > 0)
            {
                string examItemFee = dt.Rows[0]["exam_item_fee"].ToString();
                textBox_Rate.Text = examItemFee;
                // Each recognized currency code sets its label and returns, so the final line runs
                // only for an unrecognized code and then shows the RMB label, e.g. a code of "JPY"
                // shows the RMB unit.
                if (dt.Rows[0][6].ToString().Trim() == "RMB")
                {
                    label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rmb_rmb", "元");
                    return;
                }
                if (dt.Rows[0][6].ToString().Trim() == "USD")
                {
                    label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("usb_usb", "美元");
                    return;
                }
                if (dt.Rows[0][6].ToString().Trim() == "HKD")
                {
                    label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("hkd_hkd", "港元");
                    return;
                }
                if (dt.Rows[0][6].ToString().Trim() == "EUR")
                {
                    label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("eur_eur", "欧元");
                    return;
                }
                label_feeUnit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rmb_rmb", "元");
            }
        }

        private void cboHistory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strName = cboHistory.Text;
            // Selecting the last entry of the history list opens the list editor instead of
            // keeping the selection.
            if (cboHistory.SelectedIndex == cboHistory.Items.Count - 1)
            {
                cboHistory.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.cboHistory, this.cboHistory.MaxLength);
                form.ShowDialog();
            }
        }

        private void textBox_patientID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Every key is rejected by default and only ASCII letters A to Z, a to z, digits 0 to
            // 9 and backspace (code 8) are let through, e.g. '-' or a space is dropped.
            e.Handled = true;
            if (
                (e.KeyChar >= 65 && e.KeyChar <= 90) ||
                (e.KeyChar >= 97 && e.KeyChar <= 122) ||
                (e.KeyChar >= 48 && e.KeyChar <= 57)
                )
            {
                e.Handled = false;
            }
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            // Any key press, accepted or not, resets isPatientIDExist, so an earlier patient ID
            // lookup no longer counts.
            isPatientIDExist = false;
        }

        //临床诊断
        private void cboClinicalDiagnose_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selecting the last entry of the clinical diagnosis list opens the list editor in
            // place of a diagnosis.
            if (cboClinicalDiagnose.SelectedIndex == cboClinicalDiagnose.Items.Count - 1)
            {
                cboClinicalDiagnose.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.cboClinicalDiagnose, this.cboClinicalDiagnose.MaxLength);
                form.ShowDialog();
            }
        }

        private void txtCustom1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The two custom fields use the same last-item rule: the final list entry opens the
            // editor.
            if (txtCustom1.SelectedIndex == txtCustom1.Items.Count - 1)
            {
                txtCustom1.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.txtCustom1, this.txtCustom1.MaxLength);
                form.ShowDialog();
            }
        }

        private void txtCustom2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (txtCustom2.SelectedIndex == txtCustom2.Items.Count - 1)
            {
                txtCustom2.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.txtCustom2, this.txtCustom2.MaxLength);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Imports every numbered exchange file in the configured folder, registering one patient
        /// per file.
        /// </summary>
        private void Read001()
        {
            try
            {
                string[] file001 = get001FilePath();//001文件数组
                // The configured code type "ANSI" means the system default encoding; any other
                // value is passed to Encoding.GetEncoding, and an unknown name throws into the
                // catch below.
                System.Text.Encoding encode = System.Text.Encoding.Default;
                if (systemSetting.ReadGDTCodeType != "ANSI")
                {
                    encode = System.Text.Encoding.GetEncoding(systemSetting.ReadGDTCodeType);
                }

                // The try surrounds the whole loop, so an exception on one file stops the
                // remaining files for this call.
                foreach (string strFilePath in file001)
                {
                    //返回的是GDT中xml数据类型数据 
                    string strXML = GDTReadAndWrite.ReadInfoFromGDTFile(strFilePath, encode);

                    if (strXML != "")
                    {
                        // getXML logs rather than shows its error when batchRegister is set, so a
                        // bad file does not stop the batch on a dialog.
                        XmlDocument xml = getXML(strXML);
                        if (xml != null)
                        {
                            // DealGDT fills the form and deletes the file; RegistData then saves
                            // this patient, and the patient fields are cleared before the next
                            // file is read.
                            DealGDT(strFilePath, xml);
                            this.RegistData(null);
                            //清空批量登记无用信息
                            ClearBatchRegisterInfo();
                        }
                        else
                        {
                            //处理失败的001，删除
                            ErrorProcessing.WriteErrorLog("Read 001 file error,call getXML() function return:null");
                            // A file that could not be parsed is deleted so it is not read again
                            // on the next import.
                            if (File.Exists(strFilePath))
                            {
                                File.Delete(strFilePath);
                            }
                        }
                    }
                    else
                    {
                        ErrorProcessing.WriteErrorLog("Read 001 file error,GDTReadAndWrite.ReadInfoFromGDTFile function return:" + strXML);
                        // An empty read result is also treated as a failure and the file is
                        // removed.
                        if (File.Exists(strFilePath))
                        {
                            File.Delete(strFilePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the single exchange file for the current patient into the form without registering
        /// it.
        /// </summary>
        private void readGDT()
        {
            //读取GDT文件
            if (gdt.StartGDT && gdt.postfix == ".gdt")
            {
                try
                {
                    //初始化GDT文件，读取GDT文件
                    string strFilePath = getGDTFilePath();
                    // An empty path means the file is missing; getGDTFilePath has already told the
                    // user.
                    if (strFilePath == "")
                    {
                        return;
                    }
                    System.Text.Encoding encode = System.Text.Encoding.Default;
                    if (systemSetting.ReadGDTCodeType != "ANSI")
                    {
                        encode = System.Text.Encoding.GetEncoding(systemSetting.ReadGDTCodeType);
                    }
                    string strXML = GDTReadAndWrite.ReadInfoFromGDTFile(strFilePath, encode);//返回的是GDT中xml数据类型数据  

                    // A null result means the text was not well-formed XML; getXML has already
                    // reported it and the form is left unchanged.
                    XmlDocument xml = getXML(strXML);

                    if (xml != null)
                    {
                        DealGDT(strFilePath, xml);
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Copies patient and exam fields from the parsed XML into the form, then deletes the
        /// source file.
        /// </summary>
        private void DealGDT(string strFilePath, XmlDocument xml)
        {
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting setting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            //病人
            textBox_patientID.Text = getXMLItem(xml, "PatientID");
            string strValue = getXMLItem(xml, "FirstName");
            string strLast = getXMLItem(xml, "Name");
            // In split-name mode FirstName and Name go to their own boxes; otherwise they are
            // joined as Name, a space, FirstName, e.g. "Smith" and "Anna" give "Smith Anna", or
            // just "Smith" when FirstName is empty.
            if (setting.Name)
            {
                txtFirstName.Text = strValue;
                txtLastName.Text = strLast;
            }
            else
            {
                textBox_name.Text = strLast;
                if (!string.IsNullOrEmpty(strValue))
                {
                    this.textBox_name.Text = strLast + Convert.ToChar(32) + strValue;
                }
            }
            strValue = getXMLItem(xml, "BirthDate");
            if (strValue != "")
            {
                // The birth date must be eight characters in day-month-year order, e.g. "05031980"
                // becomes 5 March 1980; other lengths or invalid dates leave the picker unchanged.
                if (strValue.Length == 8)
                {
                    DateTime dtValue;
                    if (DateTime.TryParseExact(strValue, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out dtValue))
                    {
                        dateTimePicker_birth.Value = dtValue;
                    }
                }
            }
            strValue = getXMLItem(xml, "Sex");
            if (strValue != "")
            {
                // Sex code "1" selects index 0 and "2" index 1; any other or empty value selects
                // index 2.
                if (strValue == "1")//男
                {
                    cbosex.SelectedIndex = 0;
                }
                else if (strValue == "2")//女
                {
                    cbosex.SelectedIndex = 1;
                }
                else
                {
                    cbosex.SelectedIndex = 2;
                }
            }
            else
            {
                cbosex.SelectedIndex = 2;
            }
            //检查
            strValue = getXMLItem(xml, "ExamItem");
            if (strValue != "")
            {
                // An exam item starting with "ERGO" selects exam type "2", any other non-empty
                // value type "1"; an empty value leaves the type unchanged. Setting the type
                // raises its change handler, which reloads the exam item list.
                if (strValue.StartsWith("ERGO"))//跑台心电
                {
                    this.comboBox_examType.SelectedValue = "2";
                }
                else//静态心电
                {
                    this.comboBox_examType.SelectedValue = "1";
                }
            }
            textBox_height.Text = getXMLItem(xml, "Stature");
            textBox_weight.Text = getXMLItem(xml, "Weight");
            // Street and Residence are joined with no separator.
            textBox_address.Text = getXMLItem(xml, "Street") + getXMLItem(xml, "Residence");
            textBox_requestID.Text = getXMLItem(xml, "AccessionNumber");

            //读取成功，删除文件
            File.Delete(strFilePath);
        }

        /// <summary>
        /// The System find GDT File 
        /// 获得GDT文件的路径，如果不存在返回空字符串
        /// </summary>
        /// <returns>GDT File Path</returns>
        public string getGDTFilePath()
        {
            // The path is the configured folder, a backslash, the input file name and ".gdt", e.g.
            // folder "C:\gdt" and name "X" give "C:\gdt\X.gdt".
            string strFilePath = gdt.GdtPath + "\\" + gdt.InFileName + ".gdt";
            if (File.Exists(strFilePath))
            {
                return strFilePath;
            }
            else
            {
                // The user is shown a message here, so callers only need to check for the empty
                // string.
                IXSANIX.Core.Error.ErrorProcessing.ShowInfoDialog(
                    MultiLanguageLibrary.MultiLanguageSet.GetString("CurrentPatientNotReady", "当前病人没有准备好！"), null);
                return "";
            }
        }

        /// <summary>
        /// The System find 001 Files 
        /// 获得目录下所有001类文件的路径
        /// </summary>
        /// <returns>001 File Paths</returns>
        public string[] get001FilePath()
        {
            //获得目录下以001结尾的文件数量
            ArrayList al = new ArrayList(Directory.GetFiles(gdt.GdtPath, gdt.InFileName + ".???"));

            //用正则表达式过滤一次
            Regex reg = new Regex(@"^" + gdt.InFileName + @".\d{3}$");
            // Runs backwards so that RemoveAt does not shift entries not yet checked.
            for (int i = al.Count - 1; i >= 0; i--)
            {
                FileInfo fileInfo = new FileInfo((string)al[i]);
                // Only names made of the input file name, one more character and exactly three
                // digits are kept, e.g. "X.001" stays and "X.gdt" is dropped.
                if (!reg.IsMatch(fileInfo.Name))
                    al.RemoveAt(i);
            }

            // The result may be empty, in which case Read001 does nothing.
            return (string[])al.ToArray(typeof(string));
        }

        /// <summary>
        /// 判断XML文件格式是否有错误
        /// </summary>
        /// <param name="strXML"></param>
        /// <returns></returns>
        private XmlDocument getXML(string strXML)
        {
            // Returns the parsed document, or null after reporting the error, so callers only need
            // a null check.
            try
            {
                XmlDocument objXmlDocument = new XmlDocument();
                // With no resolver the parser does not fetch external DTDs or entities named in
                // the document.
                objXmlDocument.XmlResolver = null;
                objXmlDocument.LoadXml(strXML);
                return objXmlDocument;
            }
            catch
            {
                //错误提示
                string strMessage = MultiLanguageLibrary.MultiLanguageSet.GetString("ReadPatientError", "读取病人信息异常！");
                // During batch registration the error is only logged, so unattended imports are
                // not held up by a dialog.
                if (!RegisterDialog.batchRegister)
                {
                    ErrorProcessing.ShowErrorDialog(strMessage, null);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(strMessage);
                }
                return null;
            }
        }

        /// <summary>
        /// 获取XML指定节点的值
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        private string getXMLItem(XmlDocument xml, string strName)
        {
            // Fields are looked up as direct children of root/ECGPatInfo; only the first match is
            // used.
            XmlNode node = xml.SelectSingleNode("root/ECGPatInfo/" + strName);
            if (node != null)
            {
                // InnerText joins the text of all child nodes, so a field with nested elements
                // comes back as one flattened string.
                return node.InnerText;
            }
            else
            {
                // A missing node gives the empty string, which DealGDT treats as no value.
                return "";
            }
        }

        #region 清空批量登记信息

        private void ClearBatchRegisterInfo()
        {
            // Only these six fields are reset; the birth date and exam type keep the previous
            // file's values unless the next file sets them.
            textBox_patientID.Text = "";
            textBox_name.Text = "";
            cbosex.SelectedIndex = 0;
            textBox_height.Text = "";
            textBox_weight.Text = "";
            textBox_address.Text = "";
        }
        #endregion

        private void comboBoxEdit_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Shared handler for several lists; the cast means it may only be attached to
            // ComboBoxRegex controls, or it throws InvalidCastException.
            ComboBoxRegex cmb = (ComboBoxRegex)sender;
            string strItemName = cmb.Text;
            // As with the other lists, the last entry opens the editor and the selection is
            // cleared first.
            if (cmb.SelectedIndex == cmb.Items.Count - 1)
            {
                cmb.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(cmb, cmb.MaxLength);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 网关电子病历获取扫描数据
        /// </summary>
        /// <param name="txtId">id</param>
        /// <param name="FirstName">FirstName</param>
        /// <param name="LastName">LastName</param>
        /// <param name="Sex">性别</param>
        /// <param name="Year">年</param>
        /// <param name="Month">月</param>
        /// <param name="Day">日</param>
        /// <param name="MCode">男性代码</param>
        /// <param name="Fcode">女性代码</param>
        /// <param name="customer1">定制项1</param>
        /// <param name="customer2">定制项2</param>
        public void GetBarCodeData(string txtId, string FirstName, string LastName, 
            string Sex, string Year, string Month, string Day, string MCode, string Fcode,string customer1,string customer2)
        {
            // Empty arguments leave the matching fields as they are, so a scan fills only the
            // values it carries.
            if (!string.IsNullOrEmpty(txtId))
                this.textBox_patientID.Text = txtId;
            if (!string.IsNullOrEmpty(customer1))
                this.txtCustom1.Text = customer1;
            if (!string.IsNullOrEmpty(customer2))
                this.txtCustom2.Text = customer2;
            // In single-name mode FirstName and LastName are joined with no separator, e.g. "Anna"
            // and "Smith" give "AnnaSmith".
            string strValue = FirstName + LastName;
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting setting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            if (setting.Name)
            {
                if (!string.IsNullOrEmpty(FirstName))
                {
                    // In split-name mode the FirstName argument is written to txtLastName and the
                    // LastName argument to txtFirstName.
                    this.txtLastName.Text = FirstName;
                }
                if (!string.IsNullOrEmpty(LastName))
                {
                    this.txtFirstName.Text = LastName;
                }
            }
            else if (!string.IsNullOrEmpty(strValue))
            {
                this.textBox_name.Text = strValue;
            }
            if (!string.IsNullOrEmpty(Sex))
            {
                // Sex is trimmed and compared with the caller's male and female codes, e.g. with
                // MCode "M", " M " selects index 0; anything else, or an empty value, selects
                // index 2.
                if (Sex.Trim() == MCode)//男
                {
                    this.cbosex.SelectedIndex = 0;
                }
                else if (Sex.Trim() == Fcode)//女
                {
                    this.cbosex.SelectedIndex = 1;
                }
                else
                {
                    this.cbosex.SelectedIndex = 2;
                }
            }
            else
            {
                this.cbosex.SelectedIndex = 2;
            }
            try
            {
                // The parts are joined as year-month-day, e.g. "1980", "3", "5" give "1980-3-5";
                // any value Convert.ToDateTime cannot parse is ignored and the picker keeps its
                // old date.
                DateTime dt = Convert.ToDateTime(Year + "-" + Month + "-" + Day);
                this.dateTimePicker_birth.Value = dt;
            }
            catch
            { }
        }
        #endregion

        #region 事件

        #region 检查医师
        private void cboTechnician_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opens the editor only on a user choice of the "ComboBoxEdit" entry, not while the
            // form is hidden or loading.
            if (this.Visible && cboTechnician.SelectedValue != null &&
                cboTechnician.SelectedValue.ToString() == "ComboBoxEdit" && !bLoading)
            {
                cboTechnician.SelectedItem = null;
                // The department value is passed so that the editor can scope the physician list.
                // An empty value is passed when comboBox_examDept has no selection. Focus then
                // moves to the register button.
                FormEditComboxItem form = new FormEditComboxItem(this.cboTechnician,
                    this.cboTechnician.MaxLength, Convert.ToString(this.comboBox_examDept.SelectedValue));
                form.ShowDialog();
                // Focus moves to the register button after the editor closes.
                this.button_regist.Focus();
            }
        }

        private void cboDiagPhysician_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as for cboTechnician: the editor receives the selected exam department, or
            // an empty string when none is selected.
            if (this.Visible && cboDiagPhysician.SelectedValue != null &&
                cboDiagPhysician.SelectedValue.ToString() == "ComboBoxEdit" && !bLoading)
            {
                cboDiagPhysician.SelectedItem = null;
                FormEditComboxItem form = new FormEditComboxItem(this.cboDiagPhysician,
                    this.cboDiagPhysician.MaxLength, Convert.ToString(this.comboBox_examDept.SelectedValue));
                form.ShowDialog();
                // After editing, focus moves to the register button so the user can register
                // straight away.
                this.button_regist.Focus();
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
