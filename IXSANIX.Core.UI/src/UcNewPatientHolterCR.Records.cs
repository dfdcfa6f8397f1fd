/*
 * Handles the save and setup steps of the Holter patient form. HandleHolterData is the entry
 * point: it checks that a recorder box path or a record path exists, closes AutoMatch and saves
 * custom values. It then takes one of three paths: merge mode (hand the form data to
 * Common.PatientInfo), a new record (NewRecord), or an edit (ModifyRecord). NewRecord adds the
 * patient to the database and moves the accumulative patient-ID counter on in system settings.
 * ValidateInput checks the form before saving, and InitInterface clears the controls and fills
 * every drop-down from lookup tables. The methods share form fields such as functionType,
 * recordInfo, recorderBoxPath, isModify, checkModified and patientInfomation.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 描述:新建病人界面。
    /// </summary>
    public partial class UcNewPatientHolterCR : IXSANIXControl
    {
        #region 通用方法
        #region 创建一个新的病人资料
        /// <summary>
        /// Builds the patient from the form, prepares it for registration or import, and writes it
        /// with Common.AddNewRecord. If the function type is neither REGIST nor READ_RECORD, result
        /// stays false, so the record is added but the form is not closed.
        /// </summary>
        private void NewRecord()
        {
            bool result = false;
            IXSANIX.Core.Data.PatientInformation patientInfo = EvaluateFromViewer();
            // A hidden birthday panel means the date picker was not part of the input, so no birth
            // date is stored.
            if (!this.tbLpnlBirthday.Visible)
            {
                patientInfo.BirthDate = null;
            }
            // Without a usable age (null or 0), the birth date is dropped as well.
            if ((patientInfo.Age == null || patientInfo.Age == 0))
            {
                patientInfo.BirthDate = null;
            }
            HolterIntegration holterIntergration = new HolterIntegration();
            // Registration sets fixed exam class and item codes and registers the patient with the
            // recorder. A null box path stops here without adding a database record. Success is
            // decided at this point, before AddNewRecord runs.
            if (functionType == HOLTER_FUNCTION_TYPE.REGIST)
            {
                patientInfo.ExamClass = "3";
                patientInfo.ExamItem = "12";
                recorderBoxPath = holterIntergration.RegistRecord(patientInfo);
                if (recorderBoxPath == null)
                {
                    return;
                }
                result = true;
            }
            else if (functionType == HOLTER_FUNCTION_TYPE.READ_RECORD)
            {
                // Import is abandoned before anything is written if the free-space check for the
                // record's path fails.
                if (!Common.CheckIsFreeSpaceEnoughForReadHolter(HolterIntegration.GetHolterRecordPath(recordInfo), true))
                {
                    return;
                }

                // For an import, the exam item follows the recorder's record format rather than a
                // fixed code.
                patientInfo.ExamItem = HolterIntegration.GetHolterExamItem((RECORDFORMAT)recordInfo.nRecordFormat);
            }

            // The returned object replaces the local patient and is used by every later step. A
            // null result takes the failure branch at the end.
            patientInfo = Common.AddNewRecord(patientInfo);
            if ((patientInfo != null))
            {
                if (functionType == HOLTER_FUNCTION_TYPE.READ_RECORD)
                {
                    PcecgXml oPcecgXml = new PcecgXml();
                    // The global AutoAnalysis setting is saved here, forced to "1" or "0" for this
                    // read only, and restored after ReadRecord returns.
                    string autoAnalysis = oPcecgXml.AutoAnalysis;
                    if (isOpenAfterRead)
                    {
                        oPcecgXml.AutoAnalysis = "1";
                    }
                    else
                    {
                        oPcecgXml.AutoAnalysis = "0";
                    }

                    // For an import, only ReadRecord's return value decides whether the form
                    // closes.
                    result = holterIntergration.ReadRecord(patientInfo, recordInfo, ProgressHandleWnd, true);
                    // Keeps the saved patient so the form now holds the record that was just
                    // created.
                    patientInfomation = patientInfo;
                    oPcecgXml.AutoAnalysis = autoAnalysis;
                }

                //修改系统配置文件中System标签的节点BuildIDPostfix的值
                string strBuildIDPostfix = systemSettingUI.BuildIDPostfix;
                // The counter only advances when the saved ID is exactly the generated prefix plus
                // postfix. An ID typed over by the user leaves the counter alone.
                if (patientInfo.PatientID == (systemSettingUI.BuildIDPrefix + strBuildIDPostfix))
                {
                    if (systemSettingUI.BuildIDType == "Accumulative")
                    {
                        long lBuildIDPostfix = 0;
                        int length = strBuildIDPostfix.Length;
                        string strBuild = string.Empty;

                        // The postfix must be a decimal integer string for Convert.ToInt64. The
                        // next value is the old one plus one.
                        lBuildIDPostfix = Convert.ToInt64(strBuildIDPostfix) + 1;
                        // Wraps back to 1 once the counter reaches 10,000,000,000, so the value
                        // stays at ten digits or fewer.
                        if (lBuildIDPostfix >= 10000000000)
                        {
                            lBuildIDPostfix = 1;
                        }

                        // Left-pads with zeros to keep the old width. For example, "0099" becomes
                        // 100 and is padded to "0100". "99" becomes 100; cnt is negative, so it is
                        // stored as "100" and the width grows.
                        int cnt = length - lBuildIDPostfix.ToString().Length;
                        if (cnt > 0)
                        {
                            strBuild = (new string('0', cnt)) + lBuildIDPostfix.ToString();
                        }
                        else
                        {
                            strBuild = lBuildIDPostfix.ToString();
                        }

                        // The new postfix is saved at once so the next form's generated ID (see
                        // InitInterface) uses it.
                        systemSettingUI.BuildIDPostfix = strBuild;
                        systemSettingUI.SaveSystemSetting();
                    }
                }

                // Remembered input and the cleared modified flag apply once the record exists,
                // even if the Holter step later failed and the form stays open.
                RememberInput(patientInfo);
                checkModified = false;
                if (result)
                {
                    // The success message is shown only for an import that will not be opened
                    // afterwards.
                    if (functionType == HOLTER_FUNCTION_TYPE.READ_RECORD && !isOpenAfterRead)
                    {
                        MessageBox.Show(MultiLanguageSet.GetString("ReadSingleRecordSuccess", "成功导入数据."), MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.OK);
                    }

                    //如果是从注册工作站转过来的，关闭后则删除原来的注册记录
                    if (registerExamId != null)
                    {
                        new HolterDBRecord().DeleteExamByExamID(new string[] { registerExamId });
                    }
                    // Closes only when registration or import succeeded. On failure the form stays
                    // open with the record already added.
                    Close();
                }
            }
            else
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("NewRecordFail", "新建病人信息失败！"));
            }
        }
        #endregion

        #region 保存修改病人之后的病人信息
        /// <summary>
        /// 保存修改病人之后的病人信息
        /// </summary>
        private void ModifyRecord()
        {
            // Runs only when a loaded patient exists; otherwise nothing is saved and the form
            // stays open. Exam class, exam item and exam ID are copied so the update targets the
            // same exam.
            if (patientInfomation != null)
            {
                IXSANIX.Core.Data.PatientInformation patientInfo = EvaluateFromViewer();
                patientInfo.ExamClass = "3";
                patientInfo.ExamItem = patientInfomation.ExamItem;
                if (!this.tbLpnlBirthday.Visible)
                {
                    patientInfo.BirthDate = null;
                }
                patientInfo.ExamID = patientInfomation.ExamID;

                // When the age box is editable, age is the entered value and any birth date from
                // the picker is discarded.
                if (txtAge.Enabled)
                {
                    patientInfo.BirthDate = null;
                }

                // 保存更新的病人信息
                if (!ModifyPatientInfo(patientInfo))
                {
                    // A failed update shows the message and returns before Common.PatientInfo is
                    // changed or the form closes.
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("ModifyPatientInfoFail", "修改病人信息失败！"));
                    return;
                }

                // The exam-change check runs only after the patient update succeeded.
                this.CheckExamInfoModified();

                // Common.PatientInfo is updated before Close so later code reads the edited
                // values.
                Common.PatientInfo = patientInfo;
                Close();

                // 调出波形文件
                if (ShowNewPatienInfo == Common.ShowPatientInfoType.ShowPatienInfo)
                {
                    // Any error while opening the viewer is only written to the error log. The
                    // patient update has already been saved.
                    try
                    {
                        // Only one shared viewer is kept: an open one is closed and the reference
                        // cleared before a new one is created.
                        if (Common.samleViewer != null)
                        {
                            Common.samleViewer.Close();
                            Common.samleViewer = null;
                        }

                        FormSampleViewer sampleViewer = new FormSampleViewer(patientInfo,
                            true);

                        //当导入的是采集盒中数据时，该参数设置为false；
                        //只有当直接查看Holter波形时，才将该参数设置为true;
                        Common.isSampleViewer = true;

                        // The form is hidden while the modal viewer runs, and Close is called
                        // again after the viewer returns.
                        this.Visible = false;
                        sampleViewer.ShowDialog();
                        this.Close();
                    }
                    catch (Exception e)
                    {
                        ErrorProcessing.WriteErrorLog(e.Message + e.StackTrace);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 新建病人界面验证
        /// <summary>
        /// 验证输入是否可用
        /// </summary>
        /// <returns></returns>
        private bool ValidateInput()
        {
            // The birth date is checked only when its panel is shown. A date later than the
            // current time is rejected.
            if (this.tbLpnlBirthday.Visible)
            {
                DateTime birthday = dtpBirth.Value;
                if (DateTime.Compare(DateTime.Now, dtpBirth.Value) < 0)
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CheckTheBirth", "请输入正确的出生日期！"), "");
                    return false;
                }
            }

            // One dialog object is built for all later checks. Each failing check appends its own
            // line to ErrorDetail and shows the dialog.
            ErrorPromptDialog oErrorPromptDialog = new ErrorPromptDialog();
            string strCreateNewPatient = MultiLanguageSet.GetString("CreateNewPatient", "新建病人");
            string strFailed001 = MultiLanguageSet.GetString("Failed001", "失败");
            string strAttention = MultiLanguageSet.GetString("Attention", "请注意");
            oErrorPromptDialog.ErrorMessage = strCreateNewPatient + strFailed001;

            oErrorPromptDialog.ErrorDetail = strAttention + Convert.ToChar(':').ToString();
            // textboxErrorsList gives the order and textboxErrors the message per key. Two errors
            // produce "Attention:", then "1.<first>", then "2.<second>" on separate lines.
            if (textboxErrors.Count != 0)
            {
                int index = 1;
                foreach (int key in textboxErrorsList)
                {
                    oErrorPromptDialog.ErrorDetail += Environment.NewLine + index.ToString() + "." + textboxErrors[key];
                    index++;
                }
                oErrorPromptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR_DIALOG);
                return false;
            }

            // Blood pressure must be left fully empty or fully filled. Only one of systolic or
            // diastolic filled fails validation.
            if ((this.txtSystolic.Text == "") && (txtDiastolic.Text == ""))
            {
            }
            else if ((this.txtSystolic.Text != "") && (this.txtDiastolic.Text != ""))
            {
            }
            else
            {
                string strInputSystolic_Diastolic = MultiLanguageSet.GetString("InputSystolic_Diastolic", "请完整的输入血压！");
                oErrorPromptDialog.ErrorDetail += Environment.NewLine + strInputSystolic_Diastolic;
                oErrorPromptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR_DIALOG);
                return false;
            }

            // A selected exam department is required. The dialog is reached only after every
            // earlier check has passed.
            if (comboBox_examDept.SelectedValue == null)
            {
                string strSelectExamDept = MultiLanguageSet.GetString("SelectExamDept", "请选择检查科室！");
                oErrorPromptDialog.ErrorDetail += Environment.NewLine + strSelectExamDept;
                oErrorPromptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR_DIALOG);
                return false;
            }
            return true;
        }
        #endregion

        #region Holter功能
        public bool IsHandlingData { get; private set; }

        /// <summary>
        /// Entry point for saving the form. It stops silently unless there is a recorder box path
        /// (registration) or a record path (import).
        /// </summary>
        private void HandleHolterData()
        {
            if (functionType == HOLTER_FUNCTION_TYPE.REGIST)
            {
                HolterIntegration holterIntergration = new HolterIntegration();
                // This path is only a presence check. NewRecord later overwrites recorderBoxPath
                // with the one returned by RegistRecord.
                recorderBoxPath = holterIntergration.GetRecorderBoxPath();
                if (recorderBoxPath == null)
                {
                    return;
                }

            }
            else
            {
                if (recordInfo.arrRecordPath == null)
                {
                    return;
                }
            }

            // AutoMatch is closed before any saving, on every path that gets past the checks
            // above.
            AutoMatch.Instance.Close();

            // A failure while saving custom values is logged and does not stop the patient from
            // being saved.
            try
            {
                SaveCustomValue();
            }
            catch (Exception error)
            {
                ErrorProcessing.WriteErrorLog(error.ToString());
            }

            checkModified = false;
            // Merge mode writes nothing to the database; it only hands the form's data to
            // Common.PatientInfo and closes.
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                Common.PatientInfo = EvaluateFromViewer();
                Close();
            }
            else if (!isModify)
            {
                NewRecord();
            }
            else
            {
                // Errors thrown while saving an edit are reported with the modify-failure message
                // instead of escaping to the caller.
                try
                {
                    ModifyRecord();
                }
                catch (Exception e)
                {
                    ErrorProcessing.ProcessError(MultiLanguageSet.GetString("ModifyPatientInfoFail", "修改病人信息失败！"), e);
                }
            }
        }
        #endregion

        /// <summary>
        /// 根据传入的文本获取该段文本的长度
        /// </summary>
        /// <param name="Text">传入的文本</param>
        /// <returns>返回的长度值</returns>
        private int Text_length(string Text)
        {
            // Counts a display length. A character whose Encoding.Default bytes number more than
            // one counts 2; any other counts 1. For example, "ab" gives 2, and "a" plus one
            // multi-byte character gives 3. An empty string gives 0.
            int I = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                if (Encoding.Default.GetBytes(Text.Substring(i, 1)).Length > 1)
                {
                    I = I + 2;
                }
                else
                {
                    I = I + 1;
                }
            }
            return I;
        }

        #region 初始化界面
        /// <summary>
        /// Resets the form for a new entry and rebinds every lookup list. Names in bound tables are
        /// replaced with localized names from their codes before binding.
        /// </summary>
        private void InitInterface()
        {
            // 清空各类控件
            AcRgExam acRgExam = AcRgExam.GetAcRgExam();
            this.dtpBirth.CustomFormat = this.systemSettingUI.DateFormat;
            // 默认使用自动申请单号
            if (Common.ShowPatientInfoType.MergePatienInfo != ShowNewPatienInfo)
            {
                this.txtPatientID.Clear();
                if (this.systemSettingUI.BuildIDType != "Manual")
                {
                    if (this.systemSettingUI.BuildIDType == "Accumulative")
                    {
                        txtPatientID.Text = this.systemSettingUI.BuildIDPrefix + this.systemSettingUI.BuildIDPostfix;
                    }
                    else
                    {
                        txtPatientID.Text = Common.NewPatientID("", 0);
                    }
                }
            }

            txtName.Clear();
            textBoxRegex_LastName.Clear();
            txtHeight.Clear();
            txtWeight.Clear();
            txtDiastolic.Clear();
            txtSystolic.Clear();
            txtOutpatientID.Clear();
            txtBedNO.Clear();
            comboBox_examPurpose.Text = "";
            comboBox_drug.Text = "";
            txtTelephone.Clear();
            txtAddress.Clear();

            // Every input panel is re-enabled so no earlier state leaves a field locked.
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

            string strChinese_Name = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            // The name box tooltip states a range of 0 to 22 characters.
            string strInputCharacterRange1 = string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "22");
            txtName.TooltipMessage = strChinese_Name + ":" + strInputCharacterRange1;

            //绑定病人来源下拉列表
            DataTable patientSource = acRgExam.GetPatientSourceListTable();
            if (patientSource != null)
            {
                for (int i = 0; i < patientSource.Rows.Count; i++)
                {
                    patientSource.Rows[i]["patient_source_name"] = Common.GetPatientSourceName((patientSource.Rows[i]["patient_source_code"]).ToString());
                }
            }

            comboBox_patientComeFrom.DataSource = patientSource;
            comboBox_patientComeFrom.DisplayMember = patientSource.Columns["patient_source_name"].ColumnName;
            comboBox_patientComeFrom.ValueMember = patientSource.Columns["patient_source_code"].ColumnName;

            //绑定年龄单位下拉列表
            IXSANIX.Core.AccessData.AcSystemSetting systemSetting = IXSANIX.Core.AccessData.AcSystemSetting.GetInstance();
            DataTable ageUnit = systemSetting.GetAgeUnitTable();
            if (ageUnit != null)
            {
                for (int i = 0; i < ageUnit.Rows.Count; i++)
                {
                    ageUnit.Rows[i]["age_unit_name"] = Common.GetAgeUnitName((ageUnit.Rows[i]["unit_code"]).ToString());
                }
            }

            cboAge.DataSource = ageUnit;
            cboAge.DisplayMember = ageUnit.Columns["age_unit_name"].ColumnName;
            cboAge.ValueMember = ageUnit.Columns["unit_code"].ColumnName;
            // The age unit selection comes from the system default, and the age box is then
            // cleared.
            cboAge.SelectedValue = systemSetting.GetDefaultAgeUnit();
            txtAge.Clear();
            //绑定民族下拉列表
            DataTable race = acRgExam.GetRaceListTable();
            if (race != null)
            {
                for (int i = 0; i < race.Rows.Count; i++)
                {
                    race.Rows[i]["race_name"] = Common.GetRaceName((race.Rows[i]["race_flag"]).ToString());
                }
            }

            comboBox_race.DataSource = race;
            comboBox_race.DisplayMember = race.Columns["race_name"].ColumnName;
            comboBox_race.ValueMember = race.Columns["race_flag"].ColumnName;

            //绑定身高单位下拉列表
            DataTable unitOfHeight = systemSetting.GetHeightUnitTable();
            this.comboBox_height.DataSource = unitOfHeight;
            this.comboBox_height.DisplayMember = unitOfHeight.Columns["body_height_unit_name"].ColumnName;
            this.comboBox_height.ValueMember = unitOfHeight.Columns["unit_code"].ColumnName;
            // The default-unit tables are separate queries; their first row's unit_code picks the
            // selection. An empty table leaves the combo's own default.
            unitOfHeight = systemSetting.GetDefaultHeightUnitTable();
            if (unitOfHeight.Rows.Count > 0)
            {
                this.comboBox_height.SelectedValue = unitOfHeight.Rows[0]["unit_code"].ToString();
            }


            // 绑定体重单位下拉列表
            DataTable unitOfWeight = systemSetting.GetWeightUnitTable();
            this.comboBox_weight.DataSource = unitOfWeight;
            this.comboBox_weight.DisplayMember = unitOfWeight.Columns["body_weight_unit_name"].ColumnName;
            this.comboBox_weight.ValueMember = unitOfWeight.Columns["unit_code"].ColumnName;
            unitOfWeight = systemSetting.GetDefaultWeightUnitTable();
            if (unitOfWeight.Rows.Count > 0)
            {
                this.comboBox_weight.SelectedValue = unitOfWeight.Rows[0]["unit_code"].ToString();
            }

            DataTable unitOfPressure = systemSetting.GetPressureUnitTable();
            this.comboBox_pressure.DataSource = unitOfPressure;
            this.comboBox_pressure.DisplayMember = unitOfPressure.Columns["pressure_unit_name"].ColumnName;
            this.comboBox_pressure.ValueMember = unitOfPressure.Columns["unit_code"].ColumnName;
            unitOfPressure = systemSetting.GetDefaultPressureUnitTable();
            if (unitOfPressure.Rows.Count > 0)
            {
                this.comboBox_pressure.SelectedValue = unitOfPressure.Rows[0]["unit_code"].ToString();
            }

            //绑定检查科室下拉列表
            string user_dept = systemSetting.GetUserData(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User).Rows[0]["user_dept"].ToString();
            // DataSource is cleared and the display and value members are set before the new table
            // is bound, so the binding uses these columns.
            comboBox_examDept.DataSource = null;

            DataTable examDept = AcRgExam.GetAcRgExam().GetRightOfDept(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User);
            if (examDept != null)
            {
                for (int i = 0; i < examDept.Rows.Count; i++)
                {
                    examDept.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode((examDept.Rows[i]["dept_code"]).ToString());
                }
            }
            comboBox_examDept.DisplayMember = "dept_name";
            comboBox_examDept.ValueMember = "dept_code";
            comboBox_examDept.DataSource = examDept;

            // 如果可以找到用户科室,则设置用户科室为选中项
            if (examDept.Select("dept_code='" + user_dept.Replace("'", "''") + "'").Length > 0)
            {
                this.comboBox_examDept.SelectedValue = user_dept;
            }

            // The free-text lists (ward, doctor, diagnosis, purpose, drug, custom, history) are
            // each filled from an Info query after clearing.
            IXSANIX.Core.Data.Info currentInfo = new IXSANIX.Core.Data.Info();
            this.comboBox_wardNO.Items.Clear();
            foreach (string s in currentInfo.GetWardNO())
            {
                this.comboBox_wardNO.Items.Add(s);
            }

            string ComboBoxEdit = MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");

            // 绑定申请科室下拉列表
            try
            {
                // Any exception in this block is caught and ignored, so the request department
                // list may stay unbound.
                DataTable reqDeptTable = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptTable();
                // A local database gets an extra row with code -1 for the edit entry. Otherwise
                // the combo becomes a fixed drop-down list.
                if (dbType.AccessDbType == "Local")
                {
                    reqDeptTable.Rows.Add(new object[] { -1, "ComboBoxEdit", ComboBoxEdit });
                }
                else
                {
                    this.comboBox_requestDept.DropDownStyle = ComboBoxStyle.DropDownList;
                }

                // 下面的代码中将DataSource置null, 将引发SelectedIndexChanged事件,
                // 这会引发 comboBox_requestDept_SelectedIndexChanged 函数

                this.comboBox_requestDept.SelectedIndexChanged -= new EventHandler(comboBox_requestDept_SelectedIndexChanged);
                this.comboBox_requestDept.DataSource = null;
                this.comboBox_requestDept.DataSource = reqDeptTable;
                this.comboBox_requestDept.DisplayMember = "dept_name";
                this.comboBox_requestDept.ValueMember = "dept_code";
                // No request department is preselected. The handler is attached again only after
                // binding, so the handler does not react to these resets.
                this.comboBox_requestDept.SelectedIndex = -1;

                this.comboBox_requestDept.SelectedIndexChanged += new EventHandler(comboBox_requestDept_SelectedIndexChanged);
            }
            catch
            {
            }

            //绑定申请医生下拉列表
            this.comboBox_requestDoctor.Items.Clear();
            foreach (string s in currentInfo.GetRequestDoc())
            {
                this.comboBox_requestDoctor.Items.Add(s);
            }

            //绑定临床诊断下拉列表
            this.cboClinicalDiagnose.Items.Clear();
            foreach (string s in currentInfo.GetClinicalDiagnose())
            {
                this.cboClinicalDiagnose.Items.Add(s);
            }

            //绑定检查目的下拉列表
            this.comboBox_examPurpose.Items.Clear();
            foreach (string s in currentInfo.GetExamPurpose())
            {
                this.comboBox_examPurpose.Items.Add(s);
            }

            //绑定药物史下拉列表
            this.comboBox_drug.Items.Clear();
            foreach (string s in currentInfo.GetDrug())
            {
                this.comboBox_drug.Items.Add(s);
            }

            this.txtCustom1.Items.Clear();
            foreach (string s in currentInfo.GetCustom1())
            {
                this.txtCustom1.Items.Add(s);
            }

            // The edit entry is always added as the last item, after the stored values.
            txtCustom1.Items.Add(ComboBoxEdit);

            this.txtCustom2.Items.Clear();
            foreach (string s in currentInfo.GetCustom2())
            {
                this.txtCustom2.Items.Add(s);
            }

            txtCustom2.Items.Add(ComboBoxEdit);

            // 绑定优先级下拉列表
            DataTable priority_dict = AcRgExam.GetAcRgExam().GetEXAM_PRIORITY_DICT();

            if (priority_dict != null)
            {
                for (int i = 0; i < priority_dict.Rows.Count; i++)
                {
                    priority_dict.Rows[i]["priority_name"] = Common.GetPriorityName((priority_dict.Rows[i]["priority_code"]).ToString());
                }
            }

            this.cbo_PRIORITY.DataSource = priority_dict;
            this.cbo_PRIORITY.DisplayMember = "priority_name";
            this.cbo_PRIORITY.ValueMember = "priority_code";

            // The exam fee display is loaded before the currency label beside it is set.
            LoadExamItemFee();
            DataTable currency = acRgExam.GetCurrencyUnitTable(true);
            // The currency label uses the first currency row. With no rows, the default currency
            // text is used.
            if (currency != null && currency.Rows.Count > 0)
            {
                lblRateFeeUnit.Text = Common.GetCurrencyUnitName(currency.Rows[0]["unit_code"].ToString());
            }
            else
            {
                lblRateFeeUnit.Text = MultiLanguageSet.GetString("rmb_rmb", "元");
            }

            this.cboHistory.Items.Clear();
            foreach (string s in currentInfo.GetHistory())
            {
                this.cboHistory.Items.Add(s);
            }

            // The edit entry is added to these lists here, after all of them have been filled.
            comboBox_requestDoctor.Items.Add(ComboBoxEdit);
            comboBox_wardNO.Items.Add(ComboBoxEdit);
            cboHistory.Items.Add(ComboBoxEdit);
            cboClinicalDiagnose.Items.Add(ComboBoxEdit);
            comboBox_examPurpose.Items.Add(ComboBoxEdit);
            comboBox_drug.Items.Add(ComboBoxEdit);

            // Severity applies only when editing an existing patient. For a new patient, its
            // panel, label and combo are all hidden.
            if (isModify)
            {
                this.tbLpnlSeverity.Visible = true;
                DataTable severity = AcUcSearch.GetacUcSearchInstance().GetSeverityTable();

                if (severity != null)
                {
                    for (int i = 0; i < severity.Rows.Count; i++)
                    {
                        severity.Rows[i]["severity_name"] = Common.GetSeverityName((severity.Rows[i]["severity_code"]).ToString());
                    }
                }

                this.comboBox_severity.DataSource = severity;
                this.comboBox_severity.DisplayMember = "severity_name";
                this.comboBox_severity.ValueMember = "severity_code";
            }
            else
            {
                tbLpnlSeverity.Visible = false;
                label_severity.Visible = false;
                comboBox_severity.Visible = false;
            }

            // Focus starts on the patient ID box.
            this.txtPatientID.Focus();
        }
        #endregion
    }
}
