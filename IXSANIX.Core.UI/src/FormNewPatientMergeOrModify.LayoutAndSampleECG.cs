/*
 * Lays out the patient-information form and turns its input into a merged, new or modified patient
 * record before ECG sampling starts. LoadOtherControl and LoadOtherControl1 show or hide optional
 * field panels based on FormPatientInfoSetting, then size two flow panels from how many are
 * visible. The second method also sets the group box height from both panel heights, so it relies
 * on the first having run. GetBarCodeData fills fields from scanned values and can be called from
 * a non-UI thread, marshalling each write through Invoke. btnOK_Click checks the birth date and
 * calls SampleECGData, which validates input, remembers new dropdown entries, may create users and
 * departments in a local database, then merges, creates or modifies the record and may open
 * FormSampleViewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;
using IXSANIX.Core.Scan;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.UI;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.ElectronicSignature;
using MultiLanguageLibrary;
using IXSANIX.Server.ExerciseECG;
using System.Xml.XPath;
using System.Resources;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatientMergeOrModify : Form
    {
        #region Method
        /// <summary>
        /// Each optional panel's visibility is copied from its FormPatientInfoSetting flag. Each
        /// enabled flag adds one to countoftable, and that count picks the height of
        /// flowLayoutPanel20. The form is also centred on its screen.
        /// </summary>
        private void LoadOtherControl()
        {
            Setting.FormPatientInfoSetting ps = new Setting.FormPatientInfoSetting();
            // This count stands in for the number of slots the upper flow panel must hold. It is
            // only turned into a height at the end.
            int countoftable = 0;
            this.tbLpnlReqDept.Visible = ps.ReqDeptName;
            if (ps.ReqDeptName)
            {
                countoftable++;
            }


            this.tbLpnl_AppointID.Visible = ps.AppointID;
            if (ps.AppointID)
            {
                countoftable++;
            }


            this.tbLpnlExamDept.Visible = ps.PerformedBy;
            if (ps.PerformedBy)
            {
                countoftable++;
            }


            this.tbLpnlMachine.Visible = ps.Device;
            if (ps.Device)
            {
                countoftable++;
            }


            this.tbLpnlPatientSource.Visible = ps.PatientSource;
            if (ps.PatientSource)
            {
                countoftable++;
            }


            this.tbLpnlVisitID.Visible = ps.VisitID;
            if (ps.VisitID)
            {
                countoftable++;
            }

            this.tbLpnlSickBedNo.Visible = ps.SickBedNo;
            if (ps.SickBedNo)
            {
                countoftable++;
            }


            this.tbLpnlPressure.Visible = ps.Pressure;
            if (ps.Pressure)
            {
                countoftable++;
            }


            this.tbLpnlWardNo.Visible = ps.WardNo;
            if (ps.WardNo)
            {
                countoftable++;
            }


            this.tbLpnlReqPhysician.Visible = ps.ReqPhysician;
            if (ps.ReqPhysician)
            {
                countoftable++;
            }

            this.tbLpnlCustom1.Visible = ps.Custom1;
            if (ps.Custom1)
            {
                countoftable++;
            }

            this.tbLpnlCustom2.Visible = ps.Custom2;
            if (ps.Custom2)
            {
                countoftable++;
            }

            this.tbLpnlTechnician.Visible = ps.Technician;
            if (ps.Technician)
            {
                countoftable++;
            }

            this.tbLpnlDiagPhysician.Visible = ps.Reporter;
            if (ps.Reporter)
            {
                countoftable++;
            }

            this.tbLpnl_PRIORITY.Visible = ps.PRIORITY;
            if (ps.PRIORITY)
            {
                countoftable++;
            }

            string ci = CultureInfo.CurrentCulture.Name;
            // The rate/fee panel can only appear under the zh-CN or en-US culture. Under any other
            // culture it stays hidden whatever ps.Rate says.
            if (!ci.Equals("zh-CN") && !ci.Equals("en-US"))
            {
                tableLayoutPanel_RateFee.Visible = false;
            }
            else
            {
                tableLayoutPanel_RateFee.Visible = ps.Rate;
            }

            if (ps.Rate)
            {
                countoftable++;
            }

            // Modify mode counts one extra slot, although this method toggles no panel for it.
            if (isModify)
            {
                countoftable++;
            }

            this.chkPacemaker.Visible = ps.Pacemake;
            this.label_Pacemaker.Visible = ps.Pacemake;
            // Only the location is changed, which centres the form. For example, a 1920×1080
            // screen and an 800×600 form give x = 960 − 400 = 560 and y = 540 − 300 = 240.
            this.SetBounds((Screen.GetBounds(this).Width / 2) - (this.Width / 2), (Screen.GetBounds(this).Height / 2) - (this.Height / 2), this.Width, this.Height, BoundsSpecified.Location);

            // Heights grow in steps of 37 px for every three slots, which reads as rows of three.
            // For example, 5 slots fall in 4–6 and give 74 px, and 16 or more are capped at 222
            // px. A count of 0 reaches the final else and collapses the panel to 0.
            if (countoftable > 0 && countoftable <= 3)
            {
                flowLayoutPanel20.Height = 37;
            }
            else if (countoftable >= 4 && countoftable <= 6)
            {
                flowLayoutPanel20.Height = 74;
            }
            else if (countoftable >= 7 && countoftable <= 9)
            {
                flowLayoutPanel20.Height = 111;
            }
            else if (countoftable >= 10 && countoftable <= 12)
            {
                flowLayoutPanel20.Height = 148;
            }
            else if (countoftable >= 13 && countoftable <= 15)
            {
                flowLayoutPanel20.Height = 185;
            }
            else if (countoftable >= 16)
            {
                flowLayoutPanel20.Height = 222;
            }
            else
            {
                flowLayoutPanel20.Height = 0;
            }
        }

        /// <summary>
        /// This works like LoadOtherControl for the history-type fields and sizes
        /// flowLayoutPanel21. It then fits the group box to both flow panels and re-centres the
        /// form vertically.
        /// </summary>
        private void LoadOtherControl1()
        {
            Setting.FormPatientInfoSetting ps = new Setting.FormPatientInfoSetting();
            int countoftable = 0;
            this.tbLpnlExamReason.Visible = ps.ExamReason;
            if (ps.ExamReason)
            {
                countoftable++;
            }


            this.tbLpnlDiseaseHistory.Visible = ps.DiseaseHistory;
            if (ps.DiseaseHistory)
            {
                countoftable++;
            }


            this.tbLpnlMedicineHistory.Visible = ps.MedicineHistory;
            if (ps.MedicineHistory)
            {
                countoftable++;
            }


            this.tbLpnlDOCTORADVICE.Visible = ps.DOCTORADVICE;
            if (ps.DOCTORADVICE)
            {
                countoftable++;
            }


            this.tbLpnlClinSymp.Visible = ps.ClinDiag;
            if (ps.ClinDiag)
            {
                countoftable++;
            }

            tableLayoutPanel3.Visible = ps.chekmsg;
            if (ps.chekmsg)
            {
                countoftable++;
            }

            this.SetBounds((Screen.GetBounds(this).Width / 2) - (this.Width / 2), (Screen.GetBounds(this).Height / 2) - (this.Height / 2), this.Width, this.Height, BoundsSpecified.Location);
            // Each visible panel here takes a full 38 px row. For example, 3 panels give 114 px, 6
            // or more are capped at 228 px, and 0 gives 0.
            if (countoftable == 1)
            {
                flowLayoutPanel21.Height = 38;
            }
            else if (countoftable == 2)
            {
                flowLayoutPanel21.Height = 76;
            }
            else if (countoftable == 3)
            {
                flowLayoutPanel21.Height = 114;
            }
            else if (countoftable == 4)
            {
                flowLayoutPanel21.Height = 152;
            }
            else if (countoftable == 5)
            {
                flowLayoutPanel21.Height = 190;
            }
            else if (countoftable >= 6)
            {
                flowLayoutPanel21.Height = 228;
            }
            else
            {
                flowLayoutPanel21.Height = 0;
            }

            // This reads flowLayoutPanel20.Height as LoadOtherControl left it. If that method has
            // not run first, the group box is sized from the designer height instead.
            this.ixsanixGroupBox2.Height = flowLayoutPanel21.Height + flowLayoutPanel20.Height;
            // The form is re-centred vertically after its content height has changed. For example,
            // a 1080 px screen and a 700 px form give Top = 190.
            this.Top = (Screen.GetBounds(this).Height - this.Height) / 2;
        }

        //自定义1
        private void InitCustomFirstName()
        {

            try
            {
                // A configured Custom1 title wins. When it is null or empty, the label falls back
                // to the localized "Custom_1" text.
                string customFirstName = Common.Custom1Title;
                if (!string.IsNullOrEmpty(customFirstName))
                { this.label_Custom1.Text = customFirstName; }
                else
                { this.label_Custom1.Text = MultiLanguageSet.GetString("Custom_1", "自定义1"); }

                // The tooltip text is used as a format string with the title as argument {0}. A
                // null or empty title formats as an empty string. A format exception is only
                // logged, and the label text set above is kept.
                this.txtCustom1.TooltipMessage = string.Format(this.txtCustom1.TooltipMessage, customFirstName);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }

        //自定义2
        private void InitCustomSecondName()
        {
            try
            {
                string Custom2Title = Common.Custom2Title;
                if (!string.IsNullOrEmpty(Custom2Title))
                { this.label_Custom2.Text = Custom2Title; }
                else
                { this.label_Custom2.Text = MultiLanguageSet.GetString("Custom_2", "自定义2"); }
                // This does the same as the Custom1 case: the tooltip's {0} placeholder receives
                // the configured title, which is empty when no title is set.
                this.txtCustom2.TooltipMessage = string.Format(this.txtCustom2.TooltipMessage, Custom2Title);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// These four setters exist so they can be wrapped in the ChangeText, ChangeCboText and
        /// ChangeDt delegates and passed to Control.Invoke, which runs them on the control's UI
        /// thread.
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
        /// This sets the sex combo box's index, marshalling to the UI thread when called from
        /// another thread. Index 0, 1 and 2 are chosen by GetBarCodeData.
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
        /// Fills the form from scanned barcode fields. Empty values never overwrite what is already
        /// typed, except sex, which falls back to index 2. Every write checks InvokeRequired, so a
        /// scanner thread can call this directly.
        /// </summary>
        public void GetBarCodeData(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2)
        {
            if (!string.IsNullOrEmpty(txtId))
            {
                if (txtPatientID.InvokeRequired)
                {
                    txtPatientID.Invoke(new ChangeText(Changetxt), new object[] { txtPatientID, txtId });
                }
                else
                {
                    txtPatientID.Text = txtId;
                }
            }

            if (!string.IsNullOrEmpty(customer1))
            {
                if (txtCustom1.InvokeRequired)
                {
                    // txtCustom1 is a ComboBox, so it goes through ChangeCboTxt rather than
                    // Changetxt.
                    txtCustom1.Invoke(new ChangeCboText(ChangeCboTxt), new object[] { txtCustom1, customer1 });
                }
                else
                {
                    txtCustom1.Text = customer1;
                }
            }

            if (!string.IsNullOrEmpty(customer2))
            {
                if (txtCustom2.InvokeRequired)
                {
                    txtCustom2.Invoke(new ChangeCboText(ChangeCboTxt), new object[] { txtCustom2, customer2 });
                }
                else
                {
                    txtCustom2.Text = customer2;
                }
            }

            string name = FirstName + LastName;
            Setting.FormPatientInfoSetting ps = new Setting.FormPatientInfoSetting();
            // When the name setting is on, the two name parts go to separate boxes: FirstName into
            // textBoxRegex_LastName and LastName into txtName. Otherwise both are joined into
            // txtName.
            if (ps.Name)
            {
                if (!string.IsNullOrEmpty(FirstName))
                {
                    if (textBoxRegex_LastName.InvokeRequired)
                    {
                        textBoxRegex_LastName.Invoke(new ChangeText(Changetxt), new object[] { textBoxRegex_LastName, FirstName });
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
                        txtName.Invoke(new ChangeText(Changetxt), new object[] { txtName, LastName });
                    }
                    else
                    {
                        this.txtName.Text = LastName;
                    }
                }
            }
            else
            {
                // The parts are joined with no separator, so "A" and "B" give "AB". If both are
                // empty, txtName is left unchanged.
                if (!string.IsNullOrEmpty(name))
                {
                    if (txtName.InvokeRequired)
                    {
                        txtName.Invoke(new ChangeText(Changetxt), new object[] { txtName, name });
                    }
                    else
                    {
                        this.txtName.Text = name;
                    }
                }
            }
            // The trimmed sex code is compared with the supplied male and female codes. A match
            // gives index 0 or 1, and anything else, including null or empty, gives index 2.
            if (!string.IsNullOrEmpty(Sex))
            {
                if (Sex.Trim() == MCode)
                {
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
            // The date is built as "Year-Month-Day", so 1980, 5 and 3 give "1980-5-3", which is
            // parsed by Convert.ToDateTime under the current culture. Empty or invalid parts, or a
            // date the picker rejects, throw an exception that is swallowed, and dtpBirth keeps
            // its old value.
            try
            {
                DateTime dtm = Convert.ToDateTime(Year + "-" + Month + "-" + Day);
                if (dtpBirth.InvokeRequired)
                {
                    dtpBirth.Invoke(new ChangeDt(ChangeDatetime), new object[] { dtpBirth, dtm });
                }
                else
                {
                    dtpBirth.Value = dtm;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// OK handler. A birth date in the future is rejected only while the birthday panel is
        /// visible. Any exception from SampleECGData, including ones it does not catch itself, ends
        /// up in the error dialog here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbLpnlBirthday.Visible)
                {
                    // A negative comparison means dtpBirth is later than now. The method returns
                    // before Common.IsOk is set.
                    if (DateTime.Compare(DateTime.Now, this.dtpBirth.Value) < 0)
                    {
                        ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CheckTheBirth", "请输入正确的出生日期！"), "");
                        return;
                    }
                }
                // IsOk is set before SampleECGData runs its own checks. It therefore stays true
                // even if those checks return early.
                Common.IsOk = true;
                SampleECGData();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowErrorDialog(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// Validates the form, saves remembered dropdown values and, for a local database, creates
        /// missing users, roles and departments. It then merges, creates or modifies the patient
        /// record. One ErrorPromptDialog is shared by all validation failures, and each failure
        /// returns before anything is saved.
        /// </summary>
        private void SampleECGData()
        {
            // The AutoMatch instance is closed before validation, so it is closed even if
            // validation later stops the save.
            AutoMatch.Instance.Close();
            ErrorPromptDialog err = new ErrorPromptDialog();
            string createNewPatientTxt = MultiLanguageSet.GetString("CreateNewPatient", "新建病人");
            string failTxt = MultiLanguageSet.GetString("Failed001", "失败");
            string remindWords = MultiLanguageSet.GetString("Attention", "请注意");
            err.ErrorMessage = createNewPatientTxt + failTxt;
            // The detail text starts with the reminder text and one separator character. The later
            // blood-pressure and exam-department checks append their message to this same prefix.
            err.ErrorDetail = remindWords + Convert.ToChar(58);
            // Collected field errors are listed in textboxErrorsList order and numbered from 1.
            // For example, two entries produce "1.<first>" and "2.<second>" on separate lines.
            if (textboxErrors.Count != 0)
            {
                int num = 1;
                foreach (int i in textboxErrorsList)
                {
                    err.ErrorDetail += Environment.NewLine
                        + num.ToString() + "." + textboxErrors[i];
                    num++;
                }
                err.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.Error);
                return;
            }
            try
            {
                Info infos = new Info();

                // The same pattern repeats for each remembered list. When Info returns a list, the
                // text is non-empty and not yet stored, the value is saved through Info and
                // inserted at the top of the dropdown if missing. A null list skips both steps.
                List<string> wardnoList = infos.GetWardNO();
                if (wardnoList != null && this.comboBox_wardNO.Text != "" && !wardnoList.Contains(this.comboBox_wardNO.Text))
                {
                    infos.SetWardNO(this.comboBox_wardNO.Text);
                    if (!this.comboBox_wardNO.Items.Contains(this.comboBox_wardNO.Text))
                    {
                        this.comboBox_wardNO.Items.Insert(0, this.comboBox_wardNO.Text);
                    }
                }
                List<string> requestDocList = infos.GetRequestDoc();
                if (requestDocList != null && this.comboBox_requestDoctor.Text != "" && !requestDocList.Contains(this.comboBox_requestDoctor.Text))
                {
                    infos.SetRequestDoc(this.comboBox_requestDoctor.Text);
                    if (!this.comboBox_requestDoctor.Items.Contains(this.comboBox_requestDoctor.Text))
                    {
                        this.comboBox_requestDoctor.Items.Insert(0, this.comboBox_requestDoctor.Text);
                    }
                }
                List<string> calcDiagnoses = infos.GetClinicalDiagnose();
                if (calcDiagnoses != null && cboClinicalDiagnose.Text != "" && !calcDiagnoses.Contains(cboClinicalDiagnose.Text))
                {
                    infos.SetClinicalDiagnose(this.cboClinicalDiagnose.Text);
                    if (!this.cboClinicalDiagnose.Items.Contains(this.cboClinicalDiagnose.Text))
                    {
                        this.cboClinicalDiagnose.Items.Insert(0, this.cboClinicalDiagnose.Text);
                    }
                }
                List<string> examReasonList = infos.GetExamPurpose();
                if (examReasonList != null && this.comboBox_examPurpose.Text != "" && !examReasonList.Contains(this.comboBox_examPurpose.Text))
                {
                    infos.SetExamPurpose(this.comboBox_examPurpose.Text);
                    if (!this.comboBox_examPurpose.Items.Contains(this.comboBox_examPurpose.Text))
                    {
                        this.comboBox_examPurpose.Items.Insert(0, this.comboBox_examPurpose.Text);
                    }
                }
                Setting.FormPatientInfoSetting ps = new Setting.FormPatientInfoSetting();
                List<string> custom1List = infos.GetCustom1();
                if (custom1List != null && this.txtCustom1.Text != "" && !custom1List.Contains(this.txtCustom1.Text))
                {
                    if (!this.txtCustom1.Items.Contains(this.txtCustom1.Text))
                    {
                        this.txtCustom1.Items.Insert(0, this.txtCustom1.Text);
                    }
                    // Custom1 and Custom2 values are added to the dropdown in both modes. They are
                    // only persisted through Info when a new patient is being created.
                    if (!isModify)

                    {
                        infos.SetCustom1(this.txtCustom1.Text);

                    }
                }
                List<string> custom2List = infos.GetCustom2();
                if (custom2List != null && this.txtCustom2.Text != "" && !custom2List.Contains(this.txtCustom2.Text))
                {
                    if (!this.txtCustom2.Items.Contains(this.txtCustom2.Text))
                    {
                        this.txtCustom2.Items.Insert(0, this.txtCustom2.Text);
                    }
                    if (!isModify)

                    {
                        infos.SetCustom2(this.txtCustom2.Text);

                    }
                }

                List<string> historyList = infos.GetHistory();
                if (historyList != null && this.cboHistory.Text != "" && !historyList.Contains(this.cboHistory.Text))
                {
                    infos.SetHistory(this.cboHistory.Text);
                    if (!this.cboHistory.Items.Contains(this.cboHistory.Text))
                    {
                        this.cboHistory.Items.Insert(0, this.cboHistory.Text);
                    }
                }
                List<string> drugList = infos.GetDrug();
                if (drugList != null && this.comboBox_drug.Text != "" && !drugList.Contains(this.comboBox_drug.Text))
                {
                    infos.SetDrug(this.comboBox_drug.Text);
                    if (!this.comboBox_drug.Items.Contains(this.comboBox_drug.Text))
                    {
                        this.comboBox_drug.Items.Insert(0, this.comboBox_drug.Text);
                    }
                }

                // Only a local database gets the automatic creation of users, roles and request
                // departments for names typed rather than picked from the lists.
                if (dbType.AccessDbType == "Local")
                {
                    AcUcServerConfig server = AcUcServerConfig.GetInstance();
                    byte[] bytepassw = new byte[0];
                    TextBoxCrypto txtboxcrypto = new TextBoxCrypto();
                    // Each auto-created user is given a fresh random 12-byte value as its password
                    // source. Base64-encoded, it is 16 characters, and the TextEncrypt result is
                    // what gets stored.
                    byte[] randomBytes = new byte[12];
                    using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                    {
                        rng.GetBytes(randomBytes);
                    }
                    txtboxcrypto.Text = Convert.ToBase64String(randomBytes);
                    // A null SelectedValue with non-blank text means the technician name was typed
                    // rather than chosen. A user ID is generated from the name, and the user is
                    // inserted only if no row with that ID exists.
                    if (this.cboTechnician.SelectedValue == null && this.cboTechnician.Text.Trim() != "")
                    {
                        string technicianUserID = PatientInformation.GenerateUserID(this.cboTechnician.Text.Trim());
                        if (server.GetUserTableByUserID(technicianUserID).Rows.Count == 0)
                        {
                            server.InsertUser(technicianUserID, txtboxcrypto.TextEncrypt, this.cboTechnician.Text.Trim(), (string)this.comboBox_examDept.SelectedValue, "0", DateTime.Now, bytepassw);
                        }
                        // The role is deleted and then re-inserted, so the user holds the
                        // examining-doctor role whether or not it was already assigned.
                        server.DeleteRoleOfUser(technicianUserID, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                        server.InsertRoleOfUser(technicianUserID, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                    }
                    if (this.cboDiagPhysician.SelectedValue == null && this.cboDiagPhysician.Text.Trim() != "")
                    {
                        string reporterUserID = PatientInformation.GenerateUserID(this.cboDiagPhysician.Text.Trim());
                        // When the diagnosing physician has the same name as the technician, the
                        // user row created just above is reused. Only the physician role is added
                        // to it.
                        if (this.cboDiagPhysician.Text.Trim() != this.cboTechnician.Text.Trim() &&
                            server.GetUserTableByUserID(reporterUserID).Rows.Count == 0)
                        {
                            server.InsertUser(reporterUserID, txtboxcrypto.TextEncrypt, this.cboDiagPhysician.Text.Trim(), (string)this.comboBox_examDept.SelectedValue, "0", DateTime.Now, bytepassw);
                        }
                        server.DeleteRoleOfUser(reporterUserID, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                        server.InsertRoleOfUser(reporterUserID, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                    }
                    // A typed request department is stored and the cached ReqDeptData is reloaded.
                    // The search and register views are then notified, so their lists pick up the
                    // new entry.
                    if (this.comboBox_requestDept.SelectedValue == null && this.comboBox_requestDept.Text.Trim() != "")
                    {
                        AcServerConfigBaseSetting st = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                        st.InsertReqDept(this.comboBox_requestDept.Text.Trim());
                        DataDictionary.ReqDeptData = AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                        UcSearchRetrieve.InvokingEvent();
                        UcSearchRegister.InvokingEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while remembering entries or creating users are only logged. Validation
                // and saving continue afterwards.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }

            // Blood pressure must be entered completely or not at all. For example, a systolic
            // value with an empty diastolic box is rejected.
            if (this.txtSystolic.Text != "" || this.txtDiastolic.Text != "")
            {
                if (this.txtSystolic.Text == "" || this.txtDiastolic.Text == "")
                {
                    string inputTheFulBloodPress = MultiLanguageSet.GetString("InputSystolic_Diastolic", "请完整的输入血压！");
                    err.ErrorDetail += Environment.NewLine + inputTheFulBloodPress;
                    err.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.Error);
                    return;
                }
            }
            // An exam department must be chosen from the list. Its value is later used when saving
            // the registration defaults.
            if (this.comboBox_examDept.SelectedValue == null)
            {
                string selectExamDepttxt = MultiLanguageSet.GetString("SelectExamDept", "请选择检查科室！");
                err.ErrorDetail += Environment.NewLine + selectExamDepttxt;
                err.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.Error);
                return;
            }
            checkModified = false;
            PatientInformation patientInfo;
            // Merge mode hands the form's values back through Common.PatientInfo and closes the
            // form. Nothing is written to the database here.
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                Common.PatientInfo = EvaluateFromViewer();
                Close();
                return;
            }

            // 209715200 bytes is 200 × 1024 × 1024. When CheckIsFreeSpaceEnough returns false, the
            // method returns before any record is created.
            if (!isModify)
            {
                //新建时需要判断磁盘是否可用200M以上空间
                if (!Common.CheckIsFreeSpaceEnough(209715200L, true))
                {
                    return;
                }
                patientInfo = EvaluateFromViewer();
                if (!this.tbLpnlBirthday.Visible)
                {
                    patientInfo.BirthDate = null;
                }
                // The birth date is dropped when the birthday panel is hidden or the age is
                // missing or zero, so only the age fields are saved.
                if (patientInfo.Age == null || patientInfo.Age == 0)
                {
                    patientInfo.BirthDate = null;
                }
                // AddNewRecord returns the stored record, which may carry a different PatientID. A
                // null result shows the failure message and leaves the form open.
                patientInfo = Common.AddNewRecord(patientInfo);//新建
                if (patientInfo != null)
                {
                    /******************流水号构建时,可设置成自动增长方式******************/
                    string preBuildIDPostix = systemSettingUI.BuildIDPostfix;

                    // The serial postfix is advanced only when the saved ID equals prefix +
                    // current postfix and the ID type is "Accumulative". A manually typed ID
                    // leaves the counter unchanged.
                    if ((patientInfo.PatientID == systemSettingUI.BuildIDPrefix + preBuildIDPostix)
                        && systemSettingUI.BuildIDType == "Accumulative")
                    {
                        long intPreBuildIDPostix = 0;
                        int preBuildIDPostixLen = preBuildIDPostix.Length;
                        string curBuildIDPostix = string.Empty;

                        // A non-numeric postfix makes Convert.ToInt64 throw, which is handled in
                        // btnOK_Click. The new value is left-padded with zeros back to the old
                        // length. For example, "0099" becomes 100 and then "0100".
                        intPreBuildIDPostix = Convert.ToInt64(preBuildIDPostix) + 1;

                        // Values from 10000000000 upward wrap to 1. For example, "9999999999"
                        // becomes "0000000001".
                        if (intPreBuildIDPostix >= 10000000000)
                        {
                            intPreBuildIDPostix = 1;
                        }

                        int padLen = preBuildIDPostixLen - intPreBuildIDPostix.ToString().Length;

                        if (padLen > 0)
                        {
                            curBuildIDPostix = new string('0', padLen) + intPreBuildIDPostix.ToString();
                        }
                        else
                        {
                            curBuildIDPostix = intPreBuildIDPostix.ToString();
                        }
                        systemSettingUI.BuildIDPostfix = curBuildIDPostix;
                        systemSettingUI.SaveSystemSetting();
                    }
                    try
                    {
                        custom.RegisterExamType = patientInfo.ExamClass;
                        custom.RegisterExamItem = patientInfo.ExamItem;
                        // These values become the defaults for the next registration. If any
                        // SelectedValue used here is null, the exception skips the remaining
                        // assignments and custom.Save, and is only logged.
                        custom.RegisterPatientSource = this.comboBox_patientComeFrom.SelectedValue.ToString();
                        custom.RegisterExamDept = this.comboBox_examDept.SelectedValue.ToString();
                        custom.RegisterRace = this.comboBox_race.SelectedIndex.ToString();
                        if (this.cbosex.SelectedValue != null)
                        {
                            custom.RegisterSex = this.cbosex.SelectedValue.ToString();
                        }
                        if (!string.IsNullOrEmpty(this.cboDiagPhysician.Text))
                        {
                            custom.DiagPhysician = this.cboDiagPhysician.Text.Trim();
                        }
                        else
                        {
                            custom.DiagPhysician = null;
                        }
                        if (!string.IsNullOrEmpty(this.cboTechnician.Text))
                        {
                            custom.Technician = this.cboTechnician.Text.Trim();
                        }
                        else
                        {
                            custom.Technician = null;
                        }
                        Setting.FormPatientInfoSetting ps = new Setting.FormPatientInfoSetting();
                        // The Custom1 and Custom2 text is kept as a default only when its matching
                        // "Memery" setting is on.
                        if (ps.Custom1Memery)
                        {
                            custom.Custom1 = this.txtCustom1.Text;
                        }
                        if (ps.Custom2Memery)
                        {
                            custom.Custom2 = this.txtCustom2.Text;
                        }
                        custom.Save();
                    }
                    catch (Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }
                    checkModified = false;
                    try
                    {
                        // Any sample viewer already open is closed and cleared from Common before
                        // a new one is created.
                        if (Common.samleViewer != null)
                        {
                            Common.samleViewer.Close();
                            Common.samleViewer = null;
                        }

                        // This form is closed first, and then the sample viewer for the new record
                        // is shown modally.
                        Close();
                        FormSampleViewer sampleViewer = new FormSampleViewer(patientInfo, true);
                        Common.isSampleViewer = true;
                        sampleViewer.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }

                }
                else
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("NewRecordFail", "新建病人信息失败！"), null);//新建失败
                    return;
                }
            }
            else
            {
                try
                {
                    // In modify mode nothing happens unless patientInfomation, the record being
                    // edited, was set.
                    if (patientInfomation != null)
                    {
                        patientInfo = EvaluateFromViewer();
                        if (!this.tbLpnlBirthday.Visible)
                        {
                            patientInfo.BirthDate = null;
                        }
                        // The new values are tied to the existing exam through its ExamID, so
                        // ModifyPatientInfo updates that exam.
                        patientInfo.ExamID = patientInfomation.ExamID;
                        // An enabled age box means age is entered directly, so the birth date is
                        // cleared and the age is kept.
                        if (this.txtAge.Enabled == true)
                        {
                            patientInfo.BirthDate = null;
                        }
                        if (!ModifyPatientInfo(patientInfo))
                        {
                            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("ModifyPatientInfoFail", "修改病人信息失败！"), null);//修改病人信息失败
                        }
                        else
                        {
                            // After a successful update, the exam changes are checked and the new
                            // record is published through Common.PatientInfo before the form
                            // closes.
                            CheckExamInfoModified();
                            Common.PatientInfo = patientInfo;
                            Close();
                            if (ShowNewPatienInfo == Common.ShowPatientInfoType.SampleViewer)
                            {
                                if (!Common.CheckIsFreeSpaceEnough(209715200L, true))
                                {
                                    return;
                                }
                                try
                                {
                                    if (Common.samleViewer != null)
                                    {
                                        Common.samleViewer.Close();
                                        Common.samleViewer = null;
                                    }
                                    FormSampleViewer sampleViewer = new FormSampleViewer(patientInfo, true);
                                    Common.isSampleViewer = true;
                                    // The form is hidden while the modal viewer runs and closed
                                    // again once the viewer returns.
                                    this.Visible = false;
                                    sampleViewer.ShowDialog();
                                    Close();
                                }
                                catch (Exception ex)
                                {
                                    ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in modify mode goes through ProcessError with the localized
                    // "modify failed" message.
                    ErrorProcessing.ProcessError(MultiLanguageSet.GetString("ModifyPatientInfoFail", "修改病人信息失败！"), ex);
                }
            }
        }

        /// <summary>
        /// Measures display width by counting any character whose Encoding.Default encoding takes
        /// more than one byte as 2 and all other characters as 1. For example, "ab" gives 2. The
        /// result depends on the platform's default encoding.
        /// </summary>
        private int Text_length(string Text)
        {
            int length = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                if (System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1)).Length > 1)
                {
                    length += 2;
                }
                else
                {
                    length++;
                }
            }
            return length;
        }
    }
}
