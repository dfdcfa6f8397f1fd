/*
 * A modal picker that lists the records registered under one patient ID in a read-only grid and
 * hands back the patient information for the row the user picks. On Load it translates the
 * captions, fetches the records, rewrites code values into display text, drops columns not meant
 * for display, and binds the table to the grid. OK looks up full patient information by the exam
 * ID of the selected row, while Cancel clears it. ShowForm blocks until the dialog closes and
 * returns whatever patInfo holds at that point, so null means nothing was chosen.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using System;
using System.Data;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 选择界面
    /// </summary>
    public partial class FormSelectRegist : Form
    {
        /// <summary>
        /// Query key read in FormSelectRegist_Load, so it must be set before the form is shown.
        /// </summary>
        private string patientID;
        private string examItem;

        /// <summary>
        /// Stays null until btnOK_Click succeeds with one selected row; btnCancel_Click resets it
        /// to null.
        /// </summary>
        private PatientInformation patInfo;

        /// <summary>
        /// 获取病人信息
        /// </summary>
        public PatientInformation PatInfo
        {
            get
            {
                return patInfo;
            }
        }

        /// <summary>
        /// 选择界面
        /// </summary>
        /// <param name="patientID">病人ID</param>
        /// <param name="examItem">检查项目</param>
        public FormSelectRegist(string patientID, string examItem)
        {
            this.patientID = patientID;
            this.examItem = examItem;

            InitializeComponent();
        }

        /// <summary>
        /// 展示窗口
        /// </summary>
        /// <returns></returns>
        public PatientInformation ShowForm()
        {
            // ShowDialog returns only after Close, so patInfo is read after the user has acted;
            // closing from the title bar leaves it as it was, normally null.
            this.ShowDialog();

            return patInfo;
        }
        /// <summary>
        /// The order matters: captions are translated first, the records are rewritten while
        /// date_of_birth, age and fee still exist, and only then are unwanted columns dropped and
        /// the table bound to the grid.
        /// </summary>
        private void FormSelectRegist_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
            HolterDBRecord record = new HolterDBRecord();

            // The exam item argument is passed as null, so the patient ID is the only value
            // narrowing the records.
            DataTable info = record.GetRegistedRecordsByPatientIDAndExamItem(this.patientID, null);

            //计算年龄，替换性别显示
            info = ReplaceExamDatatableCode(info);



            // These removals happen before binding, so the dropped fields can't appear as extra
            // grid columns if the grid generates columns for unmatched fields; a column that is
            // absent is skipped without error.
            if (info.Columns.Contains("date_of_birth"))
            {
                info.Columns.Remove("date_of_birth");
            }
            if (info.Columns.Contains("scheduled_protocol_code_value"))
            {
                info.Columns.Remove("scheduled_protocol_code_value");
            }
            if (info.Columns.Contains("scheduled_protocol_coding_scheme_designator"))
            {
                info.Columns.Remove("scheduled_protocol_coding_scheme_designator");
            }
            if (info.Columns.Contains("requested_procedure_code_value"))
            {
                info.Columns.Remove("requested_procedure_code_value");
            }
            if (info.Columns.Contains("requested_procedure_coding_scheme_designator"))
            {
                info.Columns.Remove("requested_procedure_coding_scheme_designator");
            }
            if (info.Columns.Contains("scheduled_procedure_step_id"))
            {
                info.Columns.Remove("scheduled_procedure_step_id");
            }
            if (info.Columns.Contains("referenced_sop_class_uid"))
            {
                info.Columns.Remove("referenced_sop_class_uid");
            }
            if (info.Columns.Contains("referenced_sop_instance_uid"))
            {
                info.Columns.Remove("referenced_sop_instance_uid");
            }
            if (info.Columns.Contains("requested_procedure_id"))
            {
                info.Columns.Remove("requested_procedure_id");
            }
            if (info.Columns.Contains("sps_start_time"))
            {
                info.Columns.Remove("sps_start_time");
            }
            if (info.Columns.Contains("scheduled_station_AETitle"))
            {
                info.Columns.Remove("scheduled_station_AETitle");
            }
            if (info.Columns.Contains("scheduled_procedure_step_location"))
            {
                info.Columns.Remove("scheduled_procedure_step_location");
            }
            if (info.Columns.Contains("scheduled_protocol_code_meaning"))
            {
                info.Columns.Remove("scheduled_protocol_code_meaning");
            }
            if (info.Columns.Contains("requested_procedure_description"))
            {
                info.Columns.Remove("requested_procedure_description");
            }
            if (info.Columns.Contains("scheduled_procedure_step_description"))
            {
                info.Columns.Remove("scheduled_procedure_step_description");
            }
            if (info.Columns.Contains("requested_procedure_code_meaning"))
            {
                info.Columns.Remove("requested_procedure_code_meaning");
            }
            if (info.Columns.Contains("scheduled_procedure_step_start_time"))
            {
                info.Columns.Remove("scheduled_procedure_step_start_time");
            }
            // Designer columns pick their values from the table by DataPropertyName, so the names
            // rewritten in ReplaceExamDatatableCode must keep matching those properties.
            this.DataGridViewList.DataSource = info;

            // Grid columns are looked up by Name; a column that is present is hidden, and one that
            // is absent is ignored.
            if (DataGridViewList.Columns.Contains("cellSerialNo"))
            {
                DataGridViewList.Columns["cellSerialNo"].Visible = false;
            }
            if (DataGridViewList.Columns.Contains("cellCallStatus"))
            {
                DataGridViewList.Columns["cellCallStatus"].Visible = false;
            }

        }

        /// <summary>
        /// Rewrites the table in place and returns the same instance, turning codes into names and
        /// merging age and fee into their display columns; a null table is returned unchanged.
        /// </summary>
        private DataTable ReplaceExamDatatableCode(DataTable info)
        {
            if (info != null)
            {
                DataRow row = info.Rows[0];

                // An exception in any row is logged and ends the loop, leaving later rows with
                // their raw codes; the finally block still removes age and fee.
                try
                {
                    for (int i = 0; i < info.Rows.Count; i++)
                    {
                        info.Rows[i]["sex"] = Common.GetSexName(info.Rows[i]["sex"].ToString());
                        //弄个年龄
                        if (!string.IsNullOrEmpty(info.Rows[i]["date_of_birth"].ToString()))
                        {
                            // Convert.ToDateTime throws on text it can't parse, which sends
                            // control to the catch below.
                            DateTime date_of_birth = Convert.ToDateTime(info.Rows[i]["date_of_birth"].ToString());
                            string Age;
                            string Age_Unit;
                            // GetAgeString output is split into number and unit; the last argument
                            // is true when the birth date lies in the future.
                            CalculateAgeCls.ParseAgeAndUnit(CalculateAgeCls.GetAgeString(date_of_birth), out Age, out Age_Unit,
                                                            DateTime.Compare(DateTime.Now, date_of_birth) < 0);
                            info.Rows[i]["age"] = Age;
                            info.Rows[i]["age_unit"] = Age_Unit;
                        }
                        // age_unit becomes the display age: for example age "35" with its unit
                        // code gives "35" followed by the unit name, and an empty age gives "0"
                        // followed by the unit name. Col_AGE is bound to this column.
                        info.Rows[i]["age_unit"] = (info.Rows[i]["age"].ToString() == "" ? "0" : info.Rows[i]["age"].ToString()) + Common.GetAgeUnitName(info.Rows[i]["age_unit"].ToString());
                        // Col_FEE is bound to currency_unit_name, so the fee text is joined with
                        // the currency name here before the fee column is removed in finally.
                        info.Rows[i]["currency_unit_name"] = info.Rows[i]["fee"].ToString() + Common.GetCurrencyUnitName(info.Rows[i]["currency_unit_name"].ToString());

                        // The values below are replaced in their own columns without renaming,
                        // keeping the grid bindings intact; these columns are read
                        // unconditionally, so a missing one throws into the catch.
                        info.Rows[i]["priority_name"] = Common.GetPriorityName(info.Rows[i]["priority_name"].ToString());
                        info.Rows[i]["patient_source_name"] = Common.GetPatientSourceName(info.Rows[i]["patient_source_name"].ToString());
                        info.Rows[i]["exam_class_name"] = Common.GetExamClassName(info.Rows[i]["exam_class_name"].ToString());
                        info.Rows[i]["exam_item_name"] = Common.GetExamItemName(info.Rows[i]["exam_item_name"].ToString());
                        info.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(info.Rows[i]["dept_name"].ToString());
                        info.Rows[i]["device_name"] = Common.GetDeviceName(info.Rows[i]["device_name"].ToString());

                        //预替换姓名
                        string patientName = Common.ChangeName(info.Rows[i]["patient_name"].ToString());
                        info.Rows[i]["patient_name"] = patientName;

                        if (info.Columns.Contains("req_physician"))
                        {
                            // req_physician is the only column checked for first, so tables
                            // without it skip this step instead of failing.
                            patientName = CommonFunc.ChangeOtherName(info.Rows[i]["req_physician"].ToString());
                            info.Rows[i]["req_physician"] = patientName;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.ToString());
                }
                finally
                {
                    // Runs after the loop whether or not it failed, removing the source columns
                    // whose values now live in age_unit and currency_unit_name.
                    if (info.Columns.Contains("age"))
                    {
                        info.Columns.Remove("age");
                    }
                    if (info.Columns.Contains("fee"))
                    {
                        info.Columns.Remove("fee");
                    }
                }
            }

            return info;

        }

        /// <summary>
        /// Replaces the designer captions with text from MultiLanguageSet, passing the designer's
        /// text as the fallback value.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Col_APPOINT_ID.HeaderText = MultiLanguageSet.GetString("Req_ID", "申请号");
            this.EXAM_IDColumn.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            this.PATIENT_IDColumn.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            this.Col_PATIENT_NAME.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            this.Col_SEX.HeaderText = MultiLanguageSet.GetString("Sex", "性别");
            this.Col_AGE.HeaderText = MultiLanguageSet.GetString("Age", "年龄");
            this.PATIENT_SOURCE_NAMEColumn.HeaderText = MultiLanguageSet.GetString("PatientSource", "病人来源");
            this.cellvisitId.HeaderText = MultiLanguageSet.GetString("Visit_ID", "住院/门诊/体检号");
            this.cellSickBed.HeaderText = MultiLanguageSet.GetString("Sickbed_No", "病床号");
            this.cellReqdeptName.HeaderText = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            this.Col_EXAM_CLASS_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            this.Col_EXAM_ITEM_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            this.Col_FEE.HeaderText = MultiLanguageSet.GetString("Fee", "费用");
            this.Col_DOCTOR_ADVICE.HeaderText = MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
            this.Col_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.DEVICE_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
            this.Col_REQ_PHYSICIAN.HeaderText = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            this.REQ_DATE_TIME.HeaderText = MultiLanguageSet.GetString("Req_Datetime", "申请时间");
            this.Col_ORDER_DATE_TIME.HeaderText = MultiLanguageSet.GetString("OrderTime", "预约时间");
            this.Col_REGIST_DATE_TIME.HeaderText = MultiLanguageSet.GetString("Registered_Datetime", "登记时间");
            this.ColumnPriority.HeaderText = MultiLanguageSet.GetString("Priority", "优先级");
            // A non-empty custom title from Common takes precedence over the language string for
            // both custom columns.
            cellCustom1.HeaderText = string.IsNullOrEmpty(Common.Custom1Title) ? MultiLanguageSet.GetString("Custom_1", "自定义1") : Common.Custom1Title;
            cellCustom2.HeaderText = string.IsNullOrEmpty(Common.Custom2Title) ? MultiLanguageSet.GetString("Custom_2", "自定义2") : Common.Custom2Title;
            this.cellcheckmsg.HeaderText = MultiLanguageSet.GetString("ckcheckmsg", "检查描述");
            this.cellcheckTime.HeaderText = MultiLanguageSet.GetString("cellcheckTime", "接收时间");

            this.labelTip.Text = MultiLanguageSet.GetString("FindMoreThanOneMatch", "找到多条病人信息，请选择。");
            this.btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.Text = MultiLanguageSet.GetString("MatchSelect", "匹配选择");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets the result to Cancel and clears patInfo so ShowForm returns null.
            this.DialogResult = DialogResult.Cancel;
            patInfo = null;
            this.Close();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter is reported as unprocessed and skips the form's dialog-key handling; every
            // other key goes through the base behavior.
            if (keyData == Keys.Enter)
            {
                return false;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected; with none selected the click
            // does nothing and the dialog stays open.
            if (DataGridViewList.SelectedRows.Count == 1)
            {
                Common common = new Common();
                // The exam ID is read from the cell bound to EXAM_ID, by the column's Name.
                string[] exam_ids = { DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString() };
                // The looked-up result becomes the value ShowForm returns once the dialog closes
                // below.
                patInfo = common.GetPatientInfoByExamID(exam_ids[0], true);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
