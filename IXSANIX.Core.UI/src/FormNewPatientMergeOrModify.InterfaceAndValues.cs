/*
 * Prepares the patient entry controls and reads them back into a PatientInformation object.
 * InitInterface clears the text boxes, re-enables the input panels and fills the combo boxes from
 * lookup tables, rewriting display names into localized text while keeping codes as values. It
 * appends an edit entry to several lists and shows severity only when isModify is set.
 * EvaluateFromViewer copies every control into the record held in patientInfomation when
 * modifying, otherwise into a new one, and returns null when the fee text cannot be parsed. The
 * combo boxes it reads are bound in InitInterface, so that method runs first.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

using MultiLanguageLibrary;

using IXSANIX.Core;
using IXSANIX.Core.Data;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.ElectronicSignature;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatientMergeOrModify : Form
    {
        //初始化界面
        private void InitInterface()
        {
            // One exam-access instance serves the patient source, race and currency lookups below.
            AcRgExam acExam = AcRgExam.GetAcRgExam();
            dtpBirth.CustomFormat = systemSettingUI.DateFormat;
            // In merge mode the patient ID box keeps its current text. In any other mode it is
            // cleared and, unless the build type is "Manual", pre-filled with a generated value.
            if (Common.ShowPatientInfoType.MergePatienInfo != ShowNewPatienInfo)          //病人编号
            {
                txtPatientID.Clear();
                if (systemSettingUI.BuildIDType != "Manual")
                {
                    if (systemSettingUI.BuildIDType == "Accumulative")
                    {
                        // The accumulative ID is the plain concatenation of the two settings. For
                        // example, prefix "P" and postfix "0001" give "P0001".
                        txtPatientID.Text = systemSettingUI.BuildIDPrefix + systemSettingUI.BuildIDPostfix;
                    }
                    else//"Randomness"
                    {
                        // Any build type other than "Manual" or "Accumulative" reaches this branch
                        // and takes an ID from Common.NewPatientID.
                        txtPatientID.Text = Common.NewPatientID("", 0);
                    }
                }
            }

            //病人姓名
            txtName.Clear();

            textBoxRegex_LastName.Clear();

            txtHeight.Clear();

            txtWeight.Clear();

            txtDiastolic.Clear();

            txtSystolic.Clear();


            //门诊号/住院号
            txtOutpatientID.Clear();

            //病床号
            txtBedNO.Clear();

            //检查目的
            comboBox_examPurpose.Text = "";

            //药物支持
            comboBox_drug.Text = "";

            //电话
            txtTelephone.Clear();

            //住址
            txtAddress.Clear();

            //控制各种输入框
            tbLpnlAge.Enabled = true;
            // Together with the age panel above, every listed input panel is switched back on, so
            // a panel disabled on an earlier use of the form does not stay disabled.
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

            //姓名长度控制
            string strName = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            // The 0 and 60 only fill the localized template for the tooltip text; they do not
            // limit what can be typed. The default template yields "请输入0~60个字符！".
            string characterRange = string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "0", "60");

            this.txtName.TooltipMessage = strName + ":" + characterRange;

            //病人来源
            DataTable dtPatientSource = acExam.GetPatientSourceListTable();
            // Each row's name column is overwritten in place from its code before binding. The
            // combo box then shows the localized name while SelectedValue still yields the code.
            if (dtPatientSource != null)
            {
                for (int i = 0; i < dtPatientSource.Rows.Count; i++)
                {
                    dtPatientSource.Rows[i]["patient_source_name"] = Common.GetPatientSourceName(dtPatientSource.Rows[i]["patient_source_code"].ToString());
                }
            }
            // DisplayMember and ValueMember take the column names from the table itself. A code
            // read later through SelectedValue is therefore the patient_source_code column.
            comboBox_patientComeFrom.DataSource = dtPatientSource;
            comboBox_patientComeFrom.DisplayMember = dtPatientSource.Columns["patient_source_name"].ColumnName;
            comboBox_patientComeFrom.ValueMember = dtPatientSource.Columns["patient_source_code"].ColumnName;

            //年龄
            AcSystemSetting systemSetting = AcSystemSetting.GetInstance();
            DataTable dtAgeUnit = systemSetting.GetAgeUnitTable();
            if (dtAgeUnit != null)
            {
                for (int i = 0; i < dtAgeUnit.Rows.Count; i++)
                {
                    dtAgeUnit.Rows[i]["age_unit_name"] = Common.GetAgeUnitName(dtAgeUnit.Rows[i]["unit_code"].ToString());
                }
            }
            cboAge.DataSource = dtAgeUnit;
            cboAge.DisplayMember = dtAgeUnit.Columns["age_unit_name"].ColumnName;
            cboAge.ValueMember = dtAgeUnit.Columns["unit_code"].ColumnName;
            // The age unit starts at the configured default, so a typed age is stored with that
            // unit unless the user changes it.
            cboAge.SelectedValue = systemSetting.GetDefaultAgeUnit();
            txtAge.Clear();

            //种族
            DataTable dtRacenType = acExam.GetRaceListTable();
            if (dtRacenType != null)
            {
                for (int i = 0; i < dtRacenType.Rows.Count; i++)
                {
                    dtRacenType.Rows[i]["race_name"] = Common.GetRaceName(dtRacenType.Rows[i]["race_flag"].ToString());
                }
            }
            comboBox_race.DataSource = dtRacenType;
            comboBox_race.DisplayMember = dtRacenType.Columns["race_name"].ColumnName;
            comboBox_race.ValueMember = dtRacenType.Columns["race_flag"].ColumnName;

            //身高
            DataTable dt = systemSetting.GetHeightUnitTable();
            comboBox_height.DataSource = dt;
            comboBox_height.DisplayMember = dt.Columns["body_height_unit_name"].ColumnName;
            comboBox_height.ValueMember = dt.Columns["unit_code"].ColumnName;
            // The default height unit comes from a separate table. Only its first row is used, and
            // an empty table leaves the selection as binding set it.
            dt = systemSetting.GetDefaultHeightUnitTable();
            if (dt.Rows.Count > 0)
            {
                comboBox_height.SelectedValue = dt.Rows[0]["unit_code"].ToString();
            }

            //体重
            DataTable tableWeightUnitCode = systemSetting.GetWeightUnitTable();
            comboBox_weight.DataSource = tableWeightUnitCode;
            comboBox_weight.DisplayMember = tableWeightUnitCode.Columns["body_weight_unit_name"].ColumnName;
            comboBox_weight.ValueMember = tableWeightUnitCode.Columns["unit_code"].ColumnName;

            // The weight unit default follows the same rule: first row of the default table, or no
            // change when that table is empty.
            tableWeightUnitCode = systemSetting.GetDefaultWeightUnitTable();
            if (tableWeightUnitCode.Rows.Count > 0)
            {
                comboBox_weight.SelectedValue = tableWeightUnitCode.Rows[0]["unit_code"].ToString();
            }

            //血压
            DataTable dtUnitCode = systemSetting.GetPressureUnitTable();
            comboBox_pressure.DataSource = dtUnitCode;
            comboBox_pressure.DisplayMember = dtUnitCode.Columns["pressure_unit_name"].ColumnName;
            comboBox_pressure.ValueMember = dtUnitCode.Columns["unit_code"].ColumnName;
            // The pressure unit default is handled the same way as height and weight.
            dtUnitCode = systemSetting.GetDefaultPressureUnitTable();
            if (dtUnitCode.Rows.Count > 0)
            {
                comboBox_pressure.SelectedValue = dtUnitCode.Rows[0]["unit_code"].ToString();
            }

            // The user's department is taken from the first row of the user record and is only
            // used to preselect the execution department below.
            string userDep = systemSetting.GetUserData(IXSANIXDataCenter.Default.User).Rows[0]["user_dept"].ToString();

            // The data source is cleared and the members are set before the new table is bound, so
            // the box rebinds against dept_name and dept_code.
            comboBox_examDept.DataSource = null;
            DataTable departmentTable = AcRgExam.GetAcRgExam().GetRightOfDept(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User);
            if (departmentTable != null)
            {
                for (int i = 0; i < departmentTable.Rows.Count; i++)
                {
                    departmentTable.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(departmentTable.Rows[i]["dept_code"].ToString());
                }
            }
            comboBox_examDept.DisplayMember = "dept_name";
            comboBox_examDept.ValueMember = "dept_code";
            comboBox_examDept.DataSource = departmentTable;
            // Quotes in the code are doubled so the DataTable filter expression stays valid. For
            // example, O'X becomes dept_code='O''X'. The department is preselected only when it is
            // among the user's permitted departments.
            if (departmentTable.Select("dept_code='" + userDep.Replace("'", "''") + "'").Length > 0)
            {
                comboBox_examDept.SelectedValue = userDep;
            }

            //病区号
            Info info = new Info();
            this.comboBox_wardNO.Items.Clear();
            ArrayList arrWardNO = info.GetWardNO();
            foreach (string strWardNO in arrWardNO)
            {
                this.comboBox_wardNO.Items.Add(strWardNO);
            }
            // This localized "(编辑)" text is added as the last item of several lists below.
            string strEdit = MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)");
            //申请科室
            try
            {
                DataTable dtReqDept = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptTable();
                // For a "Local" database an extra row is appended with values -1, "ComboBoxEdit"
                // and the edit text, in the table's column order. For other database types the box
                // becomes a drop-down list and typed text is not accepted.
                if (dbType.AccessDbType == "Local")
                {
                    dtReqDept.Rows.Add(new object[] { -1, "ComboBoxEdit", strEdit });
                }
                else
                {
                    comboBox_requestDept.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                // The handler is detached while the data source is swapped and the selection
                // reset, so rebinding does not run the selection logic. SelectedIndex -1 leaves no
                // department chosen when the handler is reattached.
                this.comboBox_requestDept.SelectedIndexChanged -= new EventHandler(this.comboBox_requestDept_SelectedIndexChanged);
                this.comboBox_requestDept.DataSource = null;
                this.comboBox_requestDept.DataSource = dtReqDept;
                this.comboBox_requestDept.DisplayMember = "dept_name";
                this.comboBox_requestDept.ValueMember = "dept_code";
                this.comboBox_requestDept.SelectedIndex = -1;
                this.comboBox_requestDept.SelectedIndexChanged += new EventHandler(this.comboBox_requestDept_SelectedIndexChanged);
            }
            catch { }

            //申请医师
            this.comboBox_requestDoctor.Items.Clear();
            string strReqName = "";
            ArrayList arrRequestDoc = info.GetRequestDoc();
            foreach (string strRequestDoc in arrRequestDoc)
            {
                // Doctor names are shown after ChangeOtherName. EvaluateFromViewer applies
                // Common.RevertOtherName to the typed or chosen text when it stores
                // RequestPhysician.
                strReqName = CommonFunc.ChangeOtherName(strRequestDoc);
                this.comboBox_requestDoctor.Items.Add(strReqName);
            }

            //临床诊断
            this.cboClinicalDiagnose.Items.Clear();
            ArrayList arrClinicalDiag = info.GetClinicalDiagnose();
            foreach (string strClinicalDiag in arrClinicalDiag)
            {
                this.cboClinicalDiagnose.Items.Add(strClinicalDiag);
            }

            //检查目的
            this.comboBox_examPurpose.Items.Clear();
            ArrayList arrExamPurpose = info.GetExamPurpose();
            foreach (string strExamPurpose in arrExamPurpose)
            {
                this.comboBox_examPurpose.Items.Add(strExamPurpose);
            }
            //药物使用
            this.comboBox_drug.Items.Clear();
            ArrayList arrDrug = info.GetDrug();
            foreach (string strDrug in arrDrug)
            {
                this.comboBox_drug.Items.Add(strDrug);
            }

            // 备用A和备用B
            this.txtCustom1.Items.Clear();
            ArrayList arrCustom1 = info.GetCustom1();
            foreach (string strCustom1 in arrCustom1)
            {
                this.txtCustom1.Items.Add(strCustom1);
            }
            // The custom lists get their edit entry as soon as they are filled. The other lists
            // get theirs after the history list is loaded.
            this.txtCustom1.Items.Add(strEdit);

            this.txtCustom2.Items.Clear();
            ArrayList arrCustom2 = info.GetCustom2();
            foreach (string strCustom2 in arrCustom2)
            {
                this.txtCustom2.Items.Add(strCustom2);
            }
            this.txtCustom2.Items.Add(strEdit);

            //医嘱优先级
            DataTable dtPriority = AcRgExam.GetAcRgExam().GetEXAM_PRIORITY_DICT();
            if (dtPriority != null)
            {
                for (int i = 0; i < dtPriority.Rows.Count; i++)
                {
                    dtPriority.Rows[i]["priority_name"] = Common.GetPriorityName(dtPriority.Rows[i]["priority_code"].ToString());
                }
            }
            cbo_PRIORITY.DataSource = dtPriority;
            cbo_PRIORITY.DisplayMember = "priority_name";
            cbo_PRIORITY.ValueMember = "priority_code";

            //费用
            LoadExamItemFee();
            // The fee unit label uses the first row of the currency table. When the table is null
            // or empty, it falls back to the localized "元".
            DataTable dtCurrencyUnit = acExam.GetCurrencyUnitTable(true);
            if (dtCurrencyUnit != null && dtCurrencyUnit.Rows.Count > 0)
            {
                lblRateFeeUnit.Text = Common.GetCurrencyUnitName(dtCurrencyUnit.Rows[0]["unit_code"].ToString());
            }
            else
            {
                lblRateFeeUnit.Text = MultiLanguageSet.GetString("rmb_rmb", "元");
            }

            //病史
            this.cboHistory.Items.Clear();
            ArrayList arrHistory = info.GetHistory();
            foreach (string strHistory in arrHistory)
            {
                this.cboHistory.Items.Add(strHistory);
            }

            // These appends come after every list is filled, so the edit entry is always the last
            // item of each list.
            this.comboBox_requestDoctor.Items.Add(strEdit);
            this.comboBox_wardNO.Items.Add(strEdit);
            this.cboHistory.Items.Add(strEdit);
            this.cboClinicalDiagnose.Items.Add(strEdit);
            this.comboBox_examPurpose.Items.Add(strEdit);
            this.comboBox_drug.Items.Add(strEdit);
            //检查状态
            if (isModify)
            {
                // Severity controls appear only when modifying. Only then is the severity box
                // bound to the localized severity table.
                tbLpnlSeverity.Visible = true;
                DataTable dtSeverity = AcUcSearch.GetacUcSearchInstance().GetSeverityTable();
                if (dtSeverity != null)
                {
                    for (int i = 0; i < dtSeverity.Rows.Count; i++)
                    {
                        dtSeverity.Rows[i]["severity_name"] = Common.GetSeverityName(dtSeverity.Rows[i]["severity_code"].ToString());
                    }
                }
                comboBox_severity.DataSource = dtSeverity;
                comboBox_severity.DisplayMember = "severity_name";
                comboBox_severity.ValueMember = "severity_code";
            }
            else
            {
                tbLpnlSeverity.Visible = false;
                label_severity.Visible = false;
                comboBox_severity.Visible = false;
            }

            // Input starts on the patient ID box.
            txtPatientID.Focus();
        }


        //检查窗体值
        private PatientInformation EvaluateFromViewer()
        {
            // When modifying with a loaded record, that same object is filled in place and
            // returned. Any field this method does not assign keeps its stored value, and the
            // caller's patientInfomation reflects the edits even if the result is discarded.
            PatientInformation info = new PatientInformation();
            if (isModify && (patientInfomation != null))
            {
                info = patientInfomation;
            }

            #region 起搏器
            // The pacemaker flag is stored as the string "1" or "0", never as a boolean.
            if (this.chkPacemaker.Checked)
            {
                info.Pacemake = "1";
            }
            else
            {
                info.Pacemake = "0";
            }
            #endregion

            //病人编号
            info.PatientID = txtPatientID.Text;

            #region 病人姓名
            // A new settings object is read on each call. Its Name flag decides whether the two
            // name boxes are joined.
            Setting.FormPatientInfoSetting formPatientInfoSetting = new Setting.FormPatientInfoSetting();
            if (formPatientInfoSetting.Name)//开启了姓名拆分
            {
                // When split names are on, the trimmed parts are joined as last^first. "Wang" and
                // "Li" give "Wang^Li", only "Li" gives "^Li", only "Wang" gives "Wang", and
                // neither gives "". When split names are off, the untrimmed full-name text is
                // stored.
                if (!string.IsNullOrEmpty(textBoxRegex_LastName.Text.Trim()) && !string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    info.PatientName = textBoxRegex_LastName.Text.Trim() + "^" + txtName.Text.Trim();
                }
                else if (string.IsNullOrEmpty(textBoxRegex_LastName.Text.Trim()) && !string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    info.PatientName = "^" + txtName.Text.Trim();
                }
                else if (!string.IsNullOrEmpty(textBoxRegex_LastName.Text.Trim()) && string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    info.PatientName = textBoxRegex_LastName.Text.Trim();
                }
                else
                {
                    info.PatientName = "";
                }
            }
            else//未开启姓名拆分
            {
                info.PatientName = txtName.Text;
            }
            #endregion
            info.SickbedNo = txtBedNO.Text;//床位号
            info.DoctorAdvice = textBox_DOCTORADVICE.Text;//医嘱注释
            // Priority is assigned only when an item is selected; otherwise a modified record
            // keeps its earlier priority.
            if (cbo_PRIORITY.SelectedValue != null)
            {
                info.Priority = cbo_PRIORITY.SelectedValue.ToString();//优先级
            }
            //如果程序跟传入参数有紧急病例，则将优先级强制置为Stat
            if (info.SeverityCode == "POSTIVECRITICAL")
            {
                info.Priority = "E";
            }
            // Fee text is parsed with Convert.ToDecimal under the current culture. For example,
            // "12.5" gives 12.5, and empty text gives 0. Text that fails to parse is logged and
            // makes the whole method return null, so callers must treat null as a rejected form.
            string strFee = textBoxRateFee.Text.Trim();
            if (!string.IsNullOrEmpty(strFee))
            {
                try
                {
                    info.FEE = Convert.ToDecimal(strFee);
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                    return null;
                }
            }
            else
            {
                info.FEE = 0;
            }
            // The request ID box feeds AppointID unchanged, with no trimming.
            info.AppointID = textBoxRequestID.Text;

            //病人来源
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                info.PatientSource = comboBox_patientComeFrom.SelectedValue.ToString();
            }

            info.ConsultationPurpose = txtcheckmsg.Text;

            //门诊号/住院号
            info.VisitID = txtOutpatientID.Text;
            //临床诊断
            info.ClinDiag = this.cboClinicalDiagnose.Text.ToString();

            //年龄
            if (!string.IsNullOrEmpty(txtAge.Text.Trim()))
            {
                // An age that fails to parse is logged but does not abort the method. For example,
                // "3a" leaves Age at its previous value, while an empty box sets Age to null.
                try
                {
                    info.Age = Convert.ToInt32(txtAge.Text.Trim());
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else
            {
                info.Age = null;
            }
            if (cboAge.SelectedValue != null)
            {
                info.AgeUnit = cboAge.SelectedValue.ToString();
            }

            //申请科室
            if (comboBox_requestDept.Text.Trim() != "")
            {
                // The department name is trimmed and its code is looked up by name. An empty box
                // clears both the code and the name.
                info.RequestDeptName = comboBox_requestDept.Text.Trim();
                info.RequestDeptCode = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptCodeByName(info.RequestDeptName); ;
            }
            else
            {
                info.RequestDeptCode = null;
                info.RequestDeptName = null;
            }

            //生日
            DateTime birthday = dtpBirth.Value;
            // The birth date always comes from the picker, even when only an age was typed.
            info.BirthDate = dtpBirth.Value;

            //性别
            if (cbosex.SelectedValue != null)
            {
                info.PatientSex = cbosex.SelectedValue.ToString();
            }

            //血压
            if (!string.IsNullOrEmpty(txtSystolic.Text.Trim()))
            {
                try
                {
                    // The unit label's text, not the pressure combo box's value, decides
                    // conversion. With "kPa" the number is multiplied by 1000, so "16" becomes
                    // "16000". "mmHg" and any other label store the trimmed text as typed. A
                    // non-numeric kPa entry is logged and leaves the previous value.
                    if (label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        info.SystolicPressure = txtSystolic.Text.Trim();
                    }
                    else if (label_pressureUnit.Text.Trim() == "kPa")
                    {
                        info.SystolicPressure = Convert.ToString(Convert.ToDouble(txtSystolic.Text.Trim()) * 1000);
                    }
                    else
                    {
                        info.SystolicPressure = txtSystolic.Text.Trim();
                    }
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else if (isModify)
            {
                // An empty systolic box clears the stored value only in modify mode. A new record
                // keeps whatever default the object was created with.
                info.SystolicPressure = null;
            }

            if (!string.IsNullOrEmpty(txtDiastolic.Text.Trim()))
            {
                try
                {
                    if (label_pressureUnit.Text.Trim() == "mmHg")
                    {
                        info.DiastolicPressure = txtDiastolic.Text.Trim();
                    }
                    else if (label_pressureUnit.Text.Trim() == "kPa")
                    {
                        info.DiastolicPressure = Convert.ToString(Convert.ToDouble(txtDiastolic.Text.Trim()) * 1000);
                    }
                    else
                    {
                        info.DiastolicPressure = txtDiastolic.Text.Trim();
                    }
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else if (isModify)
            {
                // Diastolic pressure follows the same rule: cleared on empty only when modifying.
                info.DiastolicPressure = null;
            }

            if (comboBox_pressure.SelectedValue != null)
            {
                // The pressure unit code is stored independently of the label used for conversion
                // above.
                info.PressureUnit = comboBox_pressure.SelectedValue.ToString();
            }

            //身高
            if (txtHeight.Text != null)
            {
                // Height is stored as trimmed text with no numeric check. An empty box therefore
                // stores an empty string.
                try
                {
                    info.BodyHeight = txtHeight.Text.Trim();
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else
            {
                info.BodyHeight = null;
            }
            if (comboBox_height.SelectedValue != null)
            {
                info.BodyHeightUnit = comboBox_height.SelectedValue.ToString();
            }

            //体重
            if (txtWeight.Text != null)
            {
                try
                {
                    // Weight is likewise stored as trimmed text, and its unit code comes
                    // separately from the weight combo box.
                    info.BodyWeight = txtWeight.Text.Trim();
                }
                catch (Exception err)
                {
                    ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
                }
            }
            else
            {
                info.BodyWeight = null;
            }
            if (comboBox_weight.SelectedValue != null)
            {
                info.BodyWeightUnit = comboBox_weight.SelectedValue.ToString();
            }

            if (comboBox_race.SelectedValue != null)
            {
                info.Race = comboBox_race.SelectedValue.ToString();
            }

            // The ward is read from the box's text, so typed values are kept. Empty text stores
            // null.
            if (!string.IsNullOrEmpty(comboBox_wardNO.Text))
            {
                info.WardNo = comboBox_wardNO.Text.ToString();
            }
            else
            {
                info.WardNo = null;
            }

            info.ExamReason = comboBox_examPurpose.Text;

            //申请医师
            AcUserManagement systemUser = AcUserManagement.GetInstance();

            //病史
            info.DiseaseHistory = this.cboHistory.Text.ToString();

            // The drug, phone, address and custom fields take the raw control text without
            // trimming.
            info.DrugUsage = this.comboBox_drug.Text;
            //电话
            info.PhoneNumber = txtTelephone.Text;

            //住址
            info.MailingAddress = txtAddress.Text;

            //备用1
            info.Custom1 = txtCustom1.Text;

            //备用2
            info.Custom2 = txtCustom2.Text;

            // A selected technician stores its code and display name. With nothing selected, and
            // when LoginMode is not "1" and the database type is not "Network", an ID is generated
            // from the typed name. Otherwise both fields keep their previous values.
            if (cboTechnician.SelectedValue != null)
            {
                info.Technician = cboTechnician.SelectedValue.ToString();
                info.TechnicianName = this.cboTechnician.Text.Trim();
            }
            else if ((dbType.LoginMode != "1") && (dbType.AccessDbType != "Network"))
            {
                info.Technician = Data.PatientInformation.GenerateUserID(this.cboTechnician.Text.Trim());
                info.TechnicianName = this.cboTechnician.Text.Trim();
            }

            // The diagnosing physician follows the same three-way rule as the technician.
            if (cboDiagPhysician.SelectedValue != null)
            {
                info.Diagnostician = cboDiagPhysician.SelectedValue.ToString();
                info.DiagnosticianName = this.cboDiagPhysician.Text.Trim();
            }
            else if ((dbType.LoginMode != "1") && (dbType.AccessDbType != "Network"))
            {
                info.Diagnostician = Data.PatientInformation.GenerateUserID(this.cboDiagPhysician.Text.Trim());
                info.DiagnosticianName = this.cboDiagPhysician.Text.Trim();
            }

            //执行科室
            if (this.comboBox_examDept.SelectedValue != null)
            {
                // The department code is set only when an item is selected, but the name is always
                // copied from the box text.
                info.PerformedDept = this.comboBox_examDept.SelectedValue.ToString();
            }
            info.PerformedDeptName = this.comboBox_examDept.Text;

            //检查状态设置
            info.SeverityCode = comboBox_severity.SelectedValue == null ? null : comboBox_severity.SelectedValue.ToString();

            // RevertOtherName undoes the ChangeOtherName conversion applied when the doctor list
            // was filled.
            info.RequestPhysician = Common.RevertOtherName(this.comboBox_requestDoctor.Text.Trim());

            //设备
            if (comboBox_machine.SelectedValue != null)
            {
                // The device ID is assigned only when a machine is selected; otherwise a modified
                // record keeps its stored device.
                info.DeviceID = comboBox_machine.SelectedValue.ToString();
            }

            // The returned object is fully populated unless the fee check above has already
            // returned null.
            return info;
        }
    }
}
