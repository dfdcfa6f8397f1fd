/*
 * Sets up and saves the Holter patient registration form. LoadOtherControl and LoadOtherControl1
 * read the patient-info settings, show or hide the optional rows, and size two flow panels from
 * how many rows are visible. LoadOtherControl1 then sums both panel heights into the group box
 * height, so LoadOtherControl must run first. GetBarCodeData fills the fields from scanned values,
 * marshalling each write to the UI thread when needed. The save paths (RegistOrRead,
 * btnOk_ClickMulti, btnSave_Click) validate the input and then share SaveCustomValue,
 * EvaluateFromViewer and the remembered defaults kept in custom.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using IXSANIX.Core.Scan;
using System.Threading;
using System.Diagnostics;
using IXSANIX.Core.UI.Setting;
using System.Collections.Generic;
using System.Linq;

namespace IXSANIX.Core.UI
{
    public partial class UcNewPatientHolterCR : IXSANIXControl
    {

        /// <summary>
        /// Sizes the first optional-field panel. For each setting flag it sets the matching row's
        /// visibility and counts it. Rows are laid out three to a line, 37 px per line, capped at
        /// six lines. For example, 5 counted items give 74 px, 7 give 111, 16 or more give 222, and
        /// none gives 0.
        /// </summary>
        private void LoadOtherControl()
        {
            // A fresh settings object is read here. Each boolean property is used twice: once as
            // the row's visibility and once toward selectedCount.
            Setting.FormPatientInfoSetting frm = new Setting.FormPatientInfoSetting();
            int selectedCount = 0;
            tbLpnlReqDept.Visible = frm.ReqDeptName;
            if (frm.ReqDeptName)
            {
                selectedCount++;
            }

            tbLpnl_AppointID.Visible = frm.AppointID;
            if (frm.AppointID)
            {
                selectedCount++;
            }

            tbLpnlExamDept.Visible = frm.PerformedBy;
            if (frm.PerformedBy)
            {
                selectedCount++;
            }

            tbLpnlMachine.Visible = frm.Device;
            if (frm.Device)
            {
                selectedCount++;
            }

            tbLpnlPatientSource.Visible = frm.PatientSource;
            if (frm.PatientSource)
            {
                selectedCount++;
            }

            tbLpnlVisitID.Visible = frm.VisitID;
            if (frm.VisitID)
            {
                selectedCount++;
            }

            tbLpnlSickBedNo.Visible = frm.SickBedNo;
            if (frm.SickBedNo)
            {
                selectedCount++;
            }

            tbLpnlPressure.Visible = frm.Pressure;
            if (frm.Pressure)
            {
                selectedCount++;
            }

            tbLpnlWardNo.Visible = frm.WardNo;
            if (frm.WardNo)
            {
                selectedCount++;
            }

            tbLpnlReqPhysician.Visible = frm.ReqPhysician;
            if (frm.ReqPhysician)
            {
                selectedCount++;
            }

            tbLpnlCustom1.Visible = frm.Custom1;
            if (frm.Custom1)
            {
                selectedCount++;
            }

            tbLpnlCustom2.Visible = frm.Custom2;
            if (frm.Custom2)
            {
                selectedCount++;
            }

            tbLpnlTechnician.Visible = frm.Technician;
            if (frm.Technician)
            {
                selectedCount++;
            }


            tbLpnlDiagPhysician.Visible = frm.Reporter;
            if (frm.Reporter)
            {
                selectedCount++;
            }

            tbLpnl_PRIORITY.Visible = frm.PRIORITY;
            if (frm.PRIORITY)
            {
                selectedCount++;
            }

            // The rate/fee panel can only be shown under the zh-CN or en-US culture. Under any
            // other culture it stays hidden whatever the Rate setting says.
            string cultureName = Thread.CurrentThread.CurrentCulture.Name;
            if (!cultureName.Equals("zh-CN") && !cultureName.Equals("en-US"))
            {
                tableLayoutPanel_RateFee.Visible = false;
            }
            else
            {
                tableLayoutPanel_RateFee.Visible = frm.Rate;
            }
            // Rate is counted from the setting alone, so it adds to the height even when the
            // culture check above has hidden its panel.
            if (frm.Rate)
            {
                selectedCount++;
            }


            // In modify mode one more slot is counted, although this method toggles no row for it.
            if (isModify)
            {
                selectedCount++;
            }

            // The pacemaker setting counts one slot and drives the checkbox and its label. The
            // pacer type control is hidden in every case.
            if (frm.Pacemake)
            {
                selectedCount++;
            }

            chkPacemaker.Visible = frm.Pacemake;
            label_Pacemaker.Visible = frm.Pacemake;
            pacerType.Visible = false;

            // The height bands step by 37 px per group of three. Counts 1–3 give 37 px, 4–6 give
            // 74, and so on. A count of 0 falls through to the final else and collapses the panel.
            if ((selectedCount > 0) && (selectedCount <= 3))
            {
                flowLayoutPanel20.Height = 37;
            }
            else if ((selectedCount >= 4) && (selectedCount <= 6))
            {
                flowLayoutPanel20.Height = 74;
            }
            else if ((selectedCount >= 7) && (selectedCount <= 9))
            {
                flowLayoutPanel20.Height = 111;
            }
            else if ((selectedCount >= 10) && (selectedCount <= 12))
            {
                flowLayoutPanel20.Height = 148;
            }
            else if ((selectedCount >= 13) && (selectedCount <= 15))
            {
                flowLayoutPanel20.Height = 185;
            }
            else if (selectedCount >= 16)
            {
                flowLayoutPanel20.Height = 222;
            }
            else
            {
                flowLayoutPanel20.Height = 0;
            }

        }


        /// <summary>
        /// Sizes the second panel, which holds exam reason, histories, doctor advice, clinical
        /// symptoms and the check-message panel. Each visible item takes a full 38 px line, up to
        /// six. The control's own height is then recomputed, so this must run after
        /// LoadOtherControl.
        /// </summary>
        private void LoadOtherControl1()
        {
            Setting.FormPatientInfoSetting frm = new Setting.FormPatientInfoSetting();
            int selectedCount = 0;
            tbLpnlExamReason.Visible = frm.ExamReason;
            if (frm.ExamReason)
            {
                selectedCount++;
            }

            tbLpnlDiseaseHistory.Visible = frm.DiseaseHistory;
            if (frm.DiseaseHistory)
            {
                selectedCount++;
            }

            tbLpnlMedicineHistory.Visible = frm.MedicineHistory;
            if (frm.MedicineHistory)
            {
                selectedCount++;
            }

            tbLpnlDOCTORADVICE.Visible = frm.DOCTORADVICE;
            if (frm.DOCTORADVICE)
            {
                selectedCount++;
            }

            tbLpnlClinSymp.Visible = frm.ClinDiag;
            if (frm.ClinDiag)
            {
                selectedCount++;
            }

            tableLayoutPanel3.Visible = frm.chekmsg;
            if (frm.chekmsg)
            {
                selectedCount++;
            }

            // One row per item. For example, 3 visible items give 114 px, 6 give 228, and 0 gives
            // 0.
            if (selectedCount == 1)
            {
                flowLayoutPanel21.Height = 38;
            }
            else if (selectedCount == 2)
            {
                flowLayoutPanel21.Height = 76;
            }
            else if (selectedCount == 3)
            {
                flowLayoutPanel21.Height = 114;
            }
            else if (selectedCount == 4)
            {
                flowLayoutPanel21.Height = 152;
            }
            else if (selectedCount == 5)
            {
                flowLayoutPanel21.Height = 190;
            }
            else if (selectedCount >= 6)
            {
                flowLayoutPanel21.Height = 228;
            }
            else
            {
                flowLayoutPanel21.Height = 0;
            }

            // The group box height reads flowLayoutPanel20.Height as LoadOtherControl left it. The
            // extra 20 px is added on top of the two panels.
            ixsanixGroupBox2.Height = flowLayoutPanel21.Height + flowLayoutPanel20.Height + 20;
            // Height and realHeight are both set from leftcontrol plus 20 px, so the two stay
            // equal after layout.
            this.Height = leftcontrol.Height + 20;
            this.realHeight = leftcontrol.Height + 20;
        }


        /// <summary>
        /// 初始化 自定义1.支持英文变化
        /// </summary>
        private void InitCustomFirstName()
        {
            try
            {
                // A configured title replaces the label text. An empty or null title falls back to
                // the localized default string.
                string strCustom1 = Common.Custom1Title;
                if (!String.IsNullOrEmpty(strCustom1))
                {
                    label_Custom1.Text = strCustom1;
                }
                else
                {
                    label_Custom1.Text = MultiLanguageSet.GetString("Custom_1", "自定义1");
                }

                // The existing tooltip text is used as a format string, and the raw configured
                // title is put into its placeholder. When the title is empty, an empty string goes
                // in, not the fallback label. A malformed format string throws and is only logged.
                this.txtCustom1.TooltipMessage = string.Format(this.txtCustom1.TooltipMessage, strCustom1);
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// 初始化 自定义2.支持英文变化
        /// </summary>
        private void InitCustomSecondName()
        {
            try
            {
                string strCustom = Common.Custom2Title;
                if (!String.IsNullOrEmpty(strCustom))
                {
                    label_Custom2.Text = strCustom;
                }
                else
                {
                    label_Custom2.Text = MultiLanguageSet.GetString("Custom_2", "自定义2");
                }
                // Same substitution as for custom field 1. Any exception from formatting or from
                // the title lookup is logged, and the label may already have been changed.
                this.txtCustom2.TooltipMessage = string.Format(this.txtCustom2.TooltipMessage, strCustom);
            }
            catch (Exception ep)
            {
                ErrorProcessing.WriteErrorLog(ep.Message + Environment.NewLine + ep.StackTrace);
            }
        }

        /// <summary>
        /// Changetxt, ChangeCboTxt, ChangeRad and ChangeDatetime are delegate targets for Invoke.
        /// They let GetBarCodeData assign control values on the thread that owns the control.
        /// </summary>
        private void Changetxt(TextBox txtbox, string value)
        {
            txtbox.Text = value;
        }
        private void ChangeCboTxt(ComboBox cbo, string value)
        {
            cbo.Text = value;
        }
        private void ChangeRad(RadioButton rad, bool value)
        {
            rad.Checked = value;
        }

        private void ChangeDatetime(DateTimePicker dt, DateTime value)
        {
            dt.Value = value;
        }
        /// <summary>
        /// Sets the sex combo index directly on the UI thread, or through Invoke when called from
        /// another thread. Index 0, 1 or 2 must exist in the combo's items.
        /// </summary>
        private void SetSexIndex(int index)
        {
            if (this.cbosex.InvokeRequired)
            {
                this.cbosex.Invoke((MethodInvoker)delegate { this.cbosex.SelectedIndex = index; });
            }
            else
            {
                this.cbosex.SelectedIndex = index;
            }
        }
        /// <summary>
        /// Fills the form from scanned fields and may be called off the UI thread. Each text field
        /// is written only when its value is non-empty, so a blank scanned field leaves the current
        /// entry unchanged. Sex and birth date are handled separately below.
        /// </summary>
        public void GetBarCodeData(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2)
        {
            if (!string.IsNullOrEmpty(txtId))
            {
                if (this.txtPatientID.InvokeRequired)
                {
                    this.txtPatientID.Invoke(new ChangeText(Changetxt), new object[] { this.txtPatientID, txtId });
                }
                else
                {
                    this.txtPatientID.Text = txtId;
                }

            }
            if (!string.IsNullOrEmpty(customer1))
            {
                if (this.txtCustom1.InvokeRequired)
                {
                    // txtCustom1 is passed to ChangeCboTxt, which takes a ComboBox. The custom
                    // fields are combo boxes, so the combo-box delegate is used here rather than
                    // the text-box one.
                    this.txtCustom1.Invoke(new ChangeCboText(ChangeCboTxt), new object[] { this.txtCustom1, customer1 });
                }
                else
                {
                    this.txtCustom1.Text = customer1;
                }

            }
            if (!string.IsNullOrEmpty(customer2))
            {
                if (this.txtCustom2.InvokeRequired)
                {
                    this.txtCustom2.Invoke(new ChangeCboText(ChangeCboTxt), new object[] { this.txtCustom2, customer2 });
                }
                else
                {
                    this.txtCustom2.Text = customer2;
                }

            }





            // The names are joined with no separator. For example, "Li" and "Ming" become
            // "LiMing". This joined form is used only when the split-name setting is off.
            string fullname = FirstName + LastName;
            Setting.FormPatientInfoSetting sett = new Setting.FormPatientInfoSetting();
            // With the split-name setting on, FirstName goes into textBoxRegex_LastName and
            // LastName goes into txtName, exactly as written. Each is skipped when empty.
            if (sett.Name)
            {
                if (!string.IsNullOrEmpty(FirstName))
                {
                    if (this.textBoxRegex_LastName.InvokeRequired)
                    {
                        this.textBoxRegex_LastName.Invoke(new ChangeText(Changetxt), new object[] { this.textBoxRegex_LastName, FirstName });
                    }
                    else
                    {
                        this.textBoxRegex_LastName.Text = FirstName;
                    }
                }
                if (!string.IsNullOrEmpty(LastName))
                {
                    if (this.txtName.InvokeRequired)
                    {
                        this.txtName.Invoke(new ChangeText(Changetxt), new object[] { this.txtName, LastName });
                    }
                    else
                    {
                        this.txtName.Text = LastName;
                    }

                }

            }
            else
            {
                if (!string.IsNullOrEmpty(fullname))
                {
                    if (this.txtName.InvokeRequired)
                    {
                        this.txtName.Invoke(new ChangeText(Changetxt), new object[] { this.txtName, fullname });
                    }
                    else
                    {
                        this.txtName.Text = fullname;
                    }

                }
            }
            // MCode and Fcode are the codes the caller passes for male and female. Any other
            // value, and an empty one, selects index 2. This sex combo box is set through
            // Invoke when needed, like the text fields above.
            if (!string.IsNullOrEmpty(Sex))
            {
                // Only the scanned value is trimmed. MCode and Fcode are compared as given, with
                // an exact, case-sensitive match.
                if (Sex.Trim() == MCode)
                {
                    SetSexIndex(0);//设为男
                }
                else if (Sex.Trim() == Fcode)
                {
                    SetSexIndex(1);//设为女
                }
                else
                {
                    SetSexIndex(2);//设为未知
                }
            }
            else
            {
                SetSexIndex(2);
            }
            try
            {
                // The date string is parsed with the current culture. For example, "1980", "5",
                // "3" gives "1980-5-3", which is 3 May 1980. Empty or impossible parts, or a date
                // outside the picker's range, throw, and the empty catch leaves dtpBirth as it
                // was.
                DateTime newbirth = Convert.ToDateTime(Year + "-" + Month + "-" + Day);
                if (this.dtpBirth.InvokeRequired)
                {
                    this.dtpBirth.Invoke(new ChangeDt(ChangeDatetime), new object[] { this.dtpBirth, newbirth });
                }
                else
                {
                    this.dtpBirth.Value = newbirth;
                }

            }
            catch { }
        }
        //录入或者修改
        public void RegistOrRead()
        {
            // Validation failure returns inside the try, so the finally block still runs and sets
            // IsHandlingData to false. Exceptions from HandleHolterData are shown in an error
            // dialog rather than rethrown.
            try
            {
                if (!ValidateInput())
                {
                    return;
                }
                // Common.IsOk is set before handling starts and stays true even if
                // HandleHolterData then throws.
                Common.IsOk = true;
                // 下面操作,会引起刷新界面,所以此处加锁
                this.IsHandlingData = true;

                HandleHolterData();
            }
            catch (System.Exception exceptionAny)
            {
                ErrorProcessing.ShowErrorDialog(exceptionAny.Message, exceptionAny.ToString());
            }
            finally
            {
                // Clearing the flag in finally makes sure that a failed save does not leave the
                // control stuck in the handling state.
                this.IsHandlingData = false;
            }

        }

        /// <summary>
        /// 点击确定
        /// </summary>
        public void btnOK_Click()
        {
            // Clears the open-after-read flag before the shared registration path runs.
            // btnOkAndOpen_Click sets it to true instead.
            this.isOpenAfterRead = false;
            this.RegistOrRead();
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        public PatientInformation btnOk_ClickMulti()
        {
            // A multi-entry variant. It returns null on validation failure or when SaveCustomValue
            // throws (that error is logged). Otherwise it returns the object built from the form.
            // It neither calls HandleHolterData nor sets IsHandlingData.
            if (!ValidateInput())
            {
                return null;
            }
            try
            {
                SaveCustomValue();
            }
            catch (Exception exceptionAny)
            {
                ErrorProcessing.WriteErrorLog(exceptionAny.ToString());
                return null;
            }

            // Defaults are remembered only when a non-null object was built. A failure inside
            // RememberInput is logged and does not change the return value.
            PatientInformation patientInfo = EvaluateFromViewer();
            if (patientInfo != null)
            {
                RememberInput(patientInfo);
            }
            return patientInfo;
        }

        public void btnSave_Click()
        {
            // Without a record path there is nothing to import, so the method returns silently.
            if (string.IsNullOrEmpty(recordInfo.arrRecordPath))
            {
                return;
            }

            try
            {
                // The import needs an existing reservation. An empty registerExamId skips
                // everything and shows the warning in the else branch.
                if (!string.IsNullOrEmpty(this.registerExamId))
                {
                    if (tbLpnlBirthday.Visible)
                    {
                        DateTime date = dtpBirth.Value;
                        // Compare returns a negative value when now is earlier than the picker
                        // value, meaning the birth date lies in the future. The check runs only
                        // when the birthday row is visible.
                        if (DateTime.Compare(System.DateTime.Now, dtpBirth.Value) < 0)
                        {

                            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CheckTheBirth", "请输入正确的出生日期！"), "");

                            return;
                        }
                    }

                    // Remembered lists and any new users or departments are saved here. This
                    // happens before the blood-pressure and department checks, so those updates
                    // persist even if a later check stops the save.
                    SaveCustomValue();

                    ErrorPromptDialog ep = new ErrorPromptDialog();
                    string sInputSBP;
                    // Blood pressure must be given as both values or neither. For example,
                    // systolic "120" with diastolic "" shows the prompt and stops.
                    if (this.txtSystolic.Text != "" || this.txtDiastolic.Text != "")
                    {
                        if (!(this.txtSystolic.Text != "" && this.txtDiastolic.Text != ""))
                        {
                            sInputSBP = MultiLanguageSet.GetString("InputSystolic_Diastolic", "请完整的输入血压！");
                            ep.ErrorDetail = ep.ErrorDetail + Environment.NewLine + sInputSBP;
                            ep.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.DT_INFOMATION);
                            return;
                        }
                    }


                    if (this.comboBox_examDept.SelectedValue == null)
                    {
                        string examDeptErrMsg = MultiLanguageSet.GetString("SelectExamDept", "请选择检查科室！");
                        ep.ErrorDetail = ep.ErrorDetail + Environment.NewLine + examDeptErrMsg;
                        ep.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.DT_INFOMATION);
                        return;
                    }

                    this.checkModified = false; // reset flag
                    this.patientInfomation = EvaluateFromViewer();
                    if (!tbLpnlBirthday.Visible)
                    {
                        this.patientInfomation.BirthDate = null;
                    }
                    // A birth date is stored only when the row is visible and an age other than
                    // null or 0 was derived. Otherwise BirthDate is cleared.
                    if (this.patientInfomation.Age == null || this.patientInfomation.Age == 0)
                    {
                        this.patientInfomation.BirthDate = null;
                    }

                    // The exam item is derived from the record's format code, which is cast to
                    // RECORDFORMAT.
                    this.patientInfomation.ExamItem = HolterIntegration.GetHolterExamItem((RECORDFORMAT)recordInfo.nRecordFormat);//导入病人使用

                    string prePatientId = systemSettingUI.BuildIDPostfix;
                    // Advances the accumulative ID counter only when the patient kept the
                    // generated ID, that is, prefix plus the current postfix. A postfix that is
                    // not numeric makes Convert.ToInt64 throw, and the outer catch then logs and
                    // abandons the save.
                    if (patientInfomation.PatientID == systemSettingUI.BuildIDPrefix + prePatientId && systemSettingUI.BuildIDType == "Accumulative")
                    {
                        Int64 currentPatientID = 0;
                        int prePatientIdLength = prePatientId.Length;
                        string filePatientID = string.Empty;
                        currentPatientID = Convert.ToInt64(prePatientId) + 1;
                        // Rolls the counter over to 1 once it reaches 10^10.
                        if (currentPatientID >= 10000000000)
                        {
                            currentPatientID = 1;
                        }
                        // Left-pads with zeros to keep the old width. For example, "000123"
                        // becomes 124, which gets 3 zeros and gives "000124". A longer result is
                        // not trimmed, so "999" becomes "1000".
                        int addCountPatientID = prePatientIdLength - currentPatientID.ToString().Length;
                        if (addCountPatientID > 0)
                        {
                            filePatientID = new string('0', addCountPatientID) + currentPatientID.ToString();
                        }
                        else
                        {
                            filePatientID = currentPatientID.ToString();
                        }

                        systemSettingUI.BuildIDPostfix = filePatientID;
                        systemSettingUI.SaveSystemSetting();
                    }

                    // Same defaults as RememberInput, in its own try. A null SelectedValue on
                    // patient source or exam dept throws before custom.Save, and the import still
                    // continues.
                    try
                    {
                        custom.RegisterExamType = this.patientInfomation.ExamClass;
                        custom.RegisterExamItem = this.patientInfomation.ExamItem;
                        custom.RegisterPatientSource = this.comboBox_patientComeFrom.SelectedValue.ToString();
                        custom.RegisterExamDept = this.comboBox_examDept.SelectedValue.ToString();
                        custom.RegisterRace = this.comboBox_race.SelectedIndex.ToString();
                        if (this.cbosex.SelectedValue != null)
                        {
                            custom.RegisterSex = this.cbosex.SelectedValue.ToString();
                        }
                        if (!string.IsNullOrEmpty(cboDiagPhysician.Text))
                        {
                            custom.DiagPhysician = this.cboDiagPhysician.Text.Trim();
                        }
                        else
                        {
                            custom.DiagPhysician = null;
                        }
                        if (!string.IsNullOrEmpty(cboTechnician.Text))
                        {
                            custom.Technician = this.cboTechnician.Text.Trim();
                        }
                        else
                        {
                            custom.Technician = null;
                        }


                        Setting.FormPatientInfoSetting frm = new Setting.FormPatientInfoSetting();
                        // Custom field values are remembered only when their memory setting is on.
                        // Otherwise the previous stored values remain.
                        if (frm.Custom1Memery)
                        {
                            custom.Custom1 = this.txtCustom1.Text;
                        }
                        if (frm.Custom2Memery)
                        {
                            custom.Custom2 = this.txtCustom2.Text;
                        }
                        custom.Save();
                    }
                    catch (Exception exceptionAny2)
                    {
                        ErrorProcessing.WriteErrorLog(exceptionAny2.Message + exceptionAny2.StackTrace);
                    }

                    this.checkModified = false;
                    // 拷贝文件
                    if (HolterIntegration.HandleCopingRecordFile(patientInfomation, recordInfo.arrRecordPath))//导入后进行check
                    {
                        //删除预约信息
                        string[] arrDeleteRegister = new string[] { this.registerExamId };
                        // The reservation is deleted and the control closed only after the record
                        // files were copied successfully. If the copy returns false, the
                        // reservation stays and the form remains open.
                        HolterDBRecord db = new HolterDBRecord();
                        db.DeleteExamByExamID(arrDeleteRegister);

                        this.Close();
                    }

                }
                else
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("NoReservationInfo", "无法查到该数据对应的预约信息，文件夹创建失败!"));

                }
            }
            catch (Exception exceptionAny3)
            {
                // Any failure here is only logged, with the message alone, and the user gets no
                // dialog.
                ErrorProcessing.WriteErrorLog(exceptionAny3.Message);
            }
        }

        //录入或者修改 并直接打开
        public void btnOkAndOpen_Click()
        {
            this.isOpenAfterRead = true;
            this.RegistOrRead();
        }

        #region Others

        /// <summary>
        /// For each list-backed field, text typed by the user that is not yet in its stored list is
        /// added to the store and inserted at the top of the dropdown. A null stored list skips
        /// that field. With a local database it also creates users for typed technician or
        /// physician names and stores a typed request department.
        /// </summary>
        private void SaveCustomValue()
        {
            Info info = new Info();
            List<string> liWardNo = info.GetWardNO();
            // An empty entry is never stored. The dropdown insert is guarded separately so the
            // same text is not listed twice.
            if (liWardNo != null && this.comboBox_wardNO.Text != "" && !liWardNo.Contains(this.comboBox_wardNO.Text))
            {
                info.SetWardNO(this.comboBox_wardNO.Text);
                if (!this.comboBox_wardNO.Items.Contains(this.comboBox_wardNO.Text))
                {
                    comboBox_wardNO.Items.Insert(0, this.comboBox_wardNO.Text);
                }
            }

            liWardNo = info.GetRequestDoc();
            if (liWardNo != null && this.comboBox_requestDoctor.Text != "" && !liWardNo.Contains(this.comboBox_requestDoctor.Text))
            {
                info.SetRequestDoc(this.comboBox_requestDoctor.Text);
                if (!this.comboBox_requestDoctor.Items.Contains(this.comboBox_requestDoctor.Text))
                {
                    comboBox_requestDoctor.Items.Insert(0, this.comboBox_requestDoctor.Text);
                }
            }

            liWardNo = info.GetClinicalDiagnose();
            if (liWardNo != null && this.cboClinicalDiagnose.Text != "" && !liWardNo.Contains(this.cboClinicalDiagnose.Text))
            {
                info.SetClinicalDiagnose(this.cboClinicalDiagnose.Text);
                if (!this.cboClinicalDiagnose.Items.Contains(this.cboClinicalDiagnose.Text))
                {
                    cboClinicalDiagnose.Items.Insert(0, this.cboClinicalDiagnose.Text);
                }
            }

            liWardNo = info.GetExamPurpose();
            if (liWardNo != null && this.comboBox_examPurpose.Text != "" && !liWardNo.Contains(this.comboBox_examPurpose.Text))
            {
                info.SetExamPurpose(this.comboBox_examPurpose.Text);
                if (!this.comboBox_examPurpose.Items.Contains(this.comboBox_examPurpose.Text))
                {
                    comboBox_examPurpose.Items.Insert(0, this.comboBox_examPurpose.Text);
                }
            }

            Setting.FormPatientInfoSetting fps = new Setting.FormPatientInfoSetting();
            liWardNo = info.GetCustom1();
            if (liWardNo != null && this.txtCustom1.Text != "" && !liWardNo.Contains(this.txtCustom1.Text))
            {

                if (!this.txtCustom1.Items.Contains(this.txtCustom1.Text))
                {
                    this.txtCustom1.Items.Insert(0, this.txtCustom1.Text);
                }

                // In modify mode the custom values only appear in the dropdown and are not written
                // to the stored list.
                if (!isModify)
                {
                    info.SetCustom1(this.txtCustom1.Text);
                }
            }

            liWardNo = info.GetCustom2();
            if (liWardNo != null && this.txtCustom2.Text != "" && !liWardNo.Contains(this.txtCustom2.Text))
            {
                if (!this.txtCustom2.Items.Contains(this.txtCustom2.Text))
                {
                    this.txtCustom2.Items.Insert(0, this.txtCustom2.Text);
                }

                if (!isModify)
                {
                    info.SetCustom2(this.txtCustom2.Text);
                }
            }

            liWardNo = info.GetHistory();
            if (liWardNo != null && this.cboHistory.Text != "" && !liWardNo.Contains(this.cboHistory.Text))
            {
                info.SetHistory(this.cboHistory.Text);
                if (!this.cboHistory.Items.Contains(this.cboHistory.Text))
                {
                    cboHistory.Items.Insert(0, this.cboHistory.Text);
                }
            }

            liWardNo = info.GetDrug();
            if (liWardNo != null && this.comboBox_drug.Text != "" && !liWardNo.Contains(this.comboBox_drug.Text))
            {
                info.SetDrug(this.comboBox_drug.Text);
                if (!this.comboBox_drug.Items.Contains(this.comboBox_drug.Text))
                {
                    comboBox_drug.Items.Insert(0, this.comboBox_drug.Text);
                }
            }

            // Users and departments are created only for the local database type. A null
            // SelectedValue with non-empty text means the name was typed rather than picked.
            if (dbType.AccessDbType == "Local")
            {
                AcUcServerConfig acUcServerConfig = AcUcServerConfig.GetInstance();
                byte[] signData = new byte[] { };
                TextBoxCrypto tbc = new TextBoxCrypto();
                // Each new user gets a random 32-hex-digit GUID as the initial password, and the
                // encrypted form is read back through TextEncrypt. The signature data is empty.
                tbc.Text = Guid.NewGuid().ToString("N");//加密初始密码
                #region 技师
                if (cboTechnician.SelectedValue == null && cboTechnician.Text.Trim() != "")
                {
                    string id = PatientInformation.GenerateUserID(cboTechnician.Text.Trim());
                    string name = Common.RevertOtherName(cboTechnician.Text.Trim());
                    // The user is inserted only when no row exists for the generated ID. The role
                    // is then deleted and re-added, so it is held once and never duplicated.
                    if (acUcServerConfig.GetUserTableByUserID(id).Rows.Count == 0)
                    {
                        acUcServerConfig.InsertUser(id, tbc.TextEncrypt, name, (string)comboBox_examDept.SelectedValue, "0", DateTime.Now, signData);
                    }
                    acUcServerConfig.DeleteRoleOfUser(id, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                    acUcServerConfig.InsertRoleOfUser(id, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                }
                #endregion

                #region 医师
                if (cboDiagPhysician.SelectedValue == null && cboDiagPhysician.Text.Trim() != "")
                {
                    string id = PatientInformation.GenerateUserID(cboDiagPhysician.Text.Trim());
                    string name = Common.RevertOtherName(cboDiagPhysician.Text.Trim());
                    // When the physician text equals the technician text, the insert is skipped
                    // because that name was handled just above. The physician role is still
                    // granted.
                    if (cboDiagPhysician.Text.Trim() != cboTechnician.Text.Trim() && acUcServerConfig.GetUserTableByUserID(id).Rows.Count == 0)
                    {
                        acUcServerConfig.InsertUser(id, tbc.TextEncrypt, name, (string)comboBox_examDept.SelectedValue, "0", DateTime.Now, signData);
                    }
                    acUcServerConfig.DeleteRoleOfUser(id, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                    acUcServerConfig.InsertRoleOfUser(id, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                }
                #endregion

                #region 申请科室
                if (this.comboBox_requestDept.SelectedValue == null && this.comboBox_requestDept.Text.Trim() != "")
                {
                    // After inserting a typed request department, the shared department list is
                    // reloaded and the search and register views are notified so they can pick it
                    // up.
                    AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().InsertReqDept(this.comboBox_requestDept.Text.Trim());
                    DataDictionary.ReqDeptData = AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                    UcSearchRetrieve.InvokingEvent();
                    UcSearchRegister.InvokingEvent();
                }
                #endregion
            }
        }


        /// <summary>
        /// Merges recording data from the stored patientInfomation into the given object. ExamClass
        /// is forced to "3". Wave offsets, channel count and sample rate are always copied.
        /// FileGUID and RecorderNumber are copied when non-empty. Name, birth date, age with unit,
        /// and sex only fill gaps. Any exception, including a null argument, is swallowed.
        /// </summary>
        private void UpdateHolterInfo(PatientInformation patientInfo)
        {
            // The null check is on the stored field, not the parameter. Without stored data
            // nothing is merged.
            if (patientInfomation == null)
            {
                return;
            }
            try
            {
                patientInfo.ExamClass = "3";
                if (patientInfomation.ExamDateTime != null)
                {
                    patientInfo.ExamDateTime = patientInfomation.ExamDateTime;
                }
                patientInfo.WaveStartOffset = patientInfomation.WaveStartOffset;
                patientInfo.WaveStopOffset = patientInfomation.WaveStopOffset;
                patientInfo.ChannalNum = patientInfomation.ChannalNum;
                patientInfo.SampleRate = patientInfomation.SampleRate;
                if (!string.IsNullOrEmpty(patientInfomation.FileGUID))
                {
                    patientInfo.FileGUID = patientInfomation.FileGUID;
                }
                if (!string.IsNullOrEmpty(patientInfomation.RecorderNumber))
                {
                    patientInfo.RecorderNumber = patientInfomation.RecorderNumber;
                }
                if (!string.IsNullOrEmpty(patientInfomation.PatientName))
                {
                    if (string.IsNullOrEmpty(patientInfo.PatientName))
                    {
                        patientInfo.PatientName = patientInfomation.PatientName;
                    }
                }

                if (patientInfomation.BirthDate != null)
                {
                    if (patientInfo.BirthDate == null)
                    {
                        patientInfo.BirthDate = patientInfomation.BirthDate;
                    }
                }
                if (patientInfomation.Age != null)
                {
                    // Age and AgeUnit are copied together so that a value is never paired with
                    // another record's unit.
                    if (patientInfo.Age == null)
                    {
                        patientInfo.Age = patientInfomation.Age;
                        patientInfo.AgeUnit = patientInfomation.AgeUnit;
                    }
                }
                if (!string.IsNullOrEmpty(patientInfomation.PatientSex))
                {
                    if (string.IsNullOrEmpty(patientInfo.PatientSex))
                    {
                        patientInfo.PatientSex = patientInfomation.PatientSex;
                    }
                }



            }
            catch
            {
            }
        }
        /// <summary>
        /// 记忆下一次默认选项
        /// </summary>
        /// <param name="patientInfo"></param>
        private void RememberInput(PatientInformation patientInfo)
        {
            // Stores the current choices as defaults for the next registration. If patient source
            // or exam dept has no selected value, ToString throws and Save is skipped, although
            // the fields assigned before the throw remain set on custom.
            try
            {
                custom.RegisterExamType = patientInfo.ExamClass;
                custom.RegisterExamItem = patientInfo.ExamItem;
                custom.RegisterPatientSource = this.comboBox_patientComeFrom.SelectedValue.ToString();
                custom.RegisterExamDept = this.comboBox_examDept.SelectedValue.ToString();
                // The race default is stored as the selected index, not a value, so it depends on
                // the combo's item order.
                custom.RegisterRace = this.comboBox_race.SelectedIndex.ToString();
                if (this.cbosex.SelectedValue != null)
                {
                    custom.RegisterSex = this.cbosex.SelectedValue.ToString();
                }
                if (!string.IsNullOrEmpty(cboDiagPhysician.Text))
                {
                    custom.DiagPhysician = this.cboDiagPhysician.Text.Trim();
                }
                else
                {
                    custom.DiagPhysician = null;
                }
                if (!string.IsNullOrEmpty(cboTechnician.Text))
                {
                    custom.Technician = this.cboTechnician.Text.Trim();
                }
                else
                {
                    custom.Technician = null;
                }
                Setting.FormPatientInfoSetting frm = new Setting.FormPatientInfoSetting();
                if (frm.Custom1Memery)
                {
                    custom.Custom1 = this.txtCustom1.Text;
                }
                if (frm.Custom2Memery)
                {
                    custom.Custom2 = this.txtCustom2.Text;
                }
                custom.Save();
            }
            catch (Exception exceptionAny2)
            {
                ErrorProcessing.WriteErrorLog(exceptionAny2.Message + exceptionAny2.StackTrace);
            }
        }




        #endregion

    }
}
