/*
 * Saves the New Patient form and then opens the sample ECG viewer. The input is first checked
 * against the collected textbox errors. Any typed values that are new are then added to the stored
 * lookup lists and to the matching combo boxes. When the database type is "Local", typed
 * technician and physician names and a typed requesting department are also created in the user
 * and department tables. After the blood pressure, exam department and age checks, the method
 * takes one of three paths: it hands the patient back for merging, creates a new record, or
 * updates the record being edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI;
using IXSANIX.Core.UI.Setting;

using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatient : Form
    {
        /// <summary>
        /// Runs the whole save sequence. Each validation failure shows a dialog and returns with
        /// the form still open. Only the merge, successful create and successful modify paths close
        /// the form.
        /// </summary>
        private void SampleECGData()
        {
            // Runs before any validation, so the AutoMatch instance is closed even when the save
            // is rejected below.
            IXSANIX.Core.Scan.AutoMatch.Instance.Close();

            // One dialog is shared by every validation failure below. Its detail text starts with
            // the localized attention prompt, and each failing check appends its own message on a
            // new line.
            ErrorPromptDialog errorForm = new ErrorPromptDialog();
            string successTitle = MultiLanguageSet.GetString("CreateNewPatient", "新建病人");
            string failTitle = MultiLanguageSet.GetString("Failed001", "失败");
            string attentionTip = MultiLanguageSet.GetString("Attention", "请注意");
            errorForm.ErrorMessage = successTitle + failTitle;
            errorForm.ErrorDetail = attentionTip + Convert.ToChar(58);

            // The loop walks textboxErrorsList for the order and uses each entry as a key into
            // textboxErrors. For example, two errors give the lines "1.<first>" and "2.<second>".
            if (textboxErrors.Count != 0)
            {
                int serNo = 1;
                foreach (int kind in textboxErrorsList)
                {
                    errorForm.ErrorDetail = errorForm.ErrorDetail + System.Environment.NewLine + (serNo.ToString() + '.' + textboxErrors[kind]);
                    serNo++;
                }
                errorForm.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.OK);
                return;
            }

            // 添加字典内容

            try
            {
                // 添加病区
                Info info = new Info();
                // The same pattern repeats for each lookup list. If the list loaded, the field is
                // non-empty and the text is not yet stored, the text is saved and inserted at the
                // top of the combo box. A null list skips that field entirely.
                List<String> list = info.GetWardNO();

                // These dictionary additions happen before the blood pressure, department and age
                // checks. A save that later fails validation still leaves its new entries stored.
                if (list != null && this.comboBox_wardNO.Text != "" && !list.Contains(this.comboBox_wardNO.Text))
                {
                    info.SetWardNO(this.comboBox_wardNO.Text);
                    if (!this.comboBox_wardNO.Items.Contains(this.comboBox_wardNO.Text))
                    {
                        this.comboBox_wardNO.Items.Insert(0, this.comboBox_wardNO.Text);
                    }
                }

                // 添加申请医生
                list = info.GetRequestDoc();
                if (list != null && this.comboBox_requestDoctor.Text != "" && !list.Contains(this.comboBox_requestDoctor.Text))
                {
                    info.SetRequestDoc(this.comboBox_requestDoctor.Text);
                    if (!this.comboBox_requestDoctor.Items.Contains(this.comboBox_requestDoctor.Text))
                    {
                        this.comboBox_requestDoctor.Items.Insert(0, this.comboBox_requestDoctor.Text);
                    }
                }

                // 添加临床诊断
                list = info.GetClinicalDiagnose();
                if (list != null && this.cboClinicalDiagnose.Text != "" && !list.Contains(this.cboClinicalDiagnose.Text))
                {
                    info.SetClinicalDiagnose(this.cboClinicalDiagnose.Text);
                    if (!this.cboClinicalDiagnose.Items.Contains(this.cboClinicalDiagnose.Text))
                    {
                        this.cboClinicalDiagnose.Items.Insert(0, this.cboClinicalDiagnose.Text);
                    }
                }

                //检查目的
                list = info.GetExamPurpose();
                if (list != null && this.comboBox_examPurpose.Text != "" && !list.Contains(this.comboBox_examPurpose.Text))
                {
                    info.SetExamPurpose(this.comboBox_examPurpose.Text);
                    if (!this.comboBox_examPurpose.Items.Contains(this.comboBox_examPurpose.Text))
                    {
                        this.comboBox_examPurpose.Items.Insert(0, this.comboBox_examPurpose.Text);
                    }
                }

                // patientInfoSetting is never read again in this method. The Custom1/Custom2
                // memory flags are read from a separate instance, fp, further down.
                Setting.FormPatientInfoSetting patientInfoSetting = new Setting.FormPatientInfoSetting();

                //检查备注二
                list = info.GetCustom1();
                // Unlike the lists above, the combo box is updated even in modify mode. The value
                // is only persisted through SetCustom1 when a new patient is being created.
                if (list != null && this.txtCustom1.Text != "" && !list.Contains(this.txtCustom1.Text))
                {
                    if (!this.txtCustom1.Items.Contains(this.txtCustom1.Text))
                    {
                        this.txtCustom1.Items.Insert(0, this.txtCustom1.Text);
                    }

                    if (!isModify)
                    {
                        info.SetCustom1(this.txtCustom1.Text);
                    }
                }

                //检查备注三
                list = info.GetCustom2();
                // Custom2 follows the same rule as Custom1: the drop-down is always updated, but
                // storage happens only when isModify is false.
                if (list != null && this.txtCustom2.Text != "" && !list.Contains(this.txtCustom2.Text))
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

                // 病史
                list = info.GetHistory();
                if (list != null && this.cboHistory.Text != "" && !list.Contains(this.cboHistory.Text))
                {
                    info.SetHistory(this.cboHistory.Text);
                    if (!this.cboHistory.Items.Contains(this.cboHistory.Text))
                    {
                        this.cboHistory.Items.Insert(0, this.cboHistory.Text);
                    }
                }

                // 药物
                list = info.GetDrug();
                if (list != null && this.comboBox_drug.Text != "" && !list.Contains(this.comboBox_drug.Text))
                {
                    info.SetDrug(this.comboBox_drug.Text);
                    if (!this.comboBox_drug.Items.Contains(this.comboBox_drug.Text))
                    {
                        this.comboBox_drug.Items.Insert(0, this.comboBox_drug.Text);
                    }

                }


                // Only the "Local" database type lets names typed into the staff and department
                // combo boxes become new database rows.
                if (this.dbType.AccessDbType == "Local")
                {



                    IXSANIX.Core.AccessData.AcUcServerConfig acUcServerConfig;
                    acUcServerConfig = IXSANIX.Core.AccessData.AcUcServerConfig.GetInstance();

                    // Each user created here gets an empty byte array for the binary field. The
                    // password is the encrypted form of a fresh random GUID, so no known password
                    // is set.
                    byte[] Binaryvalue = new byte[0];

                    TextBoxCrypto textboxcrypto = new TextBoxCrypto();
                    textboxcrypto.Text = Guid.NewGuid().ToString("N");
                    // A null SelectedValue with non-empty text means the technician name was typed
                    // rather than picked from the list. That name is turned into a user ID, and
                    // the user is inserted only if no row with that ID exists.
                    if (this.cboTechnician.SelectedValue == null && this.cboTechnician.Text.Trim() != "")
                    {
                        string userName = Common.RevertOtherName(this.cboTechnician.Text.Trim());
                        string userID = PatientInformation.GenerateUserID(this.cboTechnician.Text.Trim());

                        if (acUcServerConfig.GetUserTableByUserID(userID).Rows.Count == 0)
                        {
                            acUcServerConfig.InsertUser(userID, textboxcrypto.TextEncrypt, userName, (string)this.comboBox_examDept.SelectedValue
                            , "0", DateTime.Now, Binaryvalue);
                        }
                        // The role is deleted before it is inserted, so running this again for an
                        // existing user does not add a second examining-doctor role row.
                        acUcServerConfig.DeleteRoleOfUser(userID, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                        acUcServerConfig.InsertRoleOfUser(userID, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                    }

                    if (this.cboDiagPhysician.SelectedValue == null && this.cboDiagPhysician.Text.Trim() != "")
                    {
                        string userName = Common.RevertOtherName(this.cboDiagPhysician.Text.Trim());
                        string userID = PatientInformation.GenerateUserID(this.cboDiagPhysician.Text.Trim());

                        // User creation is skipped when the physician's text equals the
                        // technician's. The physician role is still reset for the generated ID
                        // either way.
                        if (this.cboDiagPhysician.Text.Trim() != this.cboTechnician.Text.Trim() && acUcServerConfig.GetUserTableByUserID(userID).Rows.Count == 0)
                        {
                            acUcServerConfig.InsertUser(userID, textboxcrypto.TextEncrypt, userName, (string)this.comboBox_examDept.SelectedValue
                            , "0", DateTime.Now, Binaryvalue);
                        }
                        acUcServerConfig.DeleteRoleOfUser(userID, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                        acUcServerConfig.InsertRoleOfUser(userID, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                    }

                    // A typed requesting department is inserted, and then
                    // DataDictionary.ReqDeptData is reloaded from the statistics store. Both
                    // search controls are then notified so their department lists pick up the new
                    // entry.
                    if (this.comboBox_requestDept.SelectedValue == null && this.comboBox_requestDept.Text.Trim() != "")
                    {
                        IXSANIX.Core.AccessData.AcServerConfigBaseSetting acServerConfigBaseSetting = IXSANIX.Core.AccessData.AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                        acServerConfigBaseSetting.InsertReqDept(this.comboBox_requestDept.Text.Trim());
                        DataDictionary.ReqDeptData = IXSANIX.Core.AccessData.AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                        UcSearchRetrieve.InvokingEvent();
                        UcSearchRegister.InvokingEvent();
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure in the dictionary or local-user step is only logged. Validation and
                // saving continue regardless.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }

            // The outer test passes when either pressure field has text, and the inner test fails
            // if either one is empty. So the error appears only when exactly one of systolic or
            // diastolic is filled; both empty is accepted.
            if (!(this.txtSystolic.Text == "") || !(this.txtDiastolic.Text == ""))
            {
                if (!(this.txtSystolic.Text != "") || !(this.txtDiastolic.Text != ""))
                {
                    string stringMsg = MultiLanguageSet.GetString("InputSystolic_Diastolic", "请完整的输入血压！");

                    errorForm.ErrorDetail = errorForm.ErrorDetail + System.Environment.NewLine + stringMsg;

                    errorForm.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.OK);
                    return;
                }
            }
            // An exam department must be selected from the list. Typed text with no SelectedValue
            // is rejected here, and the department is later read through SelectedValue.ToString().
            if (this.comboBox_examDept.SelectedValue == null)
            {
                string stringMsg = MultiLanguageSet.GetString("SelectExamDept", "请选择检查科室！");

                errorForm.ErrorDetail = errorForm.ErrorDetail + System.Environment.NewLine + stringMsg;

                errorForm.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.OK);
                return;
            }
            // Age is required only for exercise ECG. This message goes through ShowWarningDialog
            // with the accumulated detail text instead of the shared dialog.
            if (radioButtonExerciseECG.Checked && this.txtAge.Text == "")
            {
                string pleaseInputAge = MultiLanguageSet.GetString("PleaseInputAge", "年龄不能为空！");
                errorForm.ErrorDetail = errorForm.ErrorDetail + System.Environment.NewLine + pleaseInputAge;
                ErrorProcessing.ShowWarningDialog(errorForm.ErrorDetail);
                return;
            }

            // checkModified is cleared after all validation has passed and before any of the Close
            // calls below.
            checkModified = false;

            // In merge mode nothing is written to storage. The values on screen are placed in
            // Common.PatientInfo for the caller, and the form closes.
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                Common.PatientInfo = this.EvaluateFromViewer();
                this.Close();
                return;
            }


            if (!this.isModify)
            {
                // Creating a record requires 200 * 1024 * 1024 bytes (200 MiB) of free space. If
                // the check fails, the method returns without saving.
                if (!Common.CheckIsFreeSpaceEnough(200 * 1024 * 1024, true))
                {
                    return;
                }
                PatientInformation patientInfoNew = this.EvaluateFromViewer();

                // BirthDate is dropped when the birthday panel is hidden or when the age is
                // missing or zero. The record then carries only what the age fields provide.
                if (!this.tbLpnlBirthday.Visible)
                {
                    patientInfoNew.BirthDate = null;
                }

                if (patientInfoNew.Age == null || patientInfoNew.Age == 0)
                {
                    patientInfoNew.BirthDate = null;
                }

                // AddNewRecord returns the stored patient, or null on failure. A null result leads
                // to the "create failed" dialog in the else branch.
                patientInfoNew = Common.AddNewRecord(patientInfoNew);
                if (patientInfoNew != null)
                {
                    string numberPostFix = this.systemSettingUI.BuildIDPostfix;
                    // The ID counter advances only when the saved PatientID equals the currently
                    // suggested prefix plus postfix. A manually entered ID leaves the counter
                    // unchanged.
                    if (patientInfoNew.PatientID == this.systemSettingUI.BuildIDPrefix + numberPostFix)
                    {
                        if (this.systemSettingUI.BuildIDType == "Accumulative")
                        {
                            long idNumber = 0;
                            int numberPostFixLen = numberPostFix.Length;
                            string newIDPostfix = string.Empty;
                            // The postfix is parsed as a number, incremented and left-padded with
                            // zeros back to its old width. For example, "0099" becomes 100, and
                            // cutLength = 4 - 3 = 1 gives "0100". "9999" becomes "10000", because
                            // the width grows when no padding is needed. Reaching 10000000000
                            // wraps the number to 1.
                            idNumber = Convert.ToInt64(numberPostFix) + 1;
                            if (idNumber >= 10000000000L)
                            {
                                idNumber = 1;
                            }
                            int cutLength = numberPostFixLen - idNumber.ToString().Length;
                            if (cutLength > 0)
                            {
                                newIDPostfix = new string('0', cutLength) + idNumber.ToString();
                            }
                            else
                            {
                                newIDPostfix = idNumber.ToString();
                            }
                            this.systemSettingUI.BuildIDPostfix = newIDPostfix;
                            // The new postfix is persisted right away, so the next form opened
                            // suggests the following ID.
                            this.systemSettingUI.SaveSystemSetting();
                        }
                    }

                    try
                    {
                        // These settings remember the last registration choices. Note that race is
                        // stored as the selected index, not as a value.
                        custom.RegisterExamType = patientInfoNew.ExamClass;
                        custom.RegisterExamItem = patientInfoNew.ExamItem;
                        // SelectedValue.ToString() throws if nothing is selected. The catch below
                        // then logs the error, and none of the remembered settings are saved.
                        custom.RegisterPatientSource = this.comboBox_patientComeFrom.SelectedValue.ToString();
                        custom.RegisterExamDept = this.comboBox_examDept.SelectedValue.ToString();
                        custom.RegisterRace = this.comboBox_race.SelectedIndex.ToString();
                        if (this.cbosex.SelectedValue != null)
                        {
                            custom.RegisterSex = this.cbosex.SelectedValue.ToString();
                        }
                        // A blank staff field stores null instead of an empty string. A non-blank
                        // one is trimmed before it is saved.
                        if (!string.IsNullOrEmpty(this.cboDiagPhysician.Text))
                        {
                            this.custom.DiagPhysician = this.cboDiagPhysician.Text.Trim();
                        }
                        else
                        {
                            this.custom.DiagPhysician = null;
                        }

                        if (!string.IsNullOrEmpty(this.cboTechnician.Text))
                        {
                            this.custom.Technician = this.cboTechnician.Text.Trim();
                        }
                        else
                        {
                            this.custom.Technician = null;
                        }


                        Setting.FormPatientInfoSetting fp = new Setting.FormPatientInfoSetting();
                        // Custom1 and Custom2 are remembered only when their memory flags are set
                        // in the patient info settings.
                        if (fp.Custom1Memery)
                        {
                            custom.Custom1 = txtCustom1.Text;
                        }

                        if (fp.Custom2Memery)
                        {
                            custom.Custom2 = txtCustom2.Text;
                        }
                        custom.Save();
                    }
                    catch (System.Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }

                    checkModified = false;

                    try
                    {
                        // Any viewer already held in Common.samleViewer is closed and released
                        // before a new one opens. This form is closed before the new viewer is
                        // shown.
                        if (Common.samleViewer != null)
                        {
                            Common.samleViewer.Close();
                            Common.samleViewer = null;
                        }
                        this.Close();


                        // The new viewer runs modally with the newly saved patient, and
                        // Common.isSampleViewer is set before it is shown.
                        FormSampleViewer formSampleViewer = new FormSampleViewer(patientInfoNew, true);
                        Common.isSampleViewer = true;
                        formSampleViewer.ShowDialog();

                    }
                    catch (System.Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }
                }
                else
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("NewRecordFail", "新建病人信息失败！"), null);
                    return;
                }
            }
            else
            {
                try
                {
                    // If there is no original record (patientInfomation is null), nothing is
                    // saved, no message appears and the form stays open.
                    if (this.patientInfomation != null)
                    {
                        PatientInformation patientInfoModify = this.EvaluateFromViewer();

                        if (!this.tbLpnlBirthday.Visible)
                        {
                            patientInfoModify.BirthDate = null;
                        }

                        // The original ExamID is copied onto the edited values so that
                        // ModifyPatientInfo updates the existing exam rather than creating a new
                        // one.
                        patientInfoModify.ExamID = this.patientInfomation.ExamID;

                        // When the age textbox is enabled, age is the value that counts. BirthDate
                        // is then cleared even if the birthday panel is visible.
                        if (this.txtAge.Enabled)
                        {
                            patientInfoModify.BirthDate = null;
                        }
                        if (!this.ModifyPatientInfo(patientInfoModify))
                        {
                            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("ModifyPatientInfoFail", "修改病人信息失败！"), null);
                            return;
                        }
                        else
                        {
                            // After a successful update, exam changes are checked and
                            // Common.PatientInfo is set to the edited patient before the form
                            // closes.
                            this.CheckExamInfoModified();
                            Common.PatientInfo = patientInfoModify;

                            this.Close();
                            // Only the ModifyPatient mode reopens the sample viewer after editing.
                            // It first repeats the 200 MiB free-space check, and any existing
                            // viewer is closed first.
                            if (this.ShowNewPatienInfo == Common.ShowPatientInfoType.ModifyPatient)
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


                                    FormSampleViewer formSampleViewer = new FormSampleViewer(patientInfoModify, true);
                                    Common.isSampleViewer = true;
                                    // The form is hidden while the modal viewer runs and closed
                                    // again once the viewer returns.
                                    this.Visible = false;
                                    formSampleViewer.ShowDialog();
                                    this.Close();
                                }
                                catch (System.Exception ex)
                                {
                                    ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                                }
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    // Errors anywhere in the modify path, other than those already caught around
                    // the viewer, are reported through ProcessError with the localized "modify
                    // failed" message.
                    ErrorProcessing.ProcessError(MultiLanguageSet.GetString("ModifyPatientInfoFail", "修改病人信息失败！"), ex);
                }

            }
        }
    }
}
