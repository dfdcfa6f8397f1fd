/*
 * Lays out the new-patient form and fills it from scanned data. Three layout methods each read a
 * fresh FormPatientInfoSetting, show or hide field panels from its flags, and count the slots
 * those fields take. They then centre the form on its screen and pick a panel or group-box height
 * from the count. GetBarCodeData copies scanned identity, name, sex, birth date and two custom
 * values into the form, switching to the UI thread wherever a control needs it. The OK handler
 * checks the diagnosing physician and the birth date before setting Common.IsOk and calling
 * SampleECGData.
 */
using System;
using System.Data;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatient : Form
    {
        /// <summary>
        /// Shows or hides the basic patient fields from the stored settings and sets
        /// ixsanixGroupBox1 to one of four heights. Each height covers a band of three slots.
        /// </summary>
        private void LoadPatientinfo_base()
        {
            // Each call builds its own settings object, so the layout always reflects the stored
            // settings at the moment it runs.
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();
            // num counts layout slots rather than controls; for example, the mailing address takes
            // two slots and a shown name takes two.
            int num = 0;
            // The patient ID, age and sex panels are not shown or hidden here, so they are counted
            // from whatever Visible state they already have.
            if (tbLpnlPtientID.Visible)
            {
                num++;
            }
            // When Name is on, the name counts once here and again at the Visible check below,
            // because the last-name panel has just been made visible. When Name is off, it counts
            // once here and not again, so the name always takes one or two slots.
            if (formPatientInfoSetting.Name)
            {
                tableLayoutPanel_LastName.Visible = true;
                // The name box takes its maximum input length from textBoxRegex_FirstName.
                txtName.InputLength = textBoxRegex_FirstName.InputLength;
                num++;
            }
            else
            {
                num++;
                tableLayoutPanel_LastName.Visible = false;
            }
            if (tableLayoutPanel_LastName.Visible)
            {
                num++;
            }

            tbLpnlBirthday.Visible = formPatientInfoSetting.Birthday;
            if (formPatientInfoSetting.Birthday)
            {
                num++;
            }

            if (tbLpnlAge.Visible)
            {
                num++;
            }
            // A shown birthday disables the age field but leaves it visible, so age was still
            // counted above.
            if (tbLpnlBirthday.Visible)
            {
                tbLpnlAge.Enabled = false;
            }

            tbLpnlHeight.Visible = formPatientInfoSetting.BodyHeight;
            if (tbLpnlHeight.Visible)
            {
                num++;
            }

            tbLpnlWeight.Visible = formPatientInfoSetting.BodyWeight;
            if (formPatientInfoSetting.BodyWeight)
            {
                num++;
            }

            tbLpnlRace.Visible = formPatientInfoSetting.Race;
            if (formPatientInfoSetting.Race)
            {
                num++;
            }

            tbLpnlMailingAddress.Visible = formPatientInfoSetting.MailingAddress;
            if (formPatientInfoSetting.MailingAddress)
            {
                // The mailing address is counted as two slots, presumably because it takes a
                // double-width row.
                num += 2;
            }
            if (tbLpnlSex.Visible)
            {
                num++;
            }

            tbLpnlPhoneNumber.Visible = formPatientInfoSetting.PhoneNumber;
            if (tbLpnlPhoneNumber.Visible)
            {
                num++;
            }
            // This only moves the form: x is half the screen width minus half the form width, e.g.
            // (1920 − 800) / 2 = 560. BoundsSpecified.Location keeps the size unchanged.
            SetBounds(Screen.GetBounds(this).Width / 2 - Width / 2, Screen.GetBounds(this).Height / 2 - Height / 2, Width, Height, BoundsSpecified.Location);
            // Example: patient ID 1 + name 2 + birthday 1 + age 1 + sex 1 = 6, which gives 90. A
            // count of 0 is not covered by any band and falls to the last branch, which gives 170.
            if (num > 0 && num <= 3)
            {
                ixsanixGroupBox1.Height = 60;
            }
            else if (num >= 4 && num <= 6)
            {
                ixsanixGroupBox1.Height = 90;
            }
            else if (num >= 7 && num <= 9)
            {
                ixsanixGroupBox1.Height = 130;
            }
            else
            {
                ixsanixGroupBox1.Height = 170;
            }
        }

        private void LoadOtherControl()
        {
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();
            int num = 0;
            // Every flag in this method adds one slot when set, and the total decides how tall
            // flowLayoutPanel20 is.
            tbLpnlReqDept.Visible = formPatientInfoSetting.ReqDeptName;
            if (formPatientInfoSetting.ReqDeptName)
            {
                num++;
            }

            //计划ID
            tbLpnl_AppointID.Visible = formPatientInfoSetting.AppointID;
            if (formPatientInfoSetting.AppointID)
            {
                num++;
            }

            tbLpnlExamDept.Visible = formPatientInfoSetting.PerformedBy;
            if (formPatientInfoSetting.PerformedBy)
            {
                num++;
            }

            tbLpnlMachine.Visible = formPatientInfoSetting.Device;
            if (formPatientInfoSetting.Device)
            {
                num++;
            }

            tbLpnlPatientSource.Visible = formPatientInfoSetting.PatientSource;
            if (formPatientInfoSetting.PatientSource)
            {
                num++;
            }
            tbLpnlVisitID.Visible = formPatientInfoSetting.VisitID;
            if (formPatientInfoSetting.VisitID)
            {
                num++;
            }

            tbLpnlSickBedNo.Visible = formPatientInfoSetting.SickBedNo;
            if (formPatientInfoSetting.SickBedNo)
            {
                num++;
            }

            tbLpnlPressure.Visible = formPatientInfoSetting.Pressure;
            if (formPatientInfoSetting.Pressure)
            {
                num++;
            }

            tbLpnlWardNo.Visible = formPatientInfoSetting.WardNo;
            if (formPatientInfoSetting.WardNo)
            {
                num++;
            }
            tbLpnlReqPhysician.Visible = formPatientInfoSetting.ReqPhysician;
            if (formPatientInfoSetting.ReqPhysician)
            {
                num++;
            }

            tbLpnlCustom1.Visible = formPatientInfoSetting.Custom1;
            if (formPatientInfoSetting.Custom1)
            {
                num++;
            }

            tbLpnlCustom2.Visible = formPatientInfoSetting.Custom2;
            if (formPatientInfoSetting.Custom2)
            {
                num++;
            }

            tbLpnlTechnician.Visible = formPatientInfoSetting.Technician;
            if (formPatientInfoSetting.Technician)
            {
                num++;
            }
            tbLpnlDiagPhysician.Visible = formPatientInfoSetting.Reporter;
            if (formPatientInfoSetting.Reporter)
            {
                num++;
            }
            tbLpnl_PRIORITY.Visible = formPatientInfoSetting.PRIORITY;
            if (formPatientInfoSetting.PRIORITY)
            {
                num++;
            }
            // The rate/fee panel is shown only when the current thread culture is exactly "zh-CN"
            // or "en-US". In any other culture it stays hidden.
            string text = Thread.CurrentThread.CurrentCulture.Name;
            if (text.Equals("zh-CN") || text.Equals("en-US"))
            {
                tableLayoutPanel_RateFee.Visible = formPatientInfoSetting.Rate;
            }
            else
            {
                tableLayoutPanel_RateFee.Visible = false;
            }
            // The Rate slot is counted from the setting alone, so it is added even when the
            // culture check above hides the panel.
            if (formPatientInfoSetting.Rate)
            {
                num++;
            }
            // When isModify is set, one more slot is added on top of those the settings flags
            // give.
            if (isModify)
            {
                num++;
            }            
            if (formPatientInfoSetting.Pacemake)
            {
                num++;
            }
            // The pacemaker checkbox and its label are shown or hidden together, and both follow
            // the same Pacemake flag that added its slot above.
            chkPacemaker.Visible = formPatientInfoSetting.Pacemake;
            label_Pacemaker.Visible = formPatientInfoSetting.Pacemake;
            SetBounds(Screen.GetBounds(this).Width / 2 - Width / 2, Screen.GetBounds(this).Height / 2 - Height / 2, Width, Height, BoundsSpecified.Location);
            // Each band of three slots adds 37 pixels. For example, 8 slots fall in the 7–9 band
            // and give 111, and 16 or more stop at 222. A count of 0 reaches the last branch and
            // collapses the panel to 0.
            if (num > 0 && num <= 3)
            {
                flowLayoutPanel20.Height = 37;
            }
            else if (num >= 4 && num <= 6)
            {
                flowLayoutPanel20.Height = 74;
            }
            else if (num >= 7 && num <= 9)
            {
                flowLayoutPanel20.Height = 111;
            }
            else if (num >= 10 && num <= 12)
            {
                flowLayoutPanel20.Height = 148;
            }
            else if (num >= 13 && num <= 15)
            {
                flowLayoutPanel20.Height = 185;
            }
            else if (num >= 16)
            {
                flowLayoutPanel20.Height = 222;
            }
            else
            {
                flowLayoutPanel20.Height = 0;
            }
        }

        /// <summary>
        /// Shows or hides the history and diagnosis fields and sets flowLayoutPanel21 to 38 pixels
        /// per field, capped at 228 for six fields. It must run after LoadOtherControl, because
        /// ixsanixGroupBox2 is sized from both panels.
        /// </summary>
        private void LoadOtherControl1()
        {
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();
            int num = 0;
            // Each of the six flags in this method adds one slot.
            tbLpnlExamReason.Visible = formPatientInfoSetting.ExamReason;
            if (formPatientInfoSetting.ExamReason)
            {
                num++;
            }

            tbLpnlDiseaseHistory.Visible = formPatientInfoSetting.DiseaseHistory;
            if (formPatientInfoSetting.DiseaseHistory)
            {
                num++;
            }

            tbLpnlMedicineHistory.Visible = formPatientInfoSetting.MedicineHistory;
            if (formPatientInfoSetting.MedicineHistory)
            {
                num++;
            }
            tbLpnlDOCTORADVICE.Visible = formPatientInfoSetting.DOCTORADVICE;
            if (formPatientInfoSetting.DOCTORADVICE)
            {
                num++;
            }
            tbLpnlClinSymp.Visible = formPatientInfoSetting.ClinDiag;
            if (formPatientInfoSetting.ClinDiag)
            {
                num++;
            }
            tableLayoutPanel3.Visible = formPatientInfoSetting.chekmsg;
            if (formPatientInfoSetting.chekmsg)
            {
                num++;
            }
            SetBounds(Screen.GetBounds(this).Width / 2 - Width / 2, Screen.GetBounds(this).Height / 2 - Height / 2, Width, Height, BoundsSpecified.Location);
            // Each slot adds 38 pixels. For example, 3 fields give 114, and a count of 0 falls
            // through to the final branch and gives 0.
            if (num == 1)
            {
                flowLayoutPanel21.Height = 38;
            }
            else if (num == 2)
            {
                flowLayoutPanel21.Height = 76;
            }
            else if (num == 3)
            {
                flowLayoutPanel21.Height = 114;
            }
            else if (num == 4)
            {
                flowLayoutPanel21.Height = 152;
            }
            else if (num == 5)
            {
                flowLayoutPanel21.Height = 190;
            }
            else
            {
                flowLayoutPanel21.Height = (num >= 6) ? 228 : 0;
            }
            // ixsanixGroupBox2 has to be as tall as the two panels stacked together. If
            // LoadOtherControl has not run yet, this uses a stale flowLayoutPanel20 height.
            ixsanixGroupBox2.Height = flowLayoutPanel21.Height + flowLayoutPanel20.Height;
            // Only Top is recomputed, from the form's current Height, so the form is centred
            // vertically again while its horizontal position stays where SetBounds put it.
            Top = (Screen.GetBounds(this).Height - Height) / 2;
        }

        /// <summary>
        /// Uses the configured Custom1 title as the label text. If that title is null or empty, it
        /// falls back to the localized "Custom_1" string, whose default is "自定义1".
        /// </summary>
        private void InitCustomFirstName()
        {
            try
            {
                string custom1Title = Common.Custom1Title;
                if (!string.IsNullOrEmpty(custom1Title))
                {
                    label_Custom1.Text = custom1Title;
                }
                else
                {
                    label_Custom1.Text = MultiLanguageSet.GetString("Custom_1", "自定义1");
                }
                // The tooltip is formatted with the configured title even when that title is
                // empty, in which case the placeholder becomes empty text. A format error, or any
                // other exception here, is written to the error log rather than shown.
                txtCustom1.TooltipMessage = string.Format(txtCustom1.TooltipMessage, custom1Title);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Does the same as InitCustomFirstName, but for the second custom field, using
        /// Common.Custom2Title and the "Custom_2" fallback.
        /// </summary>
        private void InitCustomSecondName()
        {
            try
            {
                string custom2Title = Common.Custom2Title;
                if (!string.IsNullOrEmpty(custom2Title))
                {
                    label_Custom2.Text = custom2Title;
                }
                else
                {
                    label_Custom2.Text = MultiLanguageSet.GetString("Custom_2", "自定义2");
                }
                txtCustom2.TooltipMessage = string.Format(txtCustom2.TooltipMessage, custom2Title);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// This and the three setters below are the targets that GetBarCodeData passes to
        /// Control.Invoke, so each assignment runs on the thread that owns the control.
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
        /// Selects a sex entry by index, marshalling through Invoke when called off the UI thread.
        /// Index 0 matches the male code, 1 the female code, and 2 is the fallback.
        /// </summary>
        private void SetSexIndex(int index)
        {
            if (cbosex.InvokeRequired)
            {
                cbosex.Invoke(new MethodInvoker(() => cbosex.SelectedIndex = index));
            }
            else
            {
                cbosex.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Public entry for scanned data, which may arrive on a non-UI thread, so each control is
        /// checked with InvokeRequired. A null or empty value leaves its field untouched, except
        /// sex, which then falls back to index 2.
        /// </summary>
        public void GetBarCodeData(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2)
        {
            //标识号
            if (!string.IsNullOrEmpty(txtId))
            {
                if (txtPatientID.InvokeRequired)
                {
                    txtPatientID.Invoke(new ChangeText(Changetxt), txtPatientID, txtId);
                }
                else
                {
                    txtPatientID.Text = txtId;
                }
            }

            //自定义1
            if (!string.IsNullOrEmpty(customer1))
            {
                if (txtCustom1.InvokeRequired)
                {
                    txtCustom1.Invoke(new ChangeCboText(ChangeCboTxt), txtCustom1, customer1);
                }
                else
                {
                    txtCustom1.Text = customer1;
                }
            }

            //自定义2
            if (!string.IsNullOrEmpty(customer2))
            {
                if (txtCustom2.InvokeRequired)
                {
                    txtCustom2.Invoke(new ChangeCboText(ChangeCboTxt), txtCustom2, customer2);
                }
                else
                {
                    txtCustom2.Text = customer2;
                }
            }
            // The joined name is only used when the Name setting is off, where it fills txtName as
            // a single field. For example, "Li" and "Wei" become "LiWei", with no separator.
            string text = FirstName + LastName;
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();
            // With Name on, FirstName goes into textBoxRegex_LastName and LastName into txtName,
            // exactly as assigned here.
            if (formPatientInfoSetting.Name)
            {
                if (!string.IsNullOrEmpty(FirstName))
                {
                    if (textBoxRegex_LastName.InvokeRequired)
                    {
                        textBoxRegex_LastName.Invoke(new ChangeText(Changetxt), textBoxRegex_LastName, FirstName);
                    }
                    else
                    {
                        textBoxRegex_LastName.Text = FirstName;
                    }
                }
                if (!string.IsNullOrEmpty(LastName))
                {
                    if (txtName.InvokeRequired)
                    {
                        txtName.Invoke(new ChangeText(Changetxt), txtName, LastName);
                    }
                    else
                    {
                        txtName.Text = LastName;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(text))
            {
                if (txtName.InvokeRequired)
                {
                    txtName.Invoke(new ChangeText(Changetxt), txtName, text);
                }
                else
                {
                    txtName.Text = text;
                }
            }

            //性别
            if (!string.IsNullOrEmpty(Sex))
            {
                // Only Sex is trimmed, and MCode and Fcode are compared as given. For example, " M
                // " matches an MCode of "M" and selects index 0.
                if (Sex.Trim() == MCode)
                {
                    // Like the other fields, the sex selection is marshalled to the UI thread
                    // when needed.
                    SetSexIndex(0);
                }
                else if (Sex.Trim() == Fcode)
                {
                    SetSexIndex(1);
                }
                else
                {
                    SetSexIndex(2);
                }
            }
            else
            {
                SetSexIndex(2);
            }
            //日期
            try
            {
                // The parts are joined with dashes and parsed with the current culture, so Year
                // "1980", Month "5" and Day "7" give 7 May 1980. An empty or invalid part makes
                // the parse throw, the empty catch ignores it, and dtpBirth keeps its previous
                // value.
                DateTime newPatient_Date = Convert.ToDateTime(Year + "-" + Month + "-" + Day);
                if (dtpBirth.InvokeRequired)
                {
                    dtpBirth.Invoke(new ChangeDt(ChangeDatetime), dtpBirth, newPatient_Date);
                }
                else
                {
                    dtpBirth.Value = newPatient_Date;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The checks run in order, and the first one that fails shows a message and returns before
        /// Common.IsOk is set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SystemSetting systemSetting = new SystemSetting();
                // A diagnosing physician is required only when DICOM is on, ECG structured-report
                // creation is enabled and the exercise-ECG option is not selected. All three must
                // hold together.
                if (Common.IsDicom && systemSetting.IsCreateECGSR && !radioButtonExerciseECG.Checked && string.IsNullOrEmpty(cboDiagPhysician.Text))
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("DiagPhyCanNotBeNULLWhenCreateECGSR", "生成结构化报告时，诊断医生不能为空！"), null);
                    return;
                }
                if (tbLpnlBirthday.Visible)
                {
                    DateTime value = dtpBirth.Value;
                    // A negative result means the birth date is later than the current time and is
                    // rejected. A birth date of today passes as long as its time is not in the
                    // future.
                    if (DateTime.Compare(DateTime.Now, dtpBirth.Value) < 0)
                    {
                        ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CheckTheBirth", "请输入正确的出生日期！"), "");
                        return;
                    }
                }
                // Common.IsOk is set before SampleECGData runs, so it is already true even if that
                // call throws. Such an exception is shown in the error dialog below.
                Common.IsOk = true;
                SampleECGData();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowErrorDialog(ex.Message, ex.ToString());
            }
        }
    }
}
