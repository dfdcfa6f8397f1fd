/*
 * Sets up and fills the registration form. InitInterface clears the patient fields and binds the
 * exam class, exam item, department, priority, request-department and pacemaker combo boxes from
 * dictionary tables. LoadEditInformation then copies an existing exam's PatientInformation back
 * into those same controls for editing. The currency label shows a translated name: GetFeeUnitName
 * turns a code into that name, and GetFeeUnitCode turns it back by rewriting the label.
 * Button_regist_Click checks the birth date and key text boxes, calls RegistData and, on success,
 * reloads the form through RegisterDialog_Load; closing the form saves the detailed-search choice
 * and defers disposal to Application.Idle.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using IXSANIX.Core.ElectronicSignature;
using IXSANIX.Core.Controls;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 登记窗体类
    /// </summary>
    public partial class RegisterDialog : Form
    {
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitInterface()
        {
            // The AcRgExam instance serves the exam item list, the department rights and the
            // priority dictionary queries further down.
            AcRgExam at = AcRgExam.GetAcRgExam();

            RefreshPatientId();
            tbLpnlName.Enabled = true;
            tbLpnlSex.Enabled = true;
            cbosex.Enabled = true;
            txtFirstName.Enabled = true;
            txtLastName.Enabled = true;
            textBox_name.Enabled = true;
            comboBox_race.Enabled = true;
            dateTimePicker_birth.Enabled = true;

            // Age entry is editable only while the birth-date picker is hidden; otherwise the age
            // is filled from the picker by DateTimePicker_birth_ValueChanged.
            SetAgeCtlIfEnabled();
            this.textBox_name.Clear();
            this.txtFirstName.Clear();
            this.txtLastName.Clear();
            this.txtHour.Clear();
            this.txtMinute.Clear();
            this.textBox_outpatientID.Clear();
            this.textBox_requestID.Clear();
            this.dtpRegistDateTime.Value = System.DateTime.Now;
            this.dateTimePicker_birth.Value = System.DateTime.Now;
            this.textBox_height.Clear();
            this.textBox_weight.Clear();
            this.textBox_diastolic.Clear();
            this.textBox_systolic.Clear();
            this.textBox_outpatientID.Clear();
            this.textBox_bedNO.Clear();
            this.textBox_telephone.Clear();
            this.textBox_address.Clear();
            this.txtcheckmsg.Clear();
            this.textBox_company.Clear();
            this.textBox_age.Clear();

            Custom config = new Custom();

            // The authorized exam class table is cached in DataDictionary.ExamClass, so it is
            // fetched only on the first call and reused afterwards.
            if (DataDictionary.ExamClass == null)
            {
                Common.GetAuthorizedExamClassListTable();
            }
            if (DataDictionary.ExamClass != null)
            {
                // Display names are rewritten inside the cached table on every call, from each
                // row's code through Common.GetExamClassName.
                for (int i = 0; i < DataDictionary.ExamClass.Rows.Count; i++)
                {
                    DataDictionary.ExamClass.Rows[i]["exam_class_name"] = Common.GetExamClassName(DataDictionary.ExamClass.Rows[i]["exam_class_code"].ToString());
                }
            }
            comboBox_examType.DataSource = DataDictionary.ExamClass;
            comboBox_examType.DisplayMember = DataDictionary.ExamClass.Columns["exam_class_name"].ColumnName;
            comboBox_examType.ValueMember = DataDictionary.ExamClass.Columns["exam_class_code"].ColumnName;
            if (comboBox_examType.Items.Count > 0)
            {
                comboBox_examType.SelectedIndex = 0;
            }

            //检查类型默认值
            if (!string.IsNullOrEmpty(config.RegisterExamType) && IsExamTypeValid(config.RegisterExamType))
            {
                // The configured default class is applied only when it is non-empty and
                // IsExamTypeValid accepts it. If no row carries that value, SelectedValue reads
                // back null and the first class is selected instead.
                comboBox_examType.SelectedValue = config.RegisterExamType;
                if (this.comboBox_examType.SelectedValue == null)
                {
                    comboBox_examType.SelectedIndex = 0;
                }
            }

            if (comboBox_examType.Items.Count > 0)
            {
                // Exam items are loaded for the class that is selected at this point, so the item
                // list matches the class chosen just above.
                string sExamClasss = comboBox_examType.SelectedValue.ToString().Trim();
                DataTable dt = at.GetExamItemListTableByExam_Class_Code(sExamClasss.Trim());
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Item names are refreshed from their codes the same way the class names
                        // were.
                        dt.Rows[i]["exam_item_name"] = Common.GetExamItemName(dt.Rows[i]["exam_item_code"].ToString());
                    }
                }
                this.comboBox_examItem.DataSource = dt;

                this.comboBox_examItem.DisplayMember = dt.Columns["exam_item_name"].ColumnName;
                this.comboBox_examItem.ValueMember = dt.Columns["exam_item_code"].ColumnName;
                // The configured default item is tried first. When it is empty, or when it is
                // absent from the list so that SelectedValue reads back null, the value "1" is
                // tried.
                if (!string.IsNullOrEmpty(config.RegisterExamItem))
                {
                    comboBox_examItem.SelectedValue = config.RegisterExamItem;
                    if (comboBox_examItem.SelectedValue == null)
                    {
                        comboBox_examItem.SelectedValue = "1";
                    }
                }
                else
                {
                    comboBox_examItem.SelectedValue = "1";
                }
                if (dt.Rows.Count > 0)
                {
                    // Rate and currency are read by column position, 5 and 6, from the first item
                    // row, not from the selected item.
                    textBox_Rate.Text = dt.Rows[0][5].ToString();
                    // A currency code of RMB, USD, HKD or EUR is replaced by its translated name,
                    // for example "HKD" becomes the hkd_hkd text. Any other code leaves the label
                    // unchanged.
                    if (!string.IsNullOrEmpty(dt.Rows[0][6].ToString().Trim()))
                    {
                        if (dt.Rows[0][6].ToString().Trim() == "RMB")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("rmb_rmb", "元"));
                        }
                        else if (dt.Rows[0][6].ToString().Trim() == "USD")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("usb_usb", "美元"));
                        }
                        else if (dt.Rows[0][6].ToString().Trim() == "HKD")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("hkd_hkd", "港元"));
                        }
                        else if (dt.Rows[0][6].ToString().Trim() == "EUR")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("eur_eur", "欧元"));
                        }
                    }
                    else
                    {
                        // With no currency in the row, the label's current text is translated only
                        // if it still holds one of the four codes.
                        if (label_feeUnit.Text == "RMB")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("rmb_rmb", "元"));
                        }
                        else if (label_feeUnit.Text == "USD")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("usb_usb", "美元"));
                        }
                        else if (label_feeUnit.Text == "HKD")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("hkd_hkd", "港元"));
                        }
                        else if (label_feeUnit.Text == "EUR")
                        {
                            label_feeUnit.Text = (MultiLanguageSet.GetString("eur_eur", "欧元"));
                        }
                    }
                }
            }
            //患者来源
            Common.PatientSource(comboBox_patientComeFrom);

            AcSystemSetting AcSystemSettingObj = AcSystemSetting.GetInstance();
            //年龄单位
            Common.AgeUnitData(comboBox_age);
            // An empty DataDictionary.DefaultAgeUnit counts as not yet loaded, so the system
            // setting is read once and then cached.
            if (DataDictionary.DefaultAgeUnit == "")
            {
                DataDictionary.DefaultAgeUnit = AcSystemSettingObj.GetDefaultAgeUnit();
            }
            comboBox_age.SelectedValue = DataDictionary.DefaultAgeUnit;
            //年龄值清空
            textBox_age.Clear();
            //人种
            Common.RaceListTable(comboBox_race);
            //身高单位
            Common.HeightUnitTable(comboBox_height);
            comboBox_height.SelectedValue = Common.DefaultHeightUnit();
            //体重单位
            Common.WeightUnit(comboBox_weight);
            comboBox_weight.SelectedValue = Common.DefaultWeightUnit();
            //测压位置
            Common.GetPressureUnitTable(comboBox_pressure);
            comboBox_pressure.SelectedValue = Common.DefaultPressureUnit();
            string sDept = string.Empty;
            // Without a logged-in user sDept stays empty, and no department is preselected by the
            // match below.
            if (!string.IsNullOrEmpty(IXSANIXDataCenter.Default.User))
            {
                sDept = AcSystemSettingObj.GetUserData(IXSANIXDataCenter.Default.User).Rows[0]["user_dept"].ToString();
            }

            DataTable dtRcrgDept = at.GetRightOfDept(IXSANIXDataCenter.Default.User);

            if (dtRcrgDept != null)
            {
                for (int i = 0; i < dtRcrgDept.Rows.Count; i++)
                {
                    // Department names are refreshed from their codes, as was done for the exam
                    // classes and items.
                    dtRcrgDept.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(dtRcrgDept.Rows[i]["dept_code"].ToString());
                }
            }
            // DisplayMember and ValueMember are set before DataSource, so the first binding
            // already uses the named columns.
            this.comboBox_examDept.DisplayMember = "dept_name";
            this.comboBox_examDept.ValueMember = "dept_code";
            this.comboBox_examDept.DataSource = dtRcrgDept;
            // The user's own department is preselected only if the rights table contains it.
            // Single quotes are doubled for the DataTable.Select filter, so a code a'b becomes
            // dept_code='a''b'.
            if (dtRcrgDept.Select("dept_code='" + sDept.Replace("'", "''") + "'").Length != 0)
            {
                comboBox_examDept.SelectedValue = sDept;
            }
            // When nothing is selected but rows exist, the first department is chosen.
            if (comboBox_examDept.SelectedIndex == -1 && comboBox_examDept.Items.Count > 0)
            {
                comboBox_examDept.SelectedIndex = 0;
            }

            //检查优先级别
            DataTable dtPriority = at.GetEXAM_PRIORITY_DICT();

            if (dtPriority != null)
            {
                for (int i = 0; i < dtPriority.Rows.Count; i++)
                {
                    // Priority names are refreshed from their codes before binding.
                    dtPriority.Rows[i]["priority_name"] = Common.GetPriorityName(dtPriority.Rows[i]["priority_code"].ToString());
                }
            }
            cboPRIORITY.DataSource = dtPriority;
            cboPRIORITY.DisplayMember = "priority_name";
            cboPRIORITY.ValueMember = "priority_code";

            // 申请科室
            this.InitReqDept();

            //  起搏器
            DataTable dtPace = new DataTable();
            // The pacemaker choices are a two-row local table: "0" shown with the btnNo text and
            // "1" shown with the btnYes text. A new registration defaults to "0".
            dtPace.Columns.Add("FValue");
            dtPace.Columns.Add("FDisplay");
            dtPace.Rows.Add(new String[] { "0", MultiLanguageSet.GetString("btnNo", "否") });
            dtPace.Rows.Add(new String[] { "1", MultiLanguageSet.GetString("btnYes", "是") });
            cmbPacemaker.DataSource = dtPace;
            cmbPacemaker.DisplayMember = "FDisplay";
            cmbPacemaker.ValueMember = "FValue";
            cmbPacemaker.SelectedValue = "0";
            this.textBox_patientID.Focus();

            // The unit combos are hidden only after being filled and given their defaults, so
            // their SelectedValue still carries the default unit.
            comboBox_pressure.Visible = false;
            comboBox_weight.Visible = false;
            comboBox_height.Visible = false;

            // The fee is loaded last, after the exam class and item selections are settled.
            LoadExamItemFee();
        }

        /// <summary>
        /// Keeps birth date and age exclusive. A visible birth picker disables the age panel, text
        /// box and unit combo; a hidden one enables them.
        /// </summary>
        private void SetAgeCtlIfEnabled()
        {
            if (dateTimePicker_birth.Visible)
            {
                tbLpnlAge.Enabled = false;
                textBox_age.Enabled = false;
                comboBox_age.Enabled = false;
            }
            else
            {
                tbLpnlAge.Enabled = true;
                textBox_age.Enabled = true;
                comboBox_age.Enabled = true;
            }
        }
        /// <summary>
        /// 初始化申请科室
        /// </summary>
        public void InitReqDept()
        {
            try
            {
                // In "Local" access mode the combo stays editable. An empty table first gets a
                // blank row with 0, and then a row holding -1, "ComboBoxEdit" and the ComboBoxEdit
                // text is appended.
                DataTable dtReqDept = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptTable();

                if (dbType.AccessDbType == "Local")
                {
                    if (dtReqDept.Rows.Count == 0)
                    {
                        dtReqDept.Rows.Add(new object[] { 0, "", "" });
                    }
                    dtReqDept.Rows.Add(new object[] { -1, "ComboBoxEdit", MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)") });
                }
                else
                {
                    // Any other access mode makes the combo a drop-down list, so only listed
                    // departments can be picked.
                    this.comboBox_requestDept.DropDownStyle = ComboBoxStyle.DropDownList;
                }

                // The change handler is detached while binding and clearing the selection, so
                // neither step runs comboBox_requestDept_SelectedIndexChanged. It is reattached
                // once the combo shows no selection.
                this.comboBox_requestDept.SelectedIndexChanged -= this.comboBox_requestDept_SelectedIndexChanged;
                this.comboBox_requestDept.DataSource = dtReqDept;
                this.comboBox_requestDept.DisplayMember = "dept_name";
                this.comboBox_requestDept.ValueMember = "dept_code";
                this.comboBox_requestDept.SelectedIndex = -1;
                this.comboBox_requestDept.SelectedIndexChanged += this.comboBox_requestDept_SelectedIndexChanged;

                // 由于检查申请科室太多造成单机模式编辑界面的项目根本看不到
                this.comboBox_requestDept.DropDownHeight = 150;
            }
            catch (Exception ex)
            {
                // A failure is only logged with its message and stack trace. The combo keeps
                // whatever state it had reached, and the handler may stay detached if the failure
                // came between these steps.
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The detailed-search display choice is saved to settings before the form is disposed on
        /// close. The dispose waits until the modal loop has ended: Mono raises FormClosed inside
        /// the loop, and its loop never ends once the form is gone.
        /// </summary>
        private void RegisterDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            var tmpRegisterDialog = new IXSANIX.Core.UI.Setting.RegistDialog();
            tmpRegisterDialog.bShowingDetailedSearchConditions = bDetail;
            tmpRegisterDialog.Save();
            // Disposal is deferred: DisposeOnceClosed is added to Application.Idle and runs on
            // each idle pass.
            Application.Idle += DisposeOnceClosed;
        }

        private void DisposeOnceClosed(object sender, EventArgs e)
        {
            // On each idle pass the handler checks Modal. Once the modal loop has ended, it
            // unhooks itself before disposing, so Dispose runs once.
            if (!Modal)
            {
                Application.Idle -= DisposeOnceClosed;
                Dispose();
            }
        }

        /// <summary>
        /// Turns the picked birth date into an age text and unit through CalculateAgeCls. The last
        /// argument to ParseAgeAndUnit is true when the birth date lies in the future.
        /// </summary>
        private void DateTimePicker_birth_ValueChanged(object sender, EventArgs e)
        {
            DateTime dtBirthDay;
            dtBirthDay = dateTimePicker_birth.Value;
            string ageString = CalculateAgeCls.GetAgeString(dateTimePicker_birth.Value);
            CalculateAgeCls.ParseAgeAndUnit(ageString, out var text, out var ageUnit, DateTime.Compare(DateTime.Now, dateTimePicker_birth.Value) < 0);
            // The age box and unit combo are updated through Invoke with the ChangeText and
            // ChangeCboText delegates. Invoke runs each update on the thread that owns the control
            // and waits for it to finish.
            this.textBox_age.Invoke(new ChangeText(Changetxt), textBox_age, text);
            this.comboBox_age.Invoke(new ChangeCboText(ChangeCbotext), comboBox_age, ageUnit, true);
            // Applies the same visibility rule as SetAgeCtlIfEnabled, but leaves the age panel
            // untouched.
            if (dateTimePicker_birth.Visible)
            {
                textBox_age.Enabled = false;
                comboBox_age.Enabled = false;
            }
            else
            {
                textBox_age.Enabled = true;
                comboBox_age.Enabled = true;
            }
        }

        private DateTime GetBaseDateTime()
        {
            // Returns the local current time.
            return DateTime.Now;
        }

        private TimeSpan GetTimeSpan(DateTime dtBase, DateTime dtPast)
        {
            // Subtracts dtPast from dtBase, so the result is positive when dtPast is earlier; for
            // example 10:00 minus 08:30 gives 1 hour 30 minutes.
            return dtBase - dtPast;
        }

        #region 指定列

        /// <summary>
        /// Empty until LoadEditInformation finds a record, and set back to empty when a lookup
        /// finds none.
        /// </summary>
        private string examID = string.Empty;

        public string ExamID
        {
            get { return examID; }
            set { examID = value; }
        }

        /// <summary>
        /// Copied from the loaded record's ResultStatus, and empty when that is null or empty.
        /// </summary>
        private string examStatus = string.Empty;

        public string ExamStatus
        {
            get { return examStatus; }
            set { examStatus = value; }
        }

        #endregion

        /// <summary>
        /// Fetches the record with Common.GetPatientInfoByExamID and copies each field into its
        /// control. Most fields are written only when non-empty, so a blank stored value leaves
        /// what InitInterface put there.
        /// </summary>
        private void LoadEditInformation(string examID)
        {
            // bLoading is raised before any control is changed and cleared at the end of a
            // successful load.
            bLoading = true;
            PatientInformation p = null;
            Common common = new Common();
            p = common.GetPatientInfoByExamID(examID, true);

            // For an unknown exam, ExamID is cleared, a message is built from the Hint, ExamID and
            // NotExist texts, and the Save button is hidden. No field is filled.
            if (p == null)
            {
                ExamID = string.Empty;
                string hint = MultiLanguageSet.GetString("Hint", "提示");
                string examID2 = MultiLanguageSet.GetString("ExamID", "检查号");
                string record = MultiLanguageSet.GetString("Record", "记录");
                string no = MultiLanguageSet.GetString("NotExist", "不存在");

                this.labelMultiResult.Text = hint + examID2 + no + "!";
                this.button_save.Visible = false;
                return;
            }

            // The seconds are kept aside because the form only offers hour and minute fields for
            // the order time; the registering user, which the form doesn't show, likewise.
            orderTimeSecond = p.OrderDatetime.GetValueOrDefault().Second;
            registUserID = p.RegistUserID;
            ExamID = examID;
            this.labelMultiResult.Text = string.Empty;

            // Exam class and item stay editable only for status "1". Any other non-empty status
            // locks them, and an empty status leaves their enabled state as it was.
            if (string.IsNullOrEmpty(p.ResultStatus))
            {
                ExamStatus = string.Empty;
            }
            else
            {
                ExamStatus = p.ResultStatus;
                //ResultStatus == 1
                if (ExamStatus == "1")
                {
                    this.comboBox_examType.Enabled = true;
                    this.comboBox_examItem.Enabled = true;
                }
                else
                {
                    this.comboBox_examType.Enabled = false;
                    this.comboBox_examItem.Enabled = false;
                }
            }

            if (!string.IsNullOrEmpty(p.PatientID))
            {
                this.textBox_patientID.Text = p.PatientID;
            }

            if (!string.IsNullOrEmpty(p.ConsultationPurpose))
            {
                this.txtcheckmsg.Text = p.ConsultationPurpose;
            }

            if (!string.IsNullOrEmpty(p.PatientSource))
            {
                this.comboBox_patientComeFrom.SelectedValue = p.PatientSource;
            }
            if (!string.IsNullOrEmpty(p.VisitID))
            {
                this.textBox_outpatientID.Text = p.VisitID;
            }
            if (!string.IsNullOrEmpty(p.AppointID))
            {
                this.textBox_requestID.Text = p.AppointID;
            }
            if (!string.IsNullOrEmpty(p.PatientName))
            {
                Setting.FormPatientInfoSetting formPatientInfoSettingObj = new Setting.FormPatientInfoSetting();
                // When the FormPatientInfoSetting Name flag is set, the stored name is split on
                // '^': "A^B" gives last name "A" and first name "B", "A" alone gives last name "A"
                // and an empty first name, and parts after a second '^' are dropped. Otherwise
                // each '^' becomes a space in the single name box.
                if (formPatientInfoSettingObj.Name)
                {
                    string firstName = string.Empty;
                    string lastName = string.Empty;
                    string[] name = p.PatientName.Split('^');
                    if (name != null)
                    {
                        if (name.Length > 1)
                        {
                            firstName = name[1].ToString();
                            lastName = name[0].ToString();
                        }
                        else
                        {
                            lastName = name[0].ToString();
                        }
                        this.txtFirstName.Text = firstName;
                        this.txtLastName.Text = lastName;
                    }
                }
                else
                {
                    this.textBox_name.Text = p.PatientName.Replace("^", " ");
                }
            }
            if (!string.IsNullOrEmpty(p.PatientSex))
            {
                this.cbosex.SelectedValue = p.PatientSex;
            }
            else
            {
                // An empty sex selects the third cbosex entry, index 2.
                cbosex.SelectedIndex = 2;
            }

            if (!string.IsNullOrEmpty(p.Age.ToString()))
            {
                this.textBox_age.Text = p.Age.ToString();
            }

            if (!string.IsNullOrEmpty(p.AgeUnit))
            {
                this.comboBox_age.SelectedValue = p.AgeUnit;
            }
            if (!string.IsNullOrEmpty(p.Race))
            {
                this.comboBox_race.SelectedValue = p.Race;
            }
            // Department, exam class and exam item are assigned even when the stored value is
            // empty.
            this.comboBox_examDept.SelectedValue = p.PerformedDept;
            if (!string.IsNullOrEmpty(p.DeviceID))
            {
                this.comboBox_machine.SelectedValue = p.DeviceID;
            }
            this.comboBox_examType.SelectedValue = p.ExamClass;
            this.comboBox_examItem.SelectedValue = p.ExamItem;
            if (!string.IsNullOrEmpty(p.MailingAddress))
            {
                this.textBox_address.Text = p.MailingAddress;
            }
            if (!string.IsNullOrEmpty(p.ConsultationPurpose))
            {
                this.txtcheckmsg.Text = p.ConsultationPurpose;
            }
            if (!string.IsNullOrEmpty(p.PhoneNumber))
            {
                this.textBox_telephone.Text = p.PhoneNumber;
            }
            if (!string.IsNullOrEmpty(p.Unit))
            {
                this.textBox_company.Text = p.Unit;
            }
            if (p.BodyHeight != null)
            {
                this.textBox_height.Text = p.BodyHeight.ToString();
            }
            if (!string.IsNullOrEmpty(p.BodyHeightUnit))
            {
                this.comboBox_height.SelectedValue = p.BodyHeightUnit;
            }
            if (p.BodyWeight != null)
            {
                this.textBox_weight.Text = p.BodyWeight.ToString();
            }
            if (!string.IsNullOrEmpty(p.BodyWeightUnit))
            {
                this.comboBox_weight.SelectedValue = p.BodyWeightUnit;
            }

            if (!string.IsNullOrEmpty(p.SystolicPressure))
            {
                // Stored pressure text is shown as-is for "mmHg" and for any other unit label
                // except "kPa". For "kPa" the value is parsed and divided by 1000, so "120000"
                // shows as 120.
                if (label_pressureUnit.Text.Trim() == "mmHg")
                {
                    this.textBox_systolic.Text = p.SystolicPressure.ToString();
                }
                else if (label_pressureUnit.Text.Trim() == "kPa")
                {
                    double dSystolicPressure = Convert.ToDouble(p.SystolicPressure) / 1000;
                    this.textBox_systolic.Text = dSystolicPressure.ToString();
                }
                else
                {
                    this.textBox_systolic.Text = p.SystolicPressure.ToString();
                }
            }
            if (!string.IsNullOrEmpty(p.DiastolicPressure))
            {
                if (label_pressureUnit.Text.Trim() == "mmHg")
                {
                    this.textBox_diastolic.Text = p.DiastolicPressure.ToString();
                }
                else if (label_pressureUnit.Text.Trim() == "kPa")
                {
                    double dDiastolicPressure = Convert.ToDouble(p.DiastolicPressure) / 1000;
                    this.textBox_diastolic.Text = dDiastolicPressure.ToString();
                }
                else
                {
                    this.textBox_diastolic.Text = p.DiastolicPressure.ToString();
                }
            }
            if (!string.IsNullOrEmpty(p.PressureUnit))
            {
                this.comboBox_pressure.SelectedValue = p.PressureUnit;
            }
            if (!string.IsNullOrEmpty(p.RequestDeptName))
            {
                // These combos are set through Text, so a stored value that is not in a list still
                // appears.
                this.comboBox_requestDept.Text = p.RequestDeptName;
            }
            if (!string.IsNullOrEmpty(p.RequestPhysician))
            {
                this.comboBox_requestDoctor.Text = CommonFunc.ChangeOtherName(p.RequestPhysician);
            }
            if (!string.IsNullOrEmpty(p.ExamReason))
            {
                this.comboBox_examPurpose.Text = p.ExamReason;
            }
            if (!string.IsNullOrEmpty(p.DrugUsage))
            {
                this.comboBox_drug.Text = p.DrugUsage;
            }
            if (!string.IsNullOrEmpty(p.DiseaseHistory))
            {
                this.cboHistory.Text = p.DiseaseHistory;
            }
            if (p.BirthDate.HasValue)
            {
                this.dateTimePicker_birth.Value = p.BirthDate.Value;
            }
            if (!string.IsNullOrEmpty(p.WardNo))
            {
                this.comboBox_wardNO.Text = p.WardNo;
            }
            if (!string.IsNullOrEmpty(p.SickbedNo))
            {
                this.textBox_bedNO.Text = p.SickbedNo;
            }
            string strDateFormat = systemSetting.DateFormat;
            string strTimeFormat = systemSetting.TimeFormat;
            // The order time is split across the date picker and the hour and minute boxes; for
            // example 14:05:30 gives "14" and "5". The seconds stay in orderTimeSecond.
            if (p.OrderDatetime.HasValue)
            {
                this.dtpRegistDateTime.Value = p.OrderDatetime.Value;
                DateTime dt = p.OrderDatetime.Value;
                this.txtHour.Text = dt.Hour.ToString();
                this.txtMinute.Text = dt.Minute.ToString();
            }
            if (!string.IsNullOrEmpty(p.Priority))
            {
                this.cboPRIORITY.SelectedValue = p.Priority;
            }
            if (!string.IsNullOrEmpty(p.DoctorAdvice))
            {
                this.textBox_DOCTORADVICE.Text = p.DoctorAdvice;
            }
            this.cboClinicalDiagnose.Text = p.ClinDiag;
            // Fee and currency are always overwritten. The stored currency code is then shown as
            // its translated name, for example "EUR" becomes the eur_eur text, while any other
            // code stays as stored.
            this.textBox_Rate.Text = p.FEE.ToString();
            this.label_feeUnit.Text = p.CURRENCY_UNIT;
            GetFeeUnitName();
            if (!string.IsNullOrEmpty(p.Diagnostician))
            {
                // Physician and technician are selected by value; an empty stored value clears the
                // combo text.
                this.cboDiagPhysician.SelectedValue = p.Diagnostician;
            }
            else
            {
                this.cboDiagPhysician.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(p.Technician))
            {
                this.cboTechnician.SelectedValue = p.Technician;
            }
            else
            {
                this.cboTechnician.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(p.Pacemake))
            {
                // "1" selects yes, any other non-empty value selects no, and an empty value keeps
                // the current choice.
                if (p.Pacemake == "1")
                {
                    cmbPacemaker.SelectedValue = "1";
                }
                else
                {
                    this.cmbPacemaker.SelectedValue = "0";
                }
            }
            this.txtCustom1.Text = p.Custom1;
            this.txtCustom2.Text = p.Custom2;
            this.textRequestedProcedureID.Text = p.RequestedProcedureID;

            // After a load the patient ID can't be edited.
            textBox_patientID.Enabled = false;
            bLoading = false;
        }
        /// <summary>
        /// 重置
        /// </summary>
        private void Button_reset_Click(object sender, EventArgs e)
        {
            //加载页面
            RegisterDialog_Load(null, null);
            // After the form is reloaded through RegisterDialog_Load, the advice and procedure ID
            // boxes are emptied. pInfo and bSearchClick are cleared, the same two resets
            // Button_regist_Click makes after a successful registration.
            textBox_DOCTORADVICE.Text = "";
            textRequestedProcedureID.Text = "";
            //检查序列号为空
            pInfo = null;
            bSearchClick = false;
        }
        /// <summary>
        /// 重置界面的下拉选项数据
        /// </summary>
        public void ResetData()
        {
            // Common.IsHis is cleared on every call. The remaining resets run only when DesignMode
            // is false.
            Common.IsHis = false;
            if (!DesignMode)
            {
                InitCurrencyUnit();
                InitCustomFirstName();
                InitCustomSecondName();
                LoadDefaultAll();
                this.labelMultiResult.Text = string.Empty;
                textBox_DOCTORADVICE.Text = string.Empty;
                this.textboxErrors.Clear();
                this.textboxErrorsList.Clear();
                this.txtMinute.Text = "";
                this.txtHour.Text = "";
                this.txtcheckmsg.Text = "";
            }
        }
        /// <summary>
        /// 由货币单位代码转换为货币单位名称
        /// </summary>
        private void GetFeeUnitName()
        {
            // Each of the four codes is replaced by its translated name; any other text leaves the
            // label unchanged.
            if (label_feeUnit.Text == "RMB")
            {
                label_feeUnit.Text = (MultiLanguageSet.GetString("rmb_rmb", "元"));
            }
            if (label_feeUnit.Text == "USD")
            {
                label_feeUnit.Text = (MultiLanguageSet.GetString("usb_usb", "美元"));
            }
            if (label_feeUnit.Text == "HKD")
            {
                label_feeUnit.Text = (MultiLanguageSet.GetString("hkd_hkd", "港元"));
            }
            if (label_feeUnit.Text == "EUR")
            {
                label_feeUnit.Text = (MultiLanguageSet.GetString("eur_eur", "欧元"));
            }
        }

        /// <summary>
        /// 由货币单位名称转换为货币单位代码
        /// </summary>
        /// <returns></returns>
        public String GetFeeUnitCode()
        {
            String strFeeUnitCode = string.Empty;
            // Works in reverse: the label is compared with each translated name and replaced by
            // its code. The label itself holds the code afterwards, until GetFeeUnitName runs
            // again.
            if (label_feeUnit.Text == (MultiLanguageSet.GetString("rmb_rmb", "元")))
            {
                label_feeUnit.Text = "RMB";
            }
            else if (label_feeUnit.Text == (MultiLanguageSet.GetString("eur_eur", "欧元")))
            {
                label_feeUnit.Text = "EUR";
            }
            else if (label_feeUnit.Text == (MultiLanguageSet.GetString("hkd_hkd", "港元")))
            {
                label_feeUnit.Text = "HKD";
            }
            else if (label_feeUnit.Text == (MultiLanguageSet.GetString("usb_usb", "美元")))
            {
                label_feeUnit.Text = "USD";
            }
            else
            {
                // When the label matches none of the names, InitCurrencyUnit's return value is
                // mapped the same way. If that matches none either, the label keeps its text, and
                // that text is returned.
                String tmp = InitCurrencyUnit();
                if (tmp == MultiLanguageSet.GetString("rmb_rmb", "元"))
                {
                    label_feeUnit.Text = "RMB";
                }
                if (tmp == MultiLanguageSet.GetString("eur_eur", "欧元"))
                {
                    label_feeUnit.Text = "EUR";
                }
                if (tmp == MultiLanguageSet.GetString("hkd_hkd", "港元"))
                {
                    label_feeUnit.Text = "HKD";
                }
                if (tmp == MultiLanguageSet.GetString("usb_usb", "美元"))
                {
                    label_feeUnit.Text = "USD";
                }
            }

            return label_feeUnit.Text;
        }
        /// <summary>
        /// 登记按钮
        /// </summary>
        private void Button_regist_Click(object sender, EventArgs e)
        {
            try
            {
                // A future birth date is rejected only while the birthday panel is visible. A
                // rejection stops the registration before anything else runs.
                if (tbLpnlBirthday.Visible) //出生日期是否合法
                {
                    DateTime dtBirthDay = dateTimePicker_birth.Value; //出生日期
                    if (DateTime.Compare(DateTime.Now, dateTimePicker_birth.Value) < 0)
                    {
                        ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CheckTheBirth", "请输入正确的出生日期！"), "");
                        return;
                    }
                }

                // isButton_regist_Click is set before the text boxes are checked.
                isButton_regist_Click = true;
                // An empty patient ID is passed to TextBoxInvalidError, and the procedure ID box
                // is always passed through it. Neither check by itself stops the call to
                // RegistData.
                if (textBox_patientID.Text.Trim() == string.Empty)
                {
                    TextInvalidEventArgs tea = new TextInvalidEventArgs();
                    tea.ErrorControl = this.textBox_patientID;
                    this.TextBoxInvalidError(this.textBox_patientID, tea);
                }

                TextInvalidEventArgs tea1 = new TextInvalidEventArgs();
                tea1.ErrorControl = this.textRequestedProcedureID;
                this.TextBoxInvalidError(this.textRequestedProcedureID, tea1);

                // On success the search state is cleared and the form reloaded; on failure the
                // entered data stays on the form.
                if (RegistData(null))
                {
                    bSearchClick = false;
                    pInfo = null;
                    this.RegisterDialog_Load(null, null);
                }
                // Refresh and the focus move run whether or not the registration succeeded.
                this.Refresh();
                SetFocusToPatientId();
            }
            catch (Exception ex)
            {
                // Any exception is shown with its message and full ToString text.
                ErrorProcessing.ShowErrorDialog(ex.Message, ex.ToString());
            }
        }
    }
}
