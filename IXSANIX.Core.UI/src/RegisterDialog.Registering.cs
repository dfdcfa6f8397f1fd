/*
 * Saves a patient registration from this dialog. RegistData either takes a record passed in or,
 * when given null, checks the form with InputIsValid and builds a record with EvaluateFromViewer.
 * It then inserts the record through Common.AddNewRecord, or updates it through
 * Common.UpdateRecord when isModify is set. Around that save it can add typed-in staff and request
 * departments, store new free-text entries for later choice, print a receipt, advance an
 * accumulative patient ID suffix and remember the selections as next defaults. The flow depends on
 * dialog state shared across the partial class: isModify, batchRegister, bUserControl,
 * isButton_regist_Click, registerDialogSettings and systemSetting.
 */
using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.UI
{
    public partial class RegisterDialog : Form
    {
        /// <summary>
        /// 保存记录到数据库中
        /// </summary>
        /// <param name="patientInfo">病人信息</param>
        /// <returns>true成功，false失败</returns>
        private bool RegistData(PatientInformation patientInfo)
        {
            // 检查Viewer是否开启
            if (Common.IsShowECGViewer)
            {
                // Nothing has been saved yet at this point, so refusing while the viewer is open
                // leaves the database untouched.
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                return false;
            }

            // A record built from the form keeps the order time typed in it; one passed in (from
            // the worklist) takes its scheduled start.
            bool datetimeChanged = patientInfo == null;

            // Only a null argument means the record must be built from the form; a record passed
            // in skips validation and the search-result merge below.
            if (patientInfo == null)
            {
                // The settings are reloaded here because Checked_AutoPrintout and
                // Checked_AutoExamination are read from them later; when a record is passed in,
                // the instance already held by the dialog is used instead.
                registerDialogSettings = new IXSANIX.Core.UI.Setting.RegistDialog();

                // InputIsValid fills this dialog's message and detail text and shows it itself, so
                // the caller only needs its boolean result.
                ErrorPromptDialog dialogRegistFailed = new ErrorPromptDialog();
                if (!InputIsValid(dialogRegistFailed))
                {
                    return false;
                }
                // A null result from building the record aborts the save with false, like a failed
                // validation.
                patientInfo = EvaluateFromViewer();
                if (null == patientInfo)
                {
                    return false;
                }
                // New free-text entries are stored as choices only when creating a record, not
                // when editing one.
                if (!this.isModify)
                {
                    this.SaveInputCustomValue();
                }

                // When a search result was picked in single-entry mode, the new record takes that
                // result's file GUID, check time and scheduled and requested procedure fields, so
                // it stays linked to the searched order.
                if (bSearchClick && !batchRegister && pInfo != null)
                {
                    patientInfo.FileGUID = pInfo.FileGUID;
                    patientInfo.CheckDatetime = pInfo.CheckDatetime;
                    patientInfo.RequestedProcedureCodeMeaning = pInfo.RequestedProcedureCodeMeaning;
                    patientInfo.RequestedProcedureDescription = pInfo.RequestedProcedureDescription;
                    patientInfo.ScheduledProcedureStepDescription = pInfo.ScheduledProcedureStepDescription;
                    patientInfo.ScheduledProcedureStepLocation = pInfo.ScheduledProcedureStepLocation;
                    patientInfo.ScheduledProtocolCodeMeaning = pInfo.ScheduledProtocolCodeMeaning;
                    patientInfo.ScheduledStationAETitle = pInfo.ScheduledStationAETitle;
                    patientInfo.ScheduledProtocolCodeValue = pInfo.ScheduledProtocolCodeValue;
                    patientInfo.ScheduledProtocolCodingSchemeDesignator = pInfo.ScheduledProtocolCodingSchemeDesignator;
                    patientInfo.RequestedProcedureCodeValue = pInfo.RequestedProcedureCodeValue;
                    patientInfo.RequestedProcedureCodingSchemeDesignator = pInfo.RequestedProcedureCodingSchemeDesignator;
                    patientInfo.ScheduledProcedureStepID = pInfo.ScheduledProcedureStepID;
                    patientInfo.ReferencedSOPClassUID = pInfo.ReferencedSOPClassUID;
                    patientInfo.ReferencedSOPInstanceUID = pInfo.ReferencedSOPInstanceUID;

                    // An order time typed on the form takes priority: the scheduled start date is
                    // set from it, and the start time is its "HH:mm:ss" text (09:30:15 gives
                    // "09:30:15"). Without a typed time, the searched record's scheduled start is
                    // kept.
                    if (patientInfo.OrderDatetime != null)
                    {
                        if (patientInfo.OrderDatetime != null)
                        {
                            patientInfo.ScheduledProcedureStepStartDate = patientInfo.OrderDatetime;
                            patientInfo.ScheduledProcedureStepStartTime = patientInfo.OrderDatetime.Value.ToString("HH:mm:ss");
                        }
                    }
                    else
                    {
                        patientInfo.ScheduledProcedureStepStartDate = pInfo.ScheduledProcedureStepStartDate;
                        patientInfo.ScheduledProcedureStepStartTime = pInfo.ScheduledProcedureStepStartTime;
                    }
                }
            }

            // 保存记录到数据库中
            if (null != patientInfo)
            {
                // GetValueOrDefault makes a null age count as 0, so the birth date is dropped when
                // the age is missing or zero, or when the birthday panel is hidden.
                if (!tbLpnlBirthday.Visible || patientInfo.Age.GetValueOrDefault() == 0)
                {
                    patientInfo.BirthDate = null;
                }

                // Staff names and request departments typed into the form are added as database
                // entries only for the "Local" database type.
                if (dbType.AccessDbType == "Local")
                {
                    AddTechnicianAndDiagPhysician();
                }

                // 在新建时，以下操作
                if (!isModify)
                {
                    // The performed department code is looked up by name. For each combo item
                    // whose text equals PerformedDeptName, the department table is scanned for a
                    // row whose display name from Common.GetExamDeptName matches, and that row's
                    // dept_code is taken.
                    if (!string.IsNullOrEmpty(patientInfo.PerformedDept) || !string.IsNullOrEmpty(patientInfo.PerformedDeptName))
                    {
                        bool IsPerformedDeptValueExit = false;
                        DataTable dtResultRight = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetDeptTable();
                        if (dtResultRight != null)
                        {
                            // The break on a match leaves only the inner row loop; the outer loop
                            // still runs over the remaining combo items.
                            for (int j = 0; j < comboBox_examDept.Items.Count; j++)
                            {
                                string PerformedDeptText = patientInfo.PerformedDeptName;
                                string PerformedDeptValue = comboBox_examDept.GetItemText(comboBox_examDept.Items[j]);
                                if (PerformedDeptText == PerformedDeptValue)
                                {
                                    for (int i = 0; i < dtResultRight.Rows.Count; i++)
                                    {
                                        string _RightDeptName = Common.GetExamDeptName(dtResultRight.Rows[i]["dept_name"].ToString());
                                        if (PerformedDeptText == _RightDeptName)
                                        {
                                            patientInfo.PerformedDept = dtResultRight.Rows[i]["dept_code"].ToString();
                                            IsPerformedDeptValueExit = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // When no row matched, or the department table was null, the code is
                        // derived from the name by HL7Common.ProcessPerformedDept.
                        if (!IsPerformedDeptValueExit)
                        {
                            patientInfo.PerformedDept = HL7Common.ProcessPerformedDept(patientInfo.PerformedDeptName);
                        }
                    }

                    // Only a record passed in gets its order time from the scheduled start date
                    // and time; a record built from the form keeps its typed order time.
                    if (!datetimeChanged)
                    {
                        patientInfo.OrderDatetime = Common.ProcessOrderedDateTime(patientInfo.ScheduledProcedureStepStartDate, patientInfo.ScheduledProcedureStepStartTime);
                    }

                    // The returned record replaces patientInfo; its ExamID is the one used later
                    // by the receipt, the instant message and the automatic examination.
                    patientInfo = Common.AddNewRecord(patientInfo);

                    if (registerDialogSettings.Checked_AutoPrintout) // 自动打印
                    {
                        PrintRegisterInformation printInfo = new PrintRegisterInformation();
                        if (patientInfo.PatientName != null)
                        {
                            // Carets in the stored name are printed as spaces. This changes the
                            // same patientInfo object that later steps use, after the record has
                            // already been saved.
                            patientInfo.PatientName = patientInfo.PatientName.Replace("^", " ");
                        }

                        // An empty string from PrintRegistReceipt means success; any other text is
                        // shown as the error detail.
                        string Error = printInfo.PrintRegistReceipt(patientInfo);
                        if (string.Empty != Error)
                        {
                            string print = MultiLanguageSet.GetString("Print001", "打印回执单");
                            string fail = MultiLanguageSet.GetString("Failed001", "失败");
                            string ExamID = MultiLanguageSet.GetString("ExamID", "检查号");
                            ErrorPromptDialog dialog = new ErrorPromptDialog();
                            // Character 32 is a space, so the message reads as the localized print
                            // and fail words followed by "!", then on a new line the exam ID
                            // label, a full-width colon and the exam ID.
                            dialog.ErrorMessage = print + Convert.ToChar(32) + fail + "!" + Environment.NewLine + ExamID + "：" + patientInfo.ExamID;

                            dialog.ErrorDetail = Error;
                            dialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR);
                        }
                    }
                }
                else
                {
                    // Editing keeps the exam ID and registering user held by the dialog. The order
                    // time is rebuilt to the minute and given the stored seconds, e.g. 10:25 with
                    // orderTimeSecond "40" gives 10:25:40. This requires OrderDatetime to have a
                    // value.
                    patientInfo.ExamID = ExamID;
                    patientInfo.RegistUserID = registUserID;
                    patientInfo.OrderDatetime = Convert.ToDateTime(patientInfo.OrderDatetime.Value.ToString("yyyy-MM-dd HH:mm") + ":" + orderTimeSecond);
                    patientInfo = Common.UpdateRecord(patientInfo);
                }

                GetFeeUnitName();

                if (!isModify)
                {
                    AcInstantMessage instantMessage = AcInstantMessage.getAcInstantMessageInstance();
                    if (patientInfo != null)
                    {
                        // A registration message is queued only for new records, carrying the exam
                        // ID returned by AddNewRecord and the record's priority.
                        instantMessage.InsertRegistMessage(patientInfo.ExamID, patientInfo.Priority);
                    }
                }

                recordGuid = "";

                if (!isModify)
                {
                    // BuildID runs after the save so that the patient ID just stored can be
                    // compared with the configured prefix and suffix before the suffix is
                    // advanced.
                    patientInfo = BuildID(patientInfo);

                    #region 将本次保存的数据作为下次开窗的默认值====2011-08-08

                    // The current selections are stored so the next dialog opens with them as
                    // defaults.
                    RememberSaveData();

                    #endregion
                }
                else
                {
                    // The success dialog is shown only on the edit path; new registrations give no
                    // confirmation here.
                    this.Modify = true;
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("SaveSuccess", "保存成功"), null);
                }

                // These events let the statistics and search views refresh after the save.
                UcStatisticReqDept.InvokingEvent();
                UcStatisticReqDoctor.InvokingEvent();
                UcSearchRetrieve.InvokingEvent();
                UcSearchRegister.InvokingEvent();
                UcStatisticAllRateTotal.InvokingEvent();
                // DialogResult is set before Close so the caller sees OK.
                this.DialogResult = DialogResult.OK;
                // Read once here so both automatic-examination paths below use the same setting.
                bool WhetherAutoExa = registerDialogSettings.Checked_AutoExamination;
                // A standalone dialog closes. In user-control mode the form is cleared, a fresh
                // patient ID is shown and the registered list is refreshed. A batch registration
                // outside a user control leaves the dialog as it is.
                if (!batchRegister && !bUserControl)
                {
                    this.Close();
                }
                else if (bUserControl)
                {
                    ResetData();
                    RefreshPatientId();

                    // Controls.Find with true searches all nested child controls; only the first
                    // UcSearchRegister found is refreshed.
                    foreach (Control item in UcSearch.MainForm.Controls.Find("searchRegisteredList", true))
                    {
                        if (item is UcSearchRegister)
                        {
                            (item as UcSearchRegister).RefreshCurrentList();
                            break;
                        }
                    }
                }
                // A fresh SystemSetting is loaded so the ExamDevice checks below use the stored
                // value.
                systemSetting = new SystemSetting();

                if (!isModify)
                {
                    // For new records on any device other than "PCSample", the saved exam is
                    // handed to the registered list to be checked, except for ExamClass "3".
                    // Clearing isButton_regist_Click keeps the hand-off to a single run per button
                    // click.
                    if (WhetherAutoExa && isButton_regist_Click && systemSetting.ExamDevice != "PCSample" && !isModify)
                    {
                        isButton_regist_Click = false;
                        foreach (Control item in UcSearch.MainForm.Controls.Find("searchRegisteredList", true))
                        {
                            if (item is UcSearchRegister && patientInfo.ExamClass != "3")
                            {
                                (item as UcSearchRegister).CheckSingleData(patientInfo.ExamID, false);
                                break;
                            }
                        }
                    }

                    // When the new-patient form setting is off, the same hand-off is tried. It
                    // runs only if the flag was not already cleared by the block above.
                    if (!Common.IsShowNewPatientForm)
                    {
                        if (WhetherAutoExa && isButton_regist_Click && !isModify)
                        {
                            isButton_regist_Click = false;
                            foreach (Control item in UcSearch.MainForm.Controls.Find("searchRegisteredList", true))
                            {
                                if (item is UcSearchRegister && patientInfo.ExamClass != "3")
                                {
                                    (item as UcSearchRegister).CheckSingleData(patientInfo.ExamID, false);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Editing only flags that the register page data changed.
                    Common.RegisterPageInfoModify = true;
                }

                // With the new-patient form setting on and a "PCSample" device, a new record from
                // the register button opens the sample viewer.
                if (Common.IsShowNewPatientForm)
                {
                    try
                    {
                        if (WhetherAutoExa && systemSetting.ExamDevice == "PCSample" && !isModify && isButton_regist_Click)
                        {
                            isButton_regist_Click = false;
                            // These exam class and item combinations are refused with an error and
                            // return false. This happens after the record has already been saved
                            // and the dialog possibly closed.
                            if ((patientInfo.ExamClass == "3" && patientInfo.ExamItem == "7")
                                 || (patientInfo.ExamClass == "8" || patientInfo.ExamItem == "3"))
                            {
                                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                                return false;
                            }
                            // Outside demo mode, ExamClass "2" is accepted only when ModelFlag
                            // contains "3".
                            if (!Common.IsPcecgDemo && patientInfo.ExamClass == "2" && !Common.ModelFlag.Contains("3"))
                            {
                                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                                return false;
                            }

                            // Any open sample viewer is closed and its reference cleared before a
                            // new one is shown, so only one is tracked in Common.samleViewer.
                            if (Common.samleViewer != null)
                            {
                                Common.samleViewer.Close();
                                Common.samleViewer = null;
                            }
                            // The viewer opens only for exam classes other than "3" and when 200
                            // MiB (209,715,200 bytes) of free space is reported.
                            if (patientInfo.ExamClass != "3" && Common.CheckIsFreeSpaceEnough(200L * 1024 * 1024, true))
                            {
                                FormSampleViewer sampleViewer = new FormSampleViewer(patientInfo, true);
                                // The flag is set before ShowDialog, which blocks until the viewer
                                // closes.
                                Common.isSampleViewer = true;
                                sampleViewer.ShowDialog();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures in the viewer step are logged and not rethrown, so
                        // isPatientIDExist is still reset afterwards.
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }
                    isPatientIDExist = false;
                }
            }

            // Through Invoke, the birth date picker is reset to today at 00:00 on the control's
            // thread. Converting the "yyyy/MM/dd" text back to a date drops the time part.
            dateTimePicker_birth.Invoke(new ChangeDateTime(this.ChangeDatetime), dateTimePicker_birth, Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd")));
            // The doctor advice box is cleared the same way, ready for the next entry.
            textBox_DOCTORADVICE.Invoke(new ChangeText(this.Changetxt), textBox_DOCTORADVICE, string.Empty);
            return true;
        }

        /// <summary>
        /// 将本次保存的数据作为下次开窗的默认值
        /// </summary>
        private void RememberSaveData()
        {
            // Any exception is logged and nothing is saved. Exam type, patient source and exam
            // item are read without a null check, so a missing selection in any of them ends the
            // method here.
            try
            {
                Setting.Custom custom = new Setting.Custom();
                custom.RegisterExamType = comboBox_examType.SelectedValue.ToString();
                custom.RegisterPatientSource = comboBox_patientComeFrom.SelectedValue.ToString();
                if (comboBox_machine.SelectedValue != null)
                {
                    custom.RegisterECGMachine = comboBox_machine.SelectedValue.ToString();
                }
                else
                {
                    custom.RegisterECGMachine = "";
                }
                if (comboBox_examDept.SelectedValue != null)
                {
                    custom.RegisterExamDept = comboBox_examDept.SelectedValue.ToString();
                }
                else
                {
                    custom.RegisterExamDept = "";
                }
                custom.RegisterExamItem = comboBox_examItem.SelectedValue.ToString();
                // Race is remembered by its list position, not by a value.
                custom.RegisterRace = comboBox_race.SelectedIndex.ToString();
                if (cbosex.SelectedValue != null)
                {
                    custom.RegisterSex = cbosex.SelectedValue.ToString();
                }

                string diagPhysician = cboDiagPhysician.Text.Trim();
                // A blank diagnosing physician or technician is stored as null rather than as an
                // empty string.
                custom.DiagPhysician = string.IsNullOrEmpty(diagPhysician) ? null : diagPhysician;

                string technician = cboTechnician.Text.Trim();
                custom.Technician = string.IsNullOrEmpty(technician) ? null : technician;

                IXSANIX.Core.UI.Setting.FormPatientInfoSetting patientInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
                // The two custom fields are remembered only when their remember options are
                // enabled in the patient info settings.
                if (patientInfoSetting.Custom1Memery)
                {
                    custom.Custom1 = txtCustom1.Text;
                }
                if (patientInfoSetting.Custom2Memery)
                {
                    custom.Custom2 = txtCustom2.Text;
                }
                custom.Save();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 累加方式生成病人ID时，计算下一个可用的后缀
        /// </summary>
        private PatientInformation BuildID(PatientInformation patientInfo)
        {
            // The suffix is read from a freshly loaded setting, while the ID type and prefix come
            // from the dialog's systemSetting field, which is also where the new suffix is
            // written.
            SystemSetting currentSetting = new SystemSetting();
            string postfix = currentSetting.BuildIDPostfix.Trim();
            // The suffix advances only for the "Accumulative" ID type, and only when the saved
            // patient ID equals prefix plus current suffix, i.e. the generated ID was actually
            // used.
            if (systemSetting.BuildIDType == "Accumulative" && patientInfo != null
                && patientInfo.PatientID == systemSetting.BuildIDPrefix.Trim() + postfix)
            {
                const long maxNumber = 10000000000L;
                int postfixLength = postfix.Length;
                string nextPostfix = string.Empty;
                // The suffix must be numeric text; Convert.ToInt64 throws otherwise.
                long number = Convert.ToInt64(postfix);
                AcRgExam acRgExam = AcRgExam.GetAcRgExam();
                // The loop counts up until an ID with no existing record is found, keeping the
                // suffix width. For example, with prefix "A" and suffix "0099", it checks "A0100",
                // then "A0101" if that exists, and so on. Past the width the number simply grows
                // longer, e.g. 9999 becomes "10000".
                do
                {
                    number++;
                    nextPostfix = PadNumber(number, postfixLength);
                }
                while (number < maxNumber && acRgExam.CheckPatientInfoExist(currentSetting.BuildIDPrefix + nextPostfix) > 0);

                // Reaching 10,000,000,000 restarts the suffix at 1, padded to the old width, e.g.
                // "0001".
                if (number >= maxNumber)
                {
                    number = 1;
                    nextPostfix = PadNumber(number, postfixLength);
                }
                systemSetting.BuildIDPostfix = nextPostfix;
                systemSetting.SaveSystemSetting();
            }
            return patientInfo;
        }

        /// <summary>
        /// Pads with leading zeros up to the given length and never truncates: (7, 3) gives "007",
        /// and (1234, 3) gives "1234".
        /// </summary>
        private static string PadNumber(long number, int length)
        {
            string text = number.ToString();
            int zeroCount = length - text.Length;
            return zeroCount > 0 ? new string('0', zeroCount) + text : text;
        }

        /// <summary>
        /// 新输入的技师、诊断医生及申请科室加入数据库
        /// </summary>
        private void AddTechnicianAndDiagPhysician()
        {
            // New users are created with an empty signature and the encrypted text of a random
            // password.
            byte[] signature = new byte[0];
            // A single encrypted random password is created and shared by both users that may be
            // inserted in this call.
            TextBoxCrypto passwordCrypto = new TextBoxCrypto();
            passwordCrypto.Text = Guid.NewGuid().ToString("N");

            string technicianText = cboTechnician.Text.Trim();
            // A null SelectedValue with non-empty text means the technician name was typed rather
            // than picked from the list. The user ID comes from GenerateUserID on the typed text,
            // and the stored name from RevertOtherName.
            if (cboTechnician.SelectedValue == null && technicianText != "")
            {
                string technicianName = Common.RevertOtherName(technicianText);
                string technicianID = PatientInformation.GenerateUserID(technicianText);
                // The user is inserted only if the ID is not already present, using the selected
                // exam department.
                if (acUcServerConfig.GetUserTableByUserID(technicianID).Rows.Count == 0)
                {
                    acUcServerConfig.InsertUser(technicianID, passwordCrypto.TextEncrypt, technicianName, (string)comboBox_examDept.SelectedValue, "0", DateTime.Now, signature);
                }
                // The role is deleted before it is inserted so that repeating the save never
                // leaves a duplicate role row; the role is granted even to an existing user.
                acUcServerConfig.DeleteRoleOfUser(technicianID, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
                acUcServerConfig.InsertRoleOfUser(technicianID, (int)IXSANIX.Core.Data.Security.UserRole.检查医生);
            }

            string diagPhysicianText = cboDiagPhysician.Text.Trim();
            if (cboDiagPhysician.SelectedValue == null && diagPhysicianText != "")
            {
                string diagPhysicianName = Common.RevertOtherName(diagPhysicianText);
                string diagPhysicianID = PatientInformation.GenerateUserID(diagPhysicianText);
                // No separate user is inserted when the physician's name matches the technician's,
                // but the role is still assigned to the physician's generated ID.
                if (diagPhysicianName != Common.RevertOtherName(cboTechnician.Text.Trim())
                    && acUcServerConfig.GetUserTableByUserID(diagPhysicianID).Rows.Count == 0)
                {
                    acUcServerConfig.InsertUser(diagPhysicianID, passwordCrypto.TextEncrypt, diagPhysicianName, (string)comboBox_examDept.SelectedValue, "0", DateTime.Now, signature);
                }
                acUcServerConfig.DeleteRoleOfUser(diagPhysicianID, (int)IXSANIX.Core.Data.Security.UserRole.医师);
                acUcServerConfig.InsertRoleOfUser(diagPhysicianID, (int)IXSANIX.Core.Data.Security.UserRole.医师);
            }

            string requestDeptText = comboBox_requestDept.Text.Trim();
            // A typed request department is inserted, and the combo box is rebound only when the
            // insert reports at least one affected row.
            if (comboBox_requestDept.SelectedValue == null && requestDeptText != "")
            {
                AcServerConfigBaseSetting baseSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                if (baseSetting.InsertReqDept(requestDeptText) > 0)
                {
                    comboBox_requestDept.DataSource = baseSetting.GetReqDeptTable();
                }
            }
        }

        /// <summary>
        /// 保存新输入的自定义内容，供下次选择
        /// </summary>
        private void SaveInputCustomValue()
        {
            // Each of the seven fields follows the same pattern. Non-empty text not yet in the
            // stored list is saved, and it is added to the top of its drop-down if not already
            // there. A null stored list skips the field. An exception is logged and the remaining
            // fields are skipped.
            try
            {
                Info info = new Info();

                List<string> savedValues = info.GetWardNO();
                string wardNO = comboBox_wardNO.Text;
                if (savedValues != null && wardNO != "" && !savedValues.Contains(wardNO))
                {
                    info.SetWardNO(wardNO);
                    if (!comboBox_wardNO.Items.Contains(wardNO))
                    {
                        comboBox_wardNO.Items.Insert(0, wardNO);
                    }
                }

                savedValues = info.GetRequestDoc();
                string requestDoctor = comboBox_requestDoctor.Text;
                if (savedValues != null && requestDoctor != "" && !savedValues.Contains(requestDoctor))
                {
                    info.SetRequestDoc(requestDoctor);
                    if (!comboBox_requestDoctor.Items.Contains(requestDoctor))
                    {
                        comboBox_requestDoctor.Items.Insert(0, requestDoctor);
                    }
                }

                savedValues = info.GetClinicalDiagnose();
                string clinicalDiagnose = cboClinicalDiagnose.Text;
                if (savedValues != null && clinicalDiagnose != "" && !savedValues.Contains(clinicalDiagnose))
                {
                    info.SetClinicalDiagnose(clinicalDiagnose);
                    if (!cboClinicalDiagnose.Items.Contains(clinicalDiagnose))
                    {
                        cboClinicalDiagnose.Items.Insert(0, clinicalDiagnose);
                    }
                }

                savedValues = info.GetExamPurpose();
                string examPurpose = comboBox_examPurpose.Text;
                if (savedValues != null && examPurpose != "" && !savedValues.Contains(examPurpose))
                {
                    info.SetExamPurpose(examPurpose);
                    if (!comboBox_examPurpose.Items.Contains(examPurpose))
                    {
                        comboBox_examPurpose.Items.Insert(0, examPurpose);
                    }
                }

                Setting.Custom custom = new Setting.Custom();

                savedValues = info.GetCustom1();
                string custom1 = txtCustom1.Text;
                if (savedValues != null && custom1 != "" && !savedValues.Contains(custom1))
                {
                    info.SetCustom1(custom1);
                    custom.Custom1 = custom1;
                    if (!txtCustom1.Items.Contains(custom1))
                    {
                        txtCustom1.Items.Insert(0, custom1);
                    }
                }

                savedValues = info.GetCustom2();
                string custom2 = txtCustom2.Text;
                if (savedValues != null && custom2 != "" && !savedValues.Contains(custom2))
                {
                    info.SetCustom2(custom2);
                    custom.Custom2 = custom2;
                    if (!txtCustom2.Items.Contains(custom2))
                    {
                        txtCustom2.Items.Insert(0, custom2);
                    }
                }

                savedValues = info.GetHistory();
                string history = cboHistory.Text;
                if (savedValues != null && history != "" && !savedValues.Contains(history))
                {
                    info.SetHistory(history);
                    if (!cboHistory.Items.Contains(history))
                    {
                        cboHistory.Items.Insert(0, history);
                    }
                }

                savedValues = info.GetDrug();
                string drug = comboBox_drug.Text;
                if (savedValues != null && drug != "" && !savedValues.Contains(drug))
                {
                    info.SetDrug(drug);
                    if (!comboBox_drug.Items.Contains(drug))
                    {
                        comboBox_drug.Items.Insert(0, drug);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 检查输入是否有效
        /// </summary>
        /// <param name="dialogRegistFailed">失败提示框</param>
        /// <returns>true有效，false无效</returns>
        private bool InputIsValid(ErrorPromptDialog dialogRegistFailed)
        {
            // The header reads as the localized register and fail words; each failure appends
            // numbered or single lines after "attention:", where character 58 is a colon.
            bool isValid = true;
            string register = MultiLanguageSet.GetString("BtnRegister", "预约");
            string fail = MultiLanguageSet.GetString("Failed001", "失败");
            string attention = MultiLanguageSet.GetString("Attention", "请注意");
            dialogRegistFailed.ErrorMessage = register + Convert.ToChar(32) + fail;
            dialogRegistFailed.ErrorDetail = attention + Convert.ToChar(58);

            // Pending field errors are reported together and block the save. They are numbered
            // from 1 in textboxErrorsList order, e.g. "1.<first message>".
            if (textboxErrors.Count != 0)
            {
                int index = 1;
                foreach (int errorKey in textboxErrorsList)
                {
                    dialogRegistFailed.ErrorDetail = dialogRegistFailed.ErrorDetail + Environment.NewLine + index + "." + textboxErrors[errorKey];
                    index++;
                }
                // Batch mode shows the text through ErrorProcessing instead of the prompt dialog.
                if (!batchRegister)
                {
                    dialogRegistFailed.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR);
                }
                else
                {
                    ErrorProcessing.ShowErrorDialog(dialogRegistFailed.ErrorMessage + dialogRegistFailed.ErrorDetail, null);
                }
                return false;
            }

            // With no exam department chosen, the combo box is rebound to the departments the
            // current user has rights to, with names mapped from codes. Code "1" is selected and
            // its text added to the failure detail.
            if (comboBox_examDept.SelectedValue == null)
            {
                DataTable deptTable = AcRgExam.GetAcRgExam().GetRightOfDept(IXSANIXDataCenter.Default.User);
                if (deptTable != null)
                {
                    foreach (DataRow row in deptTable.Rows)
                    {
                        row["dept_name"] = Common.GetExamDeptNameByCode(row["dept_code"].ToString());
                    }
                }
                comboBox_examDept.DisplayMember = "dept_name";
                comboBox_examDept.ValueMember = "dept_code";
                comboBox_examDept.DataSource = deptTable;
                comboBox_examDept.SelectedValue = "1";
                dialogRegistFailed.ErrorDetail = dialogRegistFailed.ErrorDetail + Environment.NewLine + comboBox_examDept.Text;
                ReportRegistFailed(dialogRegistFailed);
                return false;
            }

            // Blood pressure is accepted only as a pair: both values or neither.
            if (textBox_systolic.Text != "" || textBox_diastolic.Text != "")
            {
                if (textBox_systolic.Text == "" || textBox_diastolic.Text == "")
                {
                    string bloodPressureMessage = MultiLanguageSet.GetString("InputSystolic_Diastolic", "请完整的输入血压！");
                    dialogRegistFailed.ErrorDetail = dialogRegistFailed.ErrorDetail + Environment.NewLine + bloodPressureMessage;
                    ReportRegistFailed(dialogRegistFailed);
                    return false;
                }
            }

            // A missing exam type does not fail validation. The remembered type is selected if it
            // is still valid, otherwise the first item is, and the same fallback applies if that
            // lookup throws.
            if (comboBox_examType.SelectedValue == null)
            {
                try
                {
                    Setting.Custom custom = new Setting.Custom();
                    if (custom.RegisterExamType != "" && IsExamTypeValid(custom.RegisterExamType))
                    {
                        comboBox_examType.SelectedValue = custom.RegisterExamType;
                    }
                    else
                    {
                        comboBox_examType.SelectedIndex = 0;
                    }
                }
                catch
                {
                    comboBox_examType.SelectedIndex = 0;
                }
            }
            else if (comboBox_examType.SelectedValue.ToString() == "2" && textBox_age.Text == "")
            {
                string ageMessage = MultiLanguageSet.GetString("PleaseInputAge", " 年龄不能为空！");
                dialogRegistFailed.ErrorDetail = dialogRegistFailed.ErrorDetail + Environment.NewLine + ageMessage;
                if (!batchRegister)
                {
                    ErrorProcessing.ShowWarningDialog(dialogRegistFailed.ErrorDetail);
                }
                else
                {
                    ErrorProcessing.ShowErrorDialog(dialogRegistFailed.ErrorMessage + Environment.NewLine + dialogRegistFailed.ErrorDetail, null);
                }
                return false;
            }

            // Time checks apply to new records only.
            if (!isModify)
            {
                // With gdt.StartGDT set, the registration time is always forced to now and not
                // checked.
                if (gdt.StartGDT)
                {
                    dtpRegistDateTime.Value = DateTime.Now;
                    txtHour.Text = DateTime.Now.Hour.ToString();
                    txtMinute.Text = DateTime.Now.Minute.ToString();
                }
                else
                {
                    // A blank hour or minute is filled from the current time before the two are
                    // combined.
                    if (txtHour.Text == "")
                    {
                        txtHour.Text = DateTime.Now.Hour.ToString();
                    }
                    if (txtMinute.Text == "")
                    {
                        txtMinute.Text = DateTime.Now.Minute.ToString();
                    }

                    DateTime registDateTime = Convert.ToDateTime(dtpRegistDateTime.Value.ToString("yyyy-MM-dd") + " " + txtHour.Text + ":" + txtMinute.Text);
                    // Both sides are fixed-width "yyyy-MM-dd HH:mm" text, so the string comparison
                    // follows time order to the minute. If now is 10:05, then 10:04 fails and
                    // 10:05 passes.
                    if (registDateTime.ToString("yyyy-MM-dd HH:mm").CompareTo(DateTime.Now.ToString("yyyy-MM-dd HH:mm")) < 0)
                    {
                        string timeMessage = MultiLanguageSet.GetString("RegisterTimer", " 预约时间请输入大于当前时间");
                        dialogRegistFailed.ErrorDetail = dialogRegistFailed.ErrorDetail + Environment.NewLine + timeMessage;
                        ReportRegistFailed(dialogRegistFailed);
                        return false;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Used by checks whose failure is logged in batch mode instead of shown; interactive mode
        /// shows the prompt dialog as an error.
        /// </summary>
        private void ReportRegistFailed(ErrorPromptDialog dialogRegistFailed)
        {
            if (!batchRegister)
            {
                dialogRegistFailed.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR);
            }
            else
            {
                ErrorProcessing.WriteErrorLog(dialogRegistFailed.ErrorMessage + dialogRegistFailed.ErrorDetail);
            }
        }
    }
}
