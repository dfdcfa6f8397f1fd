/*
 * Looks up patients for the register dialog. The extract button queries a DICOM modality worklist
 * with the identifiers typed into the form and fills the form from the result; when the worklist
 * is off, it hands off to a GDT read or an HL7 gateway query instead. The query button opens a
 * criteria dialog and registers every worklist match directly. Both worklist paths pass
 * DicomWorklistExport.GetPatients an 18-slot positional key array, and they run each returned
 * PatientInformation through age computation before RegistData. Results pass through the shared
 * fields BroadQueryPatInfo, which ends up holding the last record, and pInfo, which the exam-type
 * handler keeps in step with the selected exam class. The remaining handlers filter name, hour and
 * minute input, reload fees when the exam item changes, and manage focus, refresh and disposal.
 */
namespace IXSANIX.Core.UI
{
    using IXSANIX.Core.AccessData;
    using IXSANIX.Core.CommonSettings;
    using IXSANIX.Core.Controls;
    using IXSANIX.Core.Data;
    using IXSANIX.Core.Error;
    using IXSANIX.Core.Scan; 
    using IXSANIX.Core.UI.Setting;
    using MultiLanguageLibrary;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using SolroRio;
    using SolroRio.ParameterDefine;

    public partial class RegisterDialog : Form
    {
        /// <summary>
        /// 点击提取按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_search_Click(object sender, EventArgs e)
        {
            // Set before any branch is chosen, so the flag is also raised when the GDT or HL7
            // paths return early.
            isButton_regist_Click = true;

            IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();
            // Fresh settings objects are built on each click; the auto-register check and the GDT
            // branch below read from these instances.
            this.registerDialogSettings = new IXSANIX.Core.UI.Setting.RegistDialog();
            this.gdt = new IXSANIX.Core.UI.Setting.GDT();
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting formPatientInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            // The worklist is used only when the worklist setting is on and Common.IsDicom is
            // true; otherwise control falls to the GDT, HL7 or zero-result paths.
            if (IXSANIX.Core.UI.Setting.DicomWorkList.Default.UseDicomWorkList && Common.IsDicom)
            {
                string lastname = txtLastName.Text;
                string firstname = txtFirstName.Text;
                string name = string.Empty;
                // With split name fields the name is written in DICOM person-name form: last
                // "Smith" and first "Ann" give "Smith^Ann", only "Ann" gives "^Ann", only "Smith"
                // gives "Smith", and two empty fields leave name empty.
                if (formPatientInfoSetting.Name)
                {
                    if (!string.IsNullOrEmpty(lastname) && !string.IsNullOrEmpty(firstname))
                    {
                        name = lastname + "^" + firstname;
                    }
                    else if (string.IsNullOrEmpty(lastname) && !string.IsNullOrEmpty(firstname))
                    {
                        name = "^" + firstname;
                    }
                    else if (!string.IsNullOrEmpty(lastname) && string.IsNullOrEmpty(firstname))
                    {
                        name = lastname;
                    }
                }
                else
                {
                    name = textBox_name.Text;
                }
                string patientId = textBox_patientID.Text;
                string requestId = textBox_requestID.Text;
                string requestedProcedureID = textRequestedProcedureID.Text;
                string outpatientId = textBox_outpatientID.Text;
                try
                {
                    var queryClient = new DicomWorklistExport();
                    // The array is positional: server address, two AE settings, patient ID, name,
                    // an empty slot, request ID, two empty slots, the fixed ModelID "ECG", four
                    // empty slots, outpatient ID, requested procedure ID, the AE setting again and
                    // a final empty slot. Empty strings keep unused slots in place, so adding or
                    // dropping one entry shifts every later key.
                    var queryKeys = new[]
                    {
                        IXSANIX.Core.UI.Setting.DicomWorkList.Default.ServerIP,
                        IXSANIX.Core.UI.Setting.DicomWorkList.Default.braletiaAE_S,
                        IXSANIX.Core.UI.Setting.DicomWorkList.Default.AEHead,
                        patientId,
                        name,
                       
                       
                        "",
                        requestId,//requestId
                        "",
                        "",
                        "ECG",//ModelID
                        "",
                        "",
                        "",
                        "",
                        outpatientId,
                        requestedProcedureID,
                        IXSANIX.Core.UI.Setting.DicomWorkList.Default.braletiaAE_S,
                        "",
                        
                    };
                    var serverPort = IXSANIX.Core.UI.Setting.DicomWorkList.Default.Port;
                    string errorMessage = string.Empty;
                    // errorMessage is filled by the call and shown later whether or not any
                    // patients came back.
                    var patList = queryClient.GetPatients(queryKeys, serverPort, out errorMessage);
                    labelMultiResult.Text = string.Empty;
                    if (patList != null && patList.Count >= 1)
                    {
                        // Every result gets the current time as check time and a computed age.
                        // When auto-register is on, each one is also registered. BroadQueryPatInfo
                        // is overwritten each pass, so only the last record reaches the form
                        // below.
                        for (int i = 0; i < patList.Count; i++)
                        {
                            // An entry that is not a PatientInformation yields null here, and the
                            // next line then throws into the catch at the end of this branch.
                            BroadQueryPatInfo = patList[i] as PatientInformation;
                            BroadQueryPatInfo.CheckDatetime = DateTime.Now;
                            BroadQueryPatInfo = Common.AutoComputeAgeAccordingBirth(BroadQueryPatInfo);

                            if (this.registerDialogSettings.Checked_AutoRegister)
                            {
                                if (!String.IsNullOrEmpty(BroadQueryPatInfo.ScheduledProcedureStepStartTime))
                                {
                                    BroadQueryPatInfo.ScheduledProcedureStepStartTime = Common.ProcessScheduleTime(BroadQueryPatInfo.ScheduledProcedureStepStartTime);
                                }
                                RegistData(BroadQueryPatInfo);
                            }
                            // During batch registration pInfo is left unchanged; otherwise it
                            // follows the same last record as BroadQueryPatInfo.
                            if (!batchRegister)
                            {
                                pInfo = BroadQueryPatInfo;
                            }
                        }

                        // Without auto-register nothing has been stored yet; the last record is
                        // copied into the form for the user to review and register.
                        if (!this.registerDialogSettings.Checked_AutoRegister)
                        {
                            bSearchClick = true;
                            if (formPatientInfoSetting.Name)
                            {
                                string firstName = string.Empty;
                                string lastName = string.Empty;
                                // The DICOM name is split back apart: "Smith^Ann" gives first
                                // "Ann" and last "Smith", while "Ann" alone gives first "Ann" and
                                // an empty last name.
                                string[] nameSplit = BroadQueryPatInfo.PatientName.Split('^');
                                if (nameSplit != null)
                                {
                                    if (nameSplit.Length > 1)
                                    {
                                        firstName = nameSplit[1].ToString();
                                        lastName = nameSplit[0].ToString();
                                    }
                                    else
                                    {
                                        firstName = nameSplit[0].ToString();
                                    }

                                    this.txtFirstName.Text = firstName;
                                    this.txtLastName.Text = lastName;
                                }
                            }
                            else
                                this.textBox_name.Text = BroadQueryPatInfo.PatientName.Replace('^', ' ');
                              

                            this.textBox_patientID.Text = BroadQueryPatInfo.PatientID;
                            this.textBox_outpatientID.Text = BroadQueryPatInfo.VisitID;
                            // Common.FileGUID is shared static state, so the GUID of the record
                            // shown here replaces any earlier value.
                            Common.FileGUID = BroadQueryPatInfo.FileGUID;
                            this.textBox_requestID.Text = BroadQueryPatInfo.AppointID;

                            this.textBox_age.Text = BroadQueryPatInfo.Age.ToString();
                            this.comboBox_age.SelectedValue = BroadQueryPatInfo.AgeUnit.ToString();
                            // After the picker is set, its change handler is called directly with
                            // null sender and args, so that handler must accept nulls.
                            if (BroadQueryPatInfo.BirthDate != null)
                            {
                                this.dateTimePicker_birth.Value = (DateTime)BroadQueryPatInfo.BirthDate;
                                DateTimePicker_birth_ValueChanged(null, null);
                            }
                            // The age boxes are editable only while the birth-date picker is
                            // hidden; when it is shown, the age is meant to follow the birth date.
                            if (!this.dateTimePicker_birth.Visible)
                            {
                                this.textBox_age.Enabled = true;
                                this.comboBox_age.Enabled = true;
                            }
                            else
                            {
                                this.textBox_age.Enabled = false;
                                this.comboBox_age.Enabled = false;
                            }
                            this.comboBox_requestDoctor.Text = CommonFunc.ChangeOtherName(BroadQueryPatInfo.RequestPhysician);
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.PatientSex))
                            {
                                this.cbosex.SelectedValue = BroadQueryPatInfo.PatientSex;
                            }
                            else
                            {
                                // A record without a sex value selects the third entry of the sex
                                // list.
                                this.cbosex.SelectedIndex = 2;
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.ConsultationPurpose))
                            {
                                this.txtcheckmsg.Text = BroadQueryPatInfo.ConsultationPurpose;
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.WardNo))
                            {
                                this.comboBox_wardNO.Text = BroadQueryPatInfo.WardNo;
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.SickbedNo))
                            {
                                this.textBox_bedNO.Text = BroadQueryPatInfo.SickbedNo;
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.ExamItem))
                            {
                                // Items are matched on their display text against
                                // Common.GetExamItemName; if several match, the last one stays
                                // selected. The item is set again by value further down.
                                for (int i = 0; i < this.comboBox_examItem.Items.Count; i++)
                                {
                                    if (Common.GetExamItemName(BroadQueryPatInfo.ExamItem) == this.comboBox_examItem.GetItemText(this.comboBox_examItem.Items[i]))
                                    {
                                        this.comboBox_examItem.SelectedItem = this.comboBox_examItem.Items[i];
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.PerformedDeptName))
                            {
                                // Only department names shorter than 31 characters are used; a
                                // longer name is cleared on the record and the department box is
                                // left as it was.
                                if (BroadQueryPatInfo.PerformedDeptName.Length < 31)
                                {
                                    string performedDeptName = BroadQueryPatInfo.PerformedDeptName;
                                    // The text is encoded with the system default code page and
                                    // those bytes are decoded as UTF-8 before
                                    // HL7Common.ProcessPerformedDept maps the name to the value
                                    // the combo box is bound to.
                                    byte[] performedDeptNameBytes = System.Text.Encoding.Default.GetBytes(performedDeptName);    //用Default编码获取文本字符
                                    performedDeptName = System.Text.Encoding.UTF8.GetString(performedDeptNameBytes);    //将Default转换成utf-8
                                    BroadQueryPatInfo.PerformedDept = HL7Common.ProcessPerformedDept(performedDeptName);
                                    this.comboBox_examDept.SelectedValue = BroadQueryPatInfo.PerformedDept;
                                }
                                else
                                {
                                    BroadQueryPatInfo.PerformedDeptName = "";
                                }
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.ExamClass))
                            {
                                this.comboBox_examType.SelectedValue = BroadQueryPatInfo.ExamClass;
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.ExamItem))
                            {
                                this.comboBox_examItem.SelectedValue = BroadQueryPatInfo.ExamItem;
                            }
                            if (!String.IsNullOrEmpty(BroadQueryPatInfo.ScheduledProcedureStepStartTime))
                            {
                                BroadQueryPatInfo.ScheduledProcedureStepStartTime = Common.ProcessScheduleTime(BroadQueryPatInfo.ScheduledProcedureStepStartTime);
                            }
                            // The scheduled date and the time normalized just above are combined
                            // into OrderDatetime; if that yields no value, the registration date
                            // and time fields keep their current contents.
                            BroadQueryPatInfo.OrderDatetime = Common.ProcessOrderedDateTime(BroadQueryPatInfo.ScheduledProcedureStepStartDate, BroadQueryPatInfo.ScheduledProcedureStepStartTime);
                            if (BroadQueryPatInfo.OrderDatetime.HasValue)
                            {
                                if (BroadQueryPatInfo.OrderDatetime.HasValue)
                                {
                                    DateTime dateTime = (DateTime)BroadQueryPatInfo.OrderDatetime;
                                    this.dtpRegistDateTime.Value = dateTime;
                                    // Hour and minute are written without padding, so 14:05 gives
                                    // "14" and "5".
                                    this.txtHour.Text = dateTime.Hour.ToString();
                                    this.txtMinute.Text = dateTime.Minute.ToString();
                                }
                            }
                            // Missing height or weight clears the box rather than keeping a value
                            // left over from an earlier patient.
                            if (BroadQueryPatInfo.BodyHeight != null)
                            {
                                this.textBox_height.Text = BroadQueryPatInfo.BodyHeight.ToString();
                            }
                            else
                            {
                                this.textBox_height.Text = null;
                            }
                            if (BroadQueryPatInfo.BodyWeight != null)
                            {
                                this.textBox_weight.Text = BroadQueryPatInfo.BodyWeight.ToString();
                            }
                            else
                            {
                                this.textBox_weight.Text = null;
                            }
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.Race))
                            {
                                this.comboBox_race.SelectedValue = BroadQueryPatInfo.Race;
                            }
                            this.textRequestedProcedureID.Text = BroadQueryPatInfo.RequestedProcedureID;
                        }
                    }
                    else
                    {
                        // With no results, every name field is emptied so an earlier patient's
                        // name is not left on the form, and the server message is shown.
                        this.textBox_name.Text = "";
                        this.txtFirstName.Text = "";
                        this.txtLastName.Text = "";
                        ErrorProcessing.ShowErrorDialog(errorMessage, "");
                    }
                    // The result label ends up showing the server message on both success and
                    // failure.
                    labelMultiResult.Text = errorMessage;
                }
                catch (Exception exp)
                {
                    // Any exception from the query or the form filling shows a localized
                    // extract-error dialog and logs the message with its stack trace.
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SearchError", "提取错误"), exp.Message);
                    ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
                }
            }
            else
            {
                // 启动GDT功能，使用GDT提取数据
                if (this.gdt.StartGDT && Common.IsGDT)
                {
                    // A GDT read takes over the whole search and returns, so the HL7 and
                    // zero-result paths below are skipped.
                    this.readGDT();
                    return;
                }
                // The gateway setting must equal the exact string "True"; any other value,
                // including a different letter case, skips HL7.
                if (HL7Common.getHL7Setting("EnableHL7Gateway") == "True" && Common.IsHL7)
                {
                    // bIxsanixAppoint is cleared both before and after the query.
                    HL7Common.bIxsanixAppoint = false;
                    // The query carries the configured user as its id and one condition: the
                    // patient ID currently typed into the form.
                    SolroRio.ParameterDefine.QueryCondition queryCondition = new SolroRio.ParameterDefine.QueryCondition();
                    queryCondition.queryId = IXSANIXDataCenter.Default.User;
                    SolroRio.ParameterDefine.QueryInfor info = new SolroRio.ParameterDefine.QueryInfor();
                    info.queryType = SolroRio.QueryType.PatientId;
                    info.Value = this.textBox_patientID.Text;
                    List<SolroRio.ParameterDefine.QueryInfor> infoList = new List<QueryInfor>();
                    infoList.Add(info);
                    queryCondition.queryInfor = infoList;
                    // The answer fills this dialog alone; a device's query may have taken the gateway's handler.
                    HL7Common.QueryDialog = this;
                    // Removing before adding keeps exactly one subscription of GetQueryHl7,
                    // however many times the button is clicked.
                    HL7Common.GetResult -= GetQueryHl7;
                    HL7Common.GetResult += GetQueryHl7;
                    // Results are delivered through the registered processor and the GetResult
                    // event rather than returned from QueryPatientInfor; its boolean only tells
                    // whether the query could be sent.
                    HisIntegrate.GetInstance().SetQueryResultProcess(HL7Common.GetQueryResult);
                    if (!HisIntegrate.GetInstance().QueryPatientInfor(queryCondition))
                    {
                        this.labelMultiResult.Text = MultiLanguageSet.GetString("hl7Settings", "Retrieve fails. Please check the HL7 settings.");
                    }
                    HL7Common.bIxsanixAppoint = false;
                    return;
                }
                try
                {
                    // With no worklist, GDT or HL7 source, the label reports zero extracted
                    // records by formatting "0" into the localized text. A malformed translation
                    // that makes string.Format throw is caught and shown as an extract error.
                    this.labelMultiResult.Text = string.Format(MultiLanguageSet.GetString("NotDataDistill", "提取{0}条数据"), "0");
                }
                catch (Exception ex)
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SearchError", "提取错误"), ex.Message);
                }
            }
        }

        private void txtFirstName_TextChanged(object sender, EventArgs e)
        {
            // Removes / \ : ? * < > | " and %, which are the characters Windows forbids in file
            // names plus the percent sign, from every position in the text and not only from the
            // last typed character.
            txtFirstName.Text = txtFirstName.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
            
        }

        private void txtLastName_TextChanged(object sender, EventArgs e)
        {          
            // Same character filter as the first-name box.
            txtLastName.Text = txtLastName.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }
        private void textBox_name_TextChanged(object sender, EventArgs e)
        {
            // Same character filter, applied to the single-field name used when the name is not
            // split.
            textBox_name.Text = textBox_name.Text.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Replace("%", "");
        }

        private void comboBox_examItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of exam item reloads its fee, including selections made in code while the
            // form is filled from a query.
            LoadExamItemFee();
        }

        public void RefreshPage()
        {
            // Form.Refresh invalidates the form and its child controls and repaints them at once
            // instead of waiting for the message loop.
            this.Refresh();
        }

        /// <summary>
        /// 小时输入校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is rejected by default, and only digits and backspace (0x8) are let
            // through. Pasted text does not pass through KeyPress, which is why the TextChanged
            // check below exists.
            e.Handled = true;
            if (e.KeyChar >= '0' && e.KeyChar <= '9')//数字
            {
                e.Handled = false;
            }

            if (e.KeyChar == 0x8) //退格键
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// 小时输入校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHour.Text != "")
            {
                //数字
                int hour = 0;
                // Only the last character is tested. If it is not a digit, every occurrence of
                // that character is removed from the text and the caret is moved to the end, so
                // "1a" becomes "1".
                if (!Int32.TryParse(this.txtHour.Text[this.txtHour.Text.Length - 1].ToString(), out hour))
                {
                    this.txtHour.Text = this.txtHour.Text.Replace(this.txtHour.Text[this.txtHour.Text.Length - 1].ToString(), "");
                    this.txtHour.Select(this.txtHour.Text.Length, 0);
                }
            }
        }
        /// <summary>
        /// 分钟输入校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (this.txtMinute.Text != "")
            {
                //数字
                int minu = 0;
                // Same last-character digit check as the hour box, used for the minute box.
                if (!Int32.TryParse(this.txtMinute.Text[this.txtMinute.Text.Length - 1].ToString(), out minu))
                {
                    this.txtMinute.Text = this.txtMinute.Text.Replace(this.txtMinute.Text[this.txtMinute.Text.Length - 1].ToString(), "");
                    this.txtMinute.Select(this.txtMinute.Text.Length, 0);
                }
            }
        }
        private void label_zipcode_MouseEnter(object sender, EventArgs e)
        {

        }

        private void label_zipcode_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The form is activated first so that focus can move to the patient ID box; selecting all
        /// lets the next typed ID replace the old one.
        /// </summary>
        public void SetFocusToPatientId()
        {
            this.Focus();
            this.textBox_patientID.Focus();
            this.textBox_patientID.SelectAll();
        }

        private void comboBox_examType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the exam type value is "3", the check message is limited to 60 characters; for
            // every other type the limit is 200.
            if (this.comboBox_examType.SelectedValue.ToString() == "3")
            {
                this.txtcheckmsg.MaxLength = 60;
            }
            else
            {
                this.txtcheckmsg.MaxLength = 200;
            }

            //同步修改 pInfo 信息
            if (pInfo != null && pInfo.ExamClass != comboBox_examType.SelectedValue.ToString())
            {
                pInfo.ExamClass = comboBox_examType.SelectedValue.ToString();
            }
        }

        private void button_query_Click(object sender, EventArgs e)
        {
            PatientQuery patientQuery = new PatientQuery();
            patientQuery.ShowDialog();
            // When getQueryCondition returns true, the method stops without querying.
            if (patientQuery.getQueryCondition())
            {
                return;
            }
            string scheduledCheckTime = patientQuery.getScheduledCheckTime();
            string modelityName = patientQuery.getModality();
            string scheduledAETitle = patientQuery.getScheduledAETitle();
            string scheduledStation = patientQuery.getScheduledStation();
            //日期预处理
            if (!string.IsNullOrEmpty(scheduledCheckTime))
            {
                // A date typed with spaces, such as "YYYY MM DD", has each space turned into a
                // dash. It is then parsed to check it, and on success it is rewritten as yyyyMMdd
                // for the worklist key.
                if (!scheduledCheckTime.Contains("-"))
                {
                    scheduledCheckTime = scheduledCheckTime.Replace(' ', '-');
                }
                try
                {
                    // DateTime.Parse follows the current culture; a value it rejects shows a hint
                    // with the expected YYYY-MM-DD format and ends the query.
                    DateTime.Parse(scheduledCheckTime);
                }
                catch
                {
                    string checkmsg = MultiLanguageSet.GetString("label_Date162", "日期格式") + scheduledCheckTime + MultiLanguageSet.GetString("RoleInvalid", "无效") + ":";
                    string msgDateFormat = MultiLanguageSet.GetString("label_Date162", "日期格式") + " : YYYY-MM-DD";
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("Hint", "提示"), checkmsg + msgDateFormat);
                    return;
                }
                DateTime dt = Convert.ToDateTime(scheduledCheckTime);
                scheduledCheckTime = dt.ToString("yyyyMMdd");
            }

            IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();
            this.registerDialogSettings = new IXSANIX.Core.UI.Setting.RegistDialog();
            this.gdt = new IXSANIX.Core.UI.Setting.GDT();
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting formPatientInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            
            if (IXSANIX.Core.UI.Setting.DicomWorkList.Default.UseDicomWorkList && Common.IsDicom)
            {
                try
                {
                    var queryClient = new DicomWorklistExport();
                    // Same 18-slot layout as the search: the date goes into the StartTime slot,
                    // the modality into the ModelID slot, and the AE title and station into the
                    // last two slots. All patient-specific slots stay empty.
                    var queryKeys = new[]
                    {
                        IXSANIX.Core.UI.Setting.DicomWorkList.Default.ServerIP,
                        IXSANIX.Core.UI.Setting.DicomWorkList.Default.braletiaAE_S,
                        IXSANIX.Core.UI.Setting.DicomWorkList.Default.AEHead,
                        "",
                        "",
                        "",
                        "",
                        "",
                        scheduledCheckTime,//StartTime
                        modelityName,//ModelID
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        scheduledAETitle,
                        scheduledStation
                        
                    };
                    var serverPort = IXSANIX.Core.UI.Setting.DicomWorkList.Default.Port;
                    string errorMessage = string.Empty;
                    var patList = queryClient.GetPatients(queryKeys, serverPort, out errorMessage);
                    labelMultiResult.Text = string.Empty;
                    if (patList != null && patList.Count >= 1)
                    {
                        // Unlike the search, every match is registered regardless of the
                        // auto-register setting, and the form fields and pInfo are not touched.
                        for (int i = 0; i < patList.Count; i++)
                        {
                            BroadQueryPatInfo = patList[i] as PatientInformation;
                            BroadQueryPatInfo.CheckDatetime = DateTime.Now;
                            BroadQueryPatInfo = Common.AutoComputeAgeAccordingBirth(BroadQueryPatInfo);
                            if (!string.IsNullOrEmpty(BroadQueryPatInfo.ScheduledProcedureStepStartTime))
                            {
                                BroadQueryPatInfo.ScheduledProcedureStepStartTime = Common.ProcessScheduleTime(BroadQueryPatInfo.ScheduledProcedureStepStartTime);
                            }
                            RegistData(BroadQueryPatInfo);
                        }   
                    }
                    else
                    {
                        // Only the text before the first comma of the server message is shown; an
                        // empty message gives an empty dialog title.
                        ErrorProcessing.ShowErrorDialog(errorMessage.Split(',')[0], "");
                    }
                }
                catch (Exception exp)
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SearchError", "提取错误"), exp.Message);
                    ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
                }
            }
            else
            {
                try
                {
                    // Same zero-record message as the search when the worklist is not in use.
                    this.labelMultiResult.Text = string.Format(MultiLanguageSet.GetString("NotDataDistill", "提取{0}条数据"), "0");
                }
                catch (Exception ex)
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SearchError", "提取错误"), ex.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose and not during
            // finalization; base.Dispose then releases the form itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
