/*
 * Lays out and submits the sport-ECG patient form: it shows or hides optional field panels from
 * the patient-info settings and sizes the two panels that hold them, fills fields from scanned
 * barcode data, and handles OK. On OK the flow runs btnOK_Click, then SampleECGData, which
 * validates input and stores newly typed lookup values. It then either hands the result back for
 * merging, creates a new patient record and opens the sample viewer, or updates the existing exam.
 * Shared form state drives the branches: isModify chooses create or update, textboxErrors blocks
 * submission, and custom and systemSettingUI keep last-used values and the ID counter.
 * LoadOtherControl must run before LoadOtherControl1, because the latter adds flowLayoutPanel20's
 * height into the group box height.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.UI.Setting;
using Lang = MultiLanguageLibrary.MultiLanguageSet;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatientSportECG : Form
    {
        #region 构造函数
        /// <summary>
        /// Shows or hides each optional field panel of the first group from its setting flag and
        /// counts how many slots the group needs, then sizes flowLayoutPanel20 to hold that many
        /// slots in rows of three.
        /// </summary>
        private void LoadOtherControl()
        {
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();

            // i counts slots: each true flag both shows its panel and adds one.
            int i = 0;

            tbLpnlReqDept.Visible = formPatientInfoSetting.ReqDeptName;
            if (formPatientInfoSetting.ReqDeptName)
            {
                i++;
            }
            this.tbLpnl_AppointID.Visible = formPatientInfoSetting.AppointID;
            if (formPatientInfoSetting.AppointID)
            {
                i++;
            }

            tbLpnlExamDept.Visible = formPatientInfoSetting.PerformedBy;
            if (formPatientInfoSetting.PerformedBy)
            {
                i++;
            }

            tbLpnlMachine.Visible = formPatientInfoSetting.Device;
            if (formPatientInfoSetting.Device)
            {
                i++;
            }

            tbLpnlPatientSource.Visible = formPatientInfoSetting.PatientSource;
            if (formPatientInfoSetting.PatientSource)
            {
                i++;
            }

            tbLpnlVisitID.Visible = formPatientInfoSetting.VisitID;
            if (formPatientInfoSetting.VisitID)
            {
                i++;
            }

            tbLpnlSickBedNo.Visible = formPatientInfoSetting.SickBedNo;
            if (formPatientInfoSetting.SickBedNo)
            {
                i++;
            }

            tbLpnlPressure.Visible = formPatientInfoSetting.Pressure;
            if (formPatientInfoSetting.Pressure)
            {
                i++;
            }

            tbLpnlWardNo.Visible = formPatientInfoSetting.WardNo;
            if (formPatientInfoSetting.WardNo)
            {
                i++;
            }

            tbLpnlReqPhysician.Visible = formPatientInfoSetting.ReqPhysician;
            if (formPatientInfoSetting.ReqPhysician)
            {
                i++;
            }

            tbLpnlCustom1.Visible = formPatientInfoSetting.Custom1;
            if (formPatientInfoSetting.Custom1)
            {
                i++;
            }

            tbLpnlCustom2.Visible = formPatientInfoSetting.Custom2;
            if (formPatientInfoSetting.Custom2)
            {
                i++;
            }

            tbLpnlTechnician.Visible = formPatientInfoSetting.Technician;
            if (formPatientInfoSetting.Technician)
            {
                i++;
            }

            tbLpnlDiagPhysician.Visible = formPatientInfoSetting.Reporter;

            if (formPatientInfoSetting.Reporter)
            {
                i++;
            }

            this.tbLpnl_PRIORITY.Visible = formPatientInfoSetting.PRIORITY;

            if (formPatientInfoSetting.PRIORITY)
            {
                i++;
            }

            // The rate/fee panel is shown only when the current culture name is exactly "zh-CN" or
            // "en-US"; any other culture, such as "zh-TW", hides it whatever the setting says.
            string curCulture = Thread.CurrentThread.CurrentCulture.Name;

            if (!curCulture.Equals("zh-CN") && !curCulture.Equals("en-US"))
            {
                tableLayoutPanel_RateFee.Visible = false;
            }
            else
            {
                tableLayoutPanel_RateFee.Visible = formPatientInfoSetting.Rate;
            }

            // The count follows the Rate setting itself, not the culture-adjusted visibility
            // above, so under other cultures a slot is still reserved when Rate is on.
            if (formPatientInfoSetting.Rate)
            {
                i++;
            }

            // Modify mode reserves one extra slot in the count; no panel visibility is changed
            // here for it.
            if (isModify)
            {
                i++;
            }

            // The pacemaker checkbox and its label share one flag and together take one slot.
            if (formPatientInfoSetting.Pacemake)
            {
                i++;
            }

            chkPacemaker.Visible = formPatientInfoSetting.Pacemake;
            label_Pacemaker.Visible = formPatientInfoSetting.Pacemake;

            //控件开关，窗口自动设置位于屏幕的中间
            Rectangle screen = Screen.GetBounds(this);
            //最开始是屏幕中间,自动调整以适应大小-20190220
            this.SetBounds((screen.Width / 2) - (this.Width / 2), (screen.Height / 2) - (this.Height / 2), this.Width, this.Height, BoundsSpecified.Location);

            // Each row of three slots is 37 px, capped at six rows, so the height is ceil(i/3)*37
            // up to 222. For example, i = 7 needs three rows and gives 111, i = 17 gives 222, and
            // i = 0 collapses the panel to 0.
            if (i > 0 && i <= 3)
            {
                flowLayoutPanel20.Height = 37;
            }
            else if (i >= 4 && i <= 6)
            {
                flowLayoutPanel20.Height = 74;
            }
            else if (i >= 7 && i <= 9)
            {
                flowLayoutPanel20.Height = 111;
            }
            else if (i >= 10 && i <= 12)
            {
                flowLayoutPanel20.Height = 148;
            }
            else if (i >= 13 && i <= 15)
            {
                flowLayoutPanel20.Height = 185;
            }
            else if (i >= 16)
            {
                flowLayoutPanel20.Height = 222;
            }
            else
            {
                flowLayoutPanel20.Height = 0;
            }
        }

        /// <summary>
        /// Does the same for the second group of six text fields, at one field per 38 px row, then
        /// sets the enclosing group box to the height of both panels and re-centres the form
        /// vertically.
        /// </summary>
        private void LoadOtherControl1()
        {
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();

            int i = 0;

            tbLpnlExamReason.Visible = formPatientInfoSetting.ExamReason;
            if (formPatientInfoSetting.ExamReason)
            {
                i++;
            }
            tbLpnlDiseaseHistory.Visible = formPatientInfoSetting.DiseaseHistory;
            if (formPatientInfoSetting.DiseaseHistory)
            {
                i++;
            }
            tbLpnlMedicineHistory.Visible = formPatientInfoSetting.MedicineHistory;
            if (formPatientInfoSetting.MedicineHistory)
            {
                i++;
            }

            this.tbLpnlDOCTORADVICE.Visible = formPatientInfoSetting.DOCTORADVICE;
            if (formPatientInfoSetting.DOCTORADVICE)
            {
                i++;
            }

            this.tbLpnlClinSymp.Visible = formPatientInfoSetting.ClinDiag;
            if (formPatientInfoSetting.ClinDiag)
            {
                i++;
            }

            tableLayoutPanel3.Visible = formPatientInfoSetting.chekmsg;
            if (formPatientInfoSetting.chekmsg)
            {
                i++;
            }

            Rectangle screen = Screen.GetBounds(this);
            //最开始是屏幕中间,自动调整以适应大小-20190220
            this.SetBounds((screen.Width / 2) - (this.Width / 2), (screen.Height / 2) - (this.Height / 2), this.Width, this.Height, BoundsSpecified.Location);

            // The height is i*38 for one to five fields and 228 for six or more. For example, i =
            // 4 gives 152, and no visible fields gives 0.
            if (i == 1)
            {
                flowLayoutPanel21.Height = 38;
            }
            else if (i == 2)
            {
                flowLayoutPanel21.Height = 76;
            }
            else if (i == 3)
            {
                flowLayoutPanel21.Height = 114;
            }
            else if (i == 4)
            {
                flowLayoutPanel21.Height = 152;
            }
            else if (i == 5)
            {
                flowLayoutPanel21.Height = 190;
            }
            else if (i >= 6)
            {
                flowLayoutPanel21.Height = 228;
            }
            else
            {
                flowLayoutPanel21.Height = 0;
            }

            // This reads flowLayoutPanel20.Height as LoadOtherControl left it, so that method must
            // already have run.
            ixsanixGroupBox2.Height = flowLayoutPanel21.Height + flowLayoutPanel20.Height;

            // The earlier SetBounds centred the form before the heights changed, so Top is
            // computed again from the current form height.
            this.Top = (Screen.GetBounds(this).Height - this.Height) / 2;
        }

        /// <summary>
        /// Sets the first custom field's label to the configured title, or to the localized default
        /// when none is set. It then inserts the configured title into the tooltip's format
        /// placeholder.
        /// </summary>
        private void InitCustomFirstName()
        {
            try
            {
                string temp = Common.Custom1Title;
                if (!string.IsNullOrEmpty(temp))
                {
                    label_Custom1.Text = temp;
                }
                else
                {
                    label_Custom1.Text = Lang.GetString("Custom_1", "自定义1");
                }

                //提示信息
                this.txtCustom1.TooltipMessage = string.Format(this.txtCustom1.TooltipMessage, temp);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirrors InitCustomFirstName for the second custom field, with the same empty-title and
        /// format-error behaviour.
        /// </summary>
        private void InitCustomSecondName()
        {
            try
            {
                string temp = Common.Custom2Title;
                if (!string.IsNullOrEmpty(temp))
                {
                    label_Custom2.Text = temp;
                }
                else
                {
                    label_Custom2.Text = Lang.GetString("Custom_2", "自定义2");
                }

                //提示信息
                this.txtCustom2.TooltipMessage = string.Format(this.txtCustom2.TooltipMessage, temp);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

        #region 条码值
        /// <summary>
        /// Changetxt, ChangeCboTxt, ChangeRad and ChangeDatetime are delegate targets for
        /// Control.Invoke, so GetBarCodeData can set control values on the UI thread when it is
        /// called from another thread.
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
        /// Selects the sex combo entry, marshalling to the UI thread through a MethodInvoker lambda
        /// when the caller is on another thread.
        /// </summary>
        private void SetSexIndex(int index)
        {
            if (this.cbosex.InvokeRequired)
            {
                this.cbosex.Invoke(new MethodInvoker(() => this.cbosex.SelectedIndex = index));
            }
            else
            {
                this.cbosex.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Copies barcode fields into the form. Each control is checked with InvokeRequired
        /// separately, so the method can be called from a scanner thread. Empty or null parameters
        /// leave the matching control untouched, except sex, which falls back to index 2.
        /// </summary>
        public void GetBarCodeData(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2)
        {
            if (!string.IsNullOrEmpty(txtId))
            {
                if (this.txtPatientID.InvokeRequired)
                {
                    this.txtPatientID.Invoke(new ChangeText(Changetxt), this.txtPatientID, txtId);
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
                    // txtCustom1 and txtCustom2 are set through ChangeCboTxt, the ComboBox helper,
                    // because these custom fields are combo boxes; their Items list is used later
                    // in SampleECGData.
                    this.txtCustom1.Invoke(new ChangeCboText(ChangeCboTxt), this.txtCustom1, customer1);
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
                    this.txtCustom2.Invoke(new ChangeCboText(ChangeCboTxt), this.txtCustom2, customer2);
                }
                else
                {
                    this.txtCustom2.Text = customer2;
                }
            }

            // name is built up front for the single-box case; joining two nulls gives an empty
            // string, so nothing is written then.
            string name = FirstName + LastName;
            Setting.FormPatientInfoSetting m_formPatientInfoSetting = new Setting.FormPatientInfoSetting();
            // With the Name setting on, FirstName goes into textBoxRegex_LastName and LastName
            // into txtName. Otherwise both parts are joined with no separator into txtName, so
            // "Li" and "Ming" become "LiMing".
            if (m_formPatientInfoSetting.Name)
            {
                if (!string.IsNullOrEmpty(FirstName))
                {
                    if (this.textBoxRegex_LastName.InvokeRequired)
                    {
                        this.textBoxRegex_LastName.Invoke(new ChangeText(Changetxt), this.textBoxRegex_LastName, FirstName);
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
                        this.txtName.Invoke(new ChangeText(Changetxt), this.txtName, LastName);
                    }
                    else
                    {
                        this.txtName.Text = LastName;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(name))
                {
                    if (this.txtName.InvokeRequired)
                    {
                        this.txtName.Invoke(new ChangeText(Changetxt), this.txtName, name);
                    }
                    else
                    {
                        this.txtName.Text = name;
                    }
                }
            }

            // Only Sex is trimmed before comparison, not the codes. A match with MCode selects
            // index 0, a match with Fcode selects 1, and anything else, including empty, selects
            // 2.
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
            //出生日期
            try
            {
                // The date is built as "Year-Month-Day", such as "1980-5-7", and parsed with the
                // current culture. Missing parts, an unparsable string, or a value outside the
                // picker's range throw into the empty catch, leaving the birth date as it was.
                DateTime BirthDate = Convert.ToDateTime(Year + "-" + Month + "-" + Day);
                if (this.dtpBirth.InvokeRequired)
                {
                    this.dtpBirth.Invoke(new ChangeDt(ChangeDatetime), this.dtpBirth, BirthDate);
                }
                else
                {
                    this.dtpBirth.Value = BirthDate;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 操作
        /// <summary>
        /// Handles OK: when the birthday panel is visible it rejects a birth date later than now,
        /// then runs the full submit in SampleECGData; any exception escaping that method is shown
        /// in an error dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbLpnlBirthday.Visible)
                {
                    DateTime Birthday = this.dtpBirth.Value;
                    if (DateTime.Compare(DateTime.Now, this.dtpBirth.Value) < 0)
                    {
                        ErrorProcessing.ShowInfoDialog(Lang.GetString("CheckTheBirth", "请输入正确的出生日期！"), "");

                        return;
                    }
                }

                // Common.IsOk is set before SampleECGData runs, so it is already true even when
                // that method's own checks return early.
                Common.IsOk = true;

                SampleECGData();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowErrorDialog(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// Submits the form in stages. Field errors stop it first. Newly typed lookup values are
        /// stored, and local-database users and departments are created. Blood pressure, exam
        /// department and age are then checked. Last comes merge, create or update.
        /// </summary>
        private void SampleECGData()
        {
            AutoMatch.Instance.Close();
            ErrorPromptDialog errorPromptDialog = new ErrorPromptDialog();
            string tempNewWord = Lang.GetString("CreateNewPatient", "新建病人");
            string tempFail = Lang.GetString("Failed001", "失败");
            string tempWarn = Lang.GetString("Attention", "请注意");

            errorPromptDialog.ErrorMessage = tempNewWord + tempFail;
            // Char 58 is a colon, so the detail starts as the localized "attention" text followed
            // by ':' and then gets one line per problem.
            errorPromptDialog.ErrorDetail = tempWarn + Convert.ToChar(58);
            //性别年龄出生日期------------只要有1项录入就全部要录入------------
            if (textboxErrors.Count != 0)
            {
                // Errors are listed in textboxErrorsList order, with each key looking up its
                // message in textboxErrors and numbered from 1. For example, two entries give
                // "1.<first>" and "2.<second>" on separate lines.
                int errorNumber = 1;
                foreach (int key in textboxErrorsList)
                {
                    errorPromptDialog.ErrorDetail += Environment.NewLine + errorNumber.ToString() + "." + textboxErrors[key];
                    errorNumber++;
                }

                errorPromptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.WARNING_DIALOG);
                return;
            }

            //医生下拉列表
            try
            {
                // Each block below follows one pattern: if the combo text is non-empty and not in
                // the stored list, it is saved through Info and inserted at the top of the combo's
                // items if absent. A null list skips the block. Any exception in this try is only
                // logged, and submission continues.
                Info info = new Info();

                //病区
                List<string> list = info.GetWardNO();

                if (list != null)
                {
                    if (comboBox_wardNO.Text != "" && !list.Contains(comboBox_wardNO.Text))
                    {
                        info.SetWardNO(comboBox_wardNO.Text);

                        if (!comboBox_wardNO.Items.Contains(comboBox_wardNO.Text))
                        {
                            comboBox_wardNO.Items.Insert(0, comboBox_wardNO.Text);
                        }
                    }
                }

                //申请医生
                list = info.GetRequestDoc();

                if (list != null)
                {
                    if (comboBox_requestDoctor.Text != "" && !list.Contains(comboBox_requestDoctor.Text))
                    {
                        info.SetRequestDoc(comboBox_requestDoctor.Text);

                        if (!comboBox_requestDoctor.Items.Contains(comboBox_requestDoctor.Text))
                        {
                            comboBox_requestDoctor.Items.Insert(0, comboBox_requestDoctor.Text);
                        }
                    }
                }

                //初步诊断
                list = info.GetClinicalDiagnose();

                if (list != null)
                {
                    if (cboClinicalDiagnose.Text != "" && !list.Contains(cboClinicalDiagnose.Text))
                    {
                        info.SetClinicalDiagnose(cboClinicalDiagnose.Text);

                        if (!cboClinicalDiagnose.Items.Contains(cboClinicalDiagnose.Text))
                        {
                            cboClinicalDiagnose.Items.Insert(0, cboClinicalDiagnose.Text);
                        }
                    }
                }

                //申请目的
                list = info.GetExamPurpose();

                if (list != null)
                {
                    if (comboBox_examPurpose.Text != "" && !list.Contains(comboBox_examPurpose.Text))
                    {
                        info.SetExamPurpose(comboBox_examPurpose.Text);

                        if (!comboBox_examPurpose.Items.Contains(comboBox_examPurpose.Text))
                        {
                            comboBox_examPurpose.Items.Insert(0, comboBox_examPurpose.Text);
                        }
                    }
                }

                Setting.FormPatientInfoSetting m_formPatientInfoSetting = new Setting.FormPatientInfoSetting();

                //备用字段1
                list = info.GetCustom1();

                if (list != null)
                {
                    if (txtCustom1.Text != "" && !list.Contains(txtCustom1.Text))
                    {
                        if (!txtCustom1.Items.Contains(txtCustom1.Text))
                        {
                            txtCustom1.Items.Insert(0, txtCustom1.Text);
                        }

                        // Unlike the other fields, custom values go into the combo in both modes
                        // but are written to the store only when creating a new patient.
                        if (!isModify)
                        {
                            info.SetCustom1(txtCustom1.Text);
                        }
                    }
                }

                //备用字段2
                list = info.GetCustom2();

                if (list != null)
                {
                    if (txtCustom2.Text != "" && !list.Contains(txtCustom2.Text))
                    {
                        if (!txtCustom2.Items.Contains(txtCustom2.Text))
                        {
                            txtCustom2.Items.Insert(0, txtCustom2.Text);
                        }

                        if (!isModify)
                        {
                            info.SetCustom2(txtCustom2.Text);
                        }
                    }
                }

                //病例资料
                list = info.GetHistory();

                if (list != null)
                {
                    if (cboHistory.Text != "" && !list.Contains(cboHistory.Text))
                    {
                        info.SetHistory(cboHistory.Text);

                        if (!cboHistory.Items.Contains(cboHistory.Text))
                        {
                            cboHistory.Items.Insert(0, cboHistory.Text);
                        }
                    }
                }

                //药物资料
                list = info.GetDrug();

                if (list != null)
                {
                    if (comboBox_drug.Text != "" && !list.Contains(comboBox_drug.Text))
                    {
                        info.SetDrug(comboBox_drug.Text);

                        if (!comboBox_drug.Items.Contains(comboBox_drug.Text))
                        {
                            comboBox_drug.Items.Insert(0, comboBox_drug.Text);
                        }
                    }
                }

                // Only for a local database: technician, physician or request-department text
                // typed in rather than picked from the list (SelectedValue null) is added to the
                // user or department tables.
                if (dbType.AccessDbType == "Local")
                {
                    AcUcServerConfig acUcServerConfig = AcUcServerConfig.GetInstance();
                    byte[] b = new byte[0];
                    TextBoxCrypto tempTbCrypto = new TextBoxCrypto();
                    // A fresh GUID in "N" format is put through TextBoxCrypto, and its TextEncrypt
                    // result is passed to InsertUser for each new user, along with an empty byte
                    // array and the selected exam department.
                    tempTbCrypto.Text = Guid.NewGuid().ToString("N");

                    if (cboTechnician.SelectedValue == null && cboTechnician.Text.Trim() != "")
                    {
                        string sUserId = PatientInformation.GenerateUserID(cboTechnician.Text.Trim());
                        string sUserName = Common.RevertOtherName(cboTechnician.Text.Trim());
                        // A user is inserted only if no row exists for the generated ID. The role
                        // is then deleted and inserted again, so the user ends up holding it once
                        // whether or not the user already existed.
                        if (acUcServerConfig.GetUserTableByUserID(sUserId).Rows.Count == 0)
                        {
                            acUcServerConfig.InsertUser(sUserId, tempTbCrypto.TextEncrypt, sUserName, (string)comboBox_examDept.SelectedValue, "0", DateTime.Now, b);
                        }

                        acUcServerConfig.DeleteRoleOfUser(sUserId, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                        acUcServerConfig.InsertRoleOfUser(sUserId, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                    }

                    if (cboDiagPhysician.SelectedValue == null && cboDiagPhysician.Text.Trim() != "")
                    {
                        string sUserId = PatientInformation.GenerateUserID(cboDiagPhysician.Text.Trim());
                        string sUserName = Common.RevertOtherName(cboDiagPhysician.Text.Trim());

                        // The physician is not inserted when its name, converted by
                        // RevertOtherName, matches the technician's. The role lines below still
                        // run for the generated ID.
                        if (sUserName != Common.RevertOtherName(cboTechnician.Text.Trim()) && acUcServerConfig.GetUserTableByUserID(sUserId).Rows.Count == 0)
                        {
                            acUcServerConfig.InsertUser(sUserId, tempTbCrypto.TextEncrypt, sUserName, (string)comboBox_examDept.SelectedValue, "0", DateTime.Now, b);
                        }

                        acUcServerConfig.DeleteRoleOfUser(sUserId, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                        acUcServerConfig.InsertRoleOfUser(sUserId, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                    }

                    if (comboBox_requestDept.SelectedValue == null && comboBox_requestDept.Text.Trim() != "")
                    {
                        //运行在服务器时
                        AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().InsertReqDept(comboBox_requestDept.Text.Trim());
                        // After the new department is stored, the cached department list is
                        // reloaded and both search controls are signalled, so their lists include
                        // it.
                        DataDictionary.ReqDeptData = AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                        UcSearchRetrieve.InvokingEvent();
                        UcSearchRegister.InvokingEvent();
                    }
                }
            }
            catch (Exception x)
            {
                ErrorProcessing.WriteErrorLog(x.ToString());
            }

            // Blood pressure must be given as a pair: one field filled and the other empty fails,
            // while both empty passes.
            if (this.txtSystolic.Text != "" || this.txtDiastolic.Text != "")
            {
                if (!(this.txtSystolic.Text != "" && this.txtDiastolic.Text != ""))
                {
                    string str = Lang.GetString("InputSystolic_Diastolic", "请完整的输入血压！");
                    errorPromptDialog.ErrorDetail += Environment.NewLine + str;
                    errorPromptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.WARNING_DIALOG);
                    return;
                }
            }

            if (comboBox_examDept.SelectedValue == null)
            {
                string strCheckDept = Lang.GetString("SelectExamDept", "请选择检查科室！");
                errorPromptDialog.ErrorDetail += Environment.NewLine + strCheckDept;
                errorPromptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.WARNING_DIALOG);
                return;
            }

            // Age is required. This check shows the accumulated detail text through
            // ShowWarningDialog instead of the error dialog used above.
            if (this.txtAge.Text == "")
            {
                string strCheckDept = Lang.GetString("PleaseInputAge", "年龄不能为空！");
                errorPromptDialog.ErrorDetail += Environment.NewLine + strCheckDept;
                ErrorProcessing.ShowWarningDialog(errorPromptDialog.ErrorDetail);
                return;
            }

            checkModified = false;

            #region 合并病人资料
            // In merge mode nothing is written to the database: the form's values go to
            // Common.PatientInfo for the caller, and the form closes.
            if (Common.ShowPatientInfoType.MergePatienInfo == this.ShowNewPatienInfo)
            {
                Common.PatientInfo = EvaluateFromViewer();
                this.Close();
                return;
            }
            #endregion

            if (!isModify)
            {
                // New records need 200*1024*1024 bytes (200 MB) of free space; if the check fails
                // the method returns without creating anything.
                if (!Common.CheckIsFreeSpaceEnough(200 * 1024 * 1024, true))
                {
                    return;
                }

                PatientInformation tInfo = EvaluateFromViewer();

                if (!tbLpnlBirthday.Visible)
                {
                    tInfo.BirthDate = null;
                }

                // An age that is missing or zero also drops the birth date, as does a hidden
                // birthday panel above.
                if (tInfo.Age == null || tInfo.Age.Value == 0)
                {
                    tInfo.BirthDate = null;
                }

                //自动生成默认值
                tInfo.ExamClass = "2";
                // These two codes are fixed for every record made here, and they are later saved
                // as the last-used exam type and item.
                tInfo.ExamItem = "6";

                // 加入一条病人信息
                tInfo = Common.AddNewRecord(tInfo);

                // AddNewRecord returns null on failure, which leads to the failure dialog in the
                // else branch.
                if (tInfo != null)
                {
                    string tempTailIndex = systemSettingUI.BuildIDPostfix;

                    // In accumulative ID mode, when the new record took the current prefix plus
                    // postfix, the postfix is advanced and saved. Its original width is kept with
                    // leading zeros, so "0009" becomes "0010" but "99" grows to "100". A value
                    // reaching 1E10 wraps to 1, so "9999999999" becomes "0000000001".
                    if (tInfo.PatientID == systemSettingUI.BuildIDPrefix + tempTailIndex
                        && systemSettingUI.BuildIDType == "Accumulative")
                    {
                        long aa = 0;

                        int trueLength = tempTailIndex.Length;

                        string str = String.Empty;
                        aa = Convert.ToInt64(tempTailIndex) + 1;
                        if (aa >= 1E10)
                        {
                            aa = 1;
                        }

                        int dVal = trueLength - aa.ToString().Length;
                        if (dVal > 0)
                        {
                            str = new String('0', dVal) + aa.ToString();
                        }
                        else
                        {
                            str = aa.ToString();
                        }

                        systemSettingUI.BuildIDPostfix = str;
                        systemSettingUI.SaveSystemSetting();
                    }

                    // Stores this registration's choices as defaults for the next one. A null
                    // selected value makes ToString throw, which is only logged and skips
                    // custom.Save.
                    try
                    {
                        custom.RegisterExamType = tInfo.ExamClass;
                        custom.RegisterExamItem = tInfo.ExamItem;
                        custom.RegisterPatientSource = comboBox_patientComeFrom.SelectedValue.ToString();
                        custom.RegisterExamDept = comboBox_examDept.SelectedValue.ToString();
                        custom.RegisterRace = comboBox_race.SelectedIndex.ToString();
                        #region 上一次登记时的性别
                        if (cbosex.SelectedValue != null)
                        {
                            custom.RegisterSex = cbosex.SelectedValue.ToString();
                        }
                        #endregion
                        #region 上次登记时的诊断医生
                        if (!string.IsNullOrEmpty(cboDiagPhysician.Text))
                        {
                            custom.DiagPhysician = cboDiagPhysician.Text.Trim();
                        }
                        else
                        {
                            custom.DiagPhysician = null;
                        }
                        #endregion
                        #region 上一次登记时的操作员
                        if (!string.IsNullOrEmpty(cboTechnician.Text))
                        {
                            custom.Technician = cboTechnician.Text.Trim();
                        }
                        else
                        {
                            custom.Technician = null;
                        }
                        #endregion

                        Setting.FormPatientInfoSetting m_frmPatientInfoSetting2 = new Setting.FormPatientInfoSetting();

                        // The custom fields are kept only when their remember flags are set;
                        // otherwise the stored values are left as they were.
                        if (m_frmPatientInfoSetting2.Custom1Memery)
                        {
                            custom.Custom1 = txtCustom1.Text;
                        }

                        if (m_frmPatientInfoSetting2.Custom2Memery)
                        {
                            custom.Custom2 = txtCustom2.Text;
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
                        // Any sample viewer already open is closed and cleared first. This form
                        // closes before the new viewer is shown modally, so the viewer outlives
                        // it.
                        if (Common.samleViewer != null)
                        {
                            Common.samleViewer.Close();
                            Common.samleViewer = null;
                        }

                        this.Close();
                        FormSampleViewer samleView = new FormSampleViewer(tInfo, true);
                        Common.isSampleViewer = true;
                        samleView.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }
                }
                else
                {
                    ErrorProcessing.ShowInfoDialog(Lang.GetString("NewRecordFail", "新建病人信息失败！"), null);
                    return;
                }
            }
            else
            {
                // Update path: it runs only when an existing record is loaded and keeps its
                // ExamID, so ModifyPatientInfo targets that exam. If patientInfomation is null,
                // nothing happens and no message is shown.
                try
                {
                    //自动生成默认值
                    if (patientInfomation != null)
                    {
                        PatientInformation dInfo = EvaluateFromViewer();
                        dInfo.ExamClass = "2";
                        dInfo.ExamItem = "6";

                        if (!tbLpnlBirthday.Visible)
                        {
                            dInfo.BirthDate = null;
                        }
                        dInfo.ExamID = patientInfomation.ExamID;

                        // An enabled age box means the age was typed directly, so the birth date
                        // is dropped.
                        if (this.txtAge.Enabled)
                        {
                            dInfo.BirthDate = null;
                        }

                        if (!ModifyPatientInfo(dInfo))
                        {
                            ErrorProcessing.ShowInfoDialog(Lang.GetString("ModifyPatientInfoFail", "修改病人信息失败！"), null);
                        }
                        else
                        {
                            // On success the change check runs and the result goes to
                            // Common.PatientInfo before the form closes. In the show-viewer mode
                            // the same disk check and viewer replacement as for a new record
                            // follow.
                            CheckExamInfoModified();
                            Common.PatientInfo = dInfo;
                            this.Close();

                            if (this.ShowNewPatienInfo == Common.ShowPatientInfoType.NewIdentity_ShowSampleViewer)
                            {
                                if (!Common.CheckIsFreeSpaceEnough(200 * 1024 * 1024, true))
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

                                    FormSampleViewer samleView = new FormSampleViewer(dInfo, true);
                                    Common.isSampleViewer = true;
                                    // The form is hidden while the modal viewer is open and is
                                    // closed again once the viewer returns.
                                    this.Visible = false;
                                    samleView.ShowDialog();
                                    this.Close();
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
                    ErrorProcessing.ProcessError(Lang.GetString("ModifyPatientInfoFail", "修改病人信息失败！"), ex);
                }
            }
        }

        /// <summary>
        /// Returns a display width in which each character that takes more than one byte in
        /// Encoding.Default counts as 2 and every other character counts as 1. For example, "ab中"
        /// gives 1+1+2 = 4. Where Encoding.Default is UTF-8, a CJK character takes three bytes but
        /// still counts as 2.
        /// </summary>
        private int Text_length(string Text)
        {
            int Length = 0;
            for (int n = 0; n < Text.Length; n++)
            {
                // 每次读入一个字符，并获得该字符的字节长度
                if (Encoding.Default.GetBytes(Text.Substring(n, 1)).Length > 1)
                {
                    Length = Length + 2;
                }
                else//如果只是一个字节长度，长度增加1
                {
                    Length++;
                }
            }

            return Length;
        }

        #endregion

    }
}
