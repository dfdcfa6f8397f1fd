/*
 * Lists booked exams and lets the user tie an already chosen exam record to the one selected in
 * the grid. The constructor loads the booked exams through acUcSearch using the saved search
 * filters. ReplaceExamDatatableCode turns codes into display names in place. Columns the grid does
 * not show are dropped, and the table is bound to the grid. On the Assign click, the selected
 * row's exam class and item must equal the chosen exam's. Then acUcSearch.Assign links the two
 * ids, the booked exam's files are downloaded, its XML is refreshed from the exam master row by
 * UpdateDbToXml, and the XML is uploaded through accessFile. A failed download, or an exception
 * after the ids are checked, calls BackAssign, which runs Assign with the two ids swapped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;



/*
 * 将已经由PCECG创建但是未上传数据库的检查记录指派到已经由HIS预约的检查列表
 * 在执行指派时，就会上传文件，将文件最终存储的目标路径存储到数据库。然后删除临时已创建的检查记录
 * 如果指派失败，那么没有被HIS预约的数据将会保留为未预约状态（也不会把刚刚下载的文件和文件夹删除）
 * 即使刚刚下载下来的文件夹存在，任然不可以按照该文件打开register窗体重试指派（Register alerady有打开的判断确保文件状态）
 * 只有通过HIS直接查询，才能重试指派。因为重试将创建新检查号
 */
namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 指派窗体类
    /// </summary>
    public partial class FormAssign : Form
    {
        /// <summary>
        /// A single shared search object serves three calls: loading the booked list, the forward
        /// Assign in buttonAssign_Click, and the reverse Assign in BackAssign.
        /// </summary>
        private AcUcSearch acUcSearch = AcUcSearch.GetacUcSearchInstance();
       

        /// <summary>
        /// This stays null until InilitUploadToFTP runs, and buttonAssign_Click calls that just
        /// before the upload.
        /// </summary>
        private IAccessFile accessFile;//实施访问媒体数据的接口

        #region private variable
        /// <summary>
        /// The Choosed_* fields hold the exam being assigned, copied from the constructor
        /// arguments. Choosed_ExamClass and Choosed_ExamItem are compared as plain strings with the
        /// converted display names in the grid. The caller must therefore pass names in the same
        /// form that ReplaceExamDatatableCode produces, not codes.
        /// </summary>
        private string Choosed_ExamID = string.Empty;
        private string Choosed_ExamClass = string.Empty;
        private string Choosed_ExamItem = string.Empty;
        private string Choosed_ExamDateTime = string.Empty;
        private string Choosed_Technician = string.Empty;
        private string Choosed_DiagnoseResult = string.Empty;
        private string Choosed_DiagnoseTime = string.Empty;
        private string Choosed_Reporter = string.Empty;
        private string Consultation = "";

        /// <summary>
        /// This is the default highlight for the selected row. FormAssign_Load replaces it when the
        /// current skin is not "1", and dataGridView_Assign_SelectionChanged applies it.
        /// </summary>
        private Color selectRowColor = Color.FromArgb(1, 122, 211);
        #endregion
        #region init for current controls language

        #endregion

        #region constractor
        /// <summary>
        /// 构造函数 初始化指派窗体
        /// </summary>
        /// <param name="choosed_examid">被指派检查号</param>
        public FormAssign(string choosed_examid, string choosed_examclass, string choosed_examitem, string choosed_examdatetime, string choosed_technician, string choosed_DiagnoseResult, string consultation)
        {
            // The skin is set on the grid class before InitializeComponent creates the grid
            // instance.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            // Any failure while building the list shows one error dialog. The form still opens,
            // possibly with an empty or unbound grid.
            try
            {
                // This stays null if the search below throws. ReplaceExamDatatableCode then
                // returns null, the dt.Columns access throws, and the outer catch shows the
                // AssignError dialog.
                DataTable t_examinfo = null;
                Data.IXSANIXDataCenter ds = Data.IXSANIXDataCenter.Default;
                // The settings object supplies the filters: the checked exam classes and
                // departments, sex, and the date range.
                SearchConfig setting = new SearchConfig();
                try
                {
                    string[] examtypecodelist = TypeConverter.ToStringArray(setting.ExamClassItemsCheckedName);
                    string[] examdeptcodelist = TypeConverter.ToStringArray(setting.DeptItemsCheckedName);

                    string sex = setting.sex;
                    

                    // DateTime.MinValue stands for an unset bound and becomes null, so that side
                    // of the range is not limited.
                    DateTime? startTime = setting.DateSelectorStart == DateTime.MinValue ? null : (DateTime?)setting.DateSelectorStart;
                    DateTime? endTime = setting.DateSelectorEnd == DateTime.MinValue ? null : (DateTime?)setting.DateSelectorEnd;
                    // The register list saves its "unrestricted" choice as the flag N; it becomes an
                    // empty string, so sex is not filtered.
                    if (sex == "N")
                    {
                        sex = "";
                    }
                    // The end bound gets 23h59m59s added, so an end value at midnight covers that
                    // whole day instead of stopping at its first second.
                    if (endTime != null)
                    {
                        DateTime endOfDay = ((DateTime)endTime).AddHours(23).AddMinutes(59).AddSeconds(59);
                        t_examinfo = acUcSearch.GetRegistedExamTable(100000, 1,
                            examdeptcodelist, examtypecodelist, startTime, endOfDay, sex);
                    }
                    else
                        t_examinfo = acUcSearch.GetRegistedExamTable(100000, 1,
                            examdeptcodelist, examtypecodelist, startTime, endTime, sex);
                }
                catch (Exception ex)
                {
                    // A failed search is only logged here; the code continues with t_examinfo
                    // still null.
                    ErrorProcessing.WriteErrorLog(MultiLanguageSet.GetString("ErrCanNotDisp",
                        "无法显示记录！") + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
                }

                // With auto-generation off, only the 14 designer columns appear. Each is bound
                // through its DataPropertyName, and Col_AGE reads age_unit, which holds the
                // combined age text.
                dataGridView_Assign.AutoGenerateColumns = false;

              
                // The conversion rewrites the same table in place and needs date_of_birth, so the
                // columns below can only be removed after this call.
                DataTable dt = ReplaceExamDatatableCode(t_examinfo);

                // These columns are removed when present and skipped when absent, so tables
                // without them pass through unchanged.
                if (dt.Columns.Contains("date_of_birth"))
                {
                    dt.Columns.Remove("date_of_birth");
                }
                if (dt.Columns.Contains("scheduled_protocol_code_value"))
                {
                    dt.Columns.Remove("scheduled_protocol_code_value");
                }
                if (dt.Columns.Contains("scheduled_protocol_coding_scheme_designator"))
                {
                    dt.Columns.Remove("scheduled_protocol_coding_scheme_designator");
                }
                if (dt.Columns.Contains("requested_procedure_code_value"))
                {
                    dt.Columns.Remove("requested_procedure_code_value");
                }
                if (dt.Columns.Contains("requested_procedure_coding_scheme_designator"))
                {
                    dt.Columns.Remove("requested_procedure_coding_scheme_designator");
                }
                if (dt.Columns.Contains("scheduled_procedure_step_id"))
                {
                    dt.Columns.Remove("scheduled_procedure_step_id");
                }
                if (dt.Columns.Contains("referenced_sop_class_uid"))
                {
                    dt.Columns.Remove("referenced_sop_class_uid");
                }
                if (dt.Columns.Contains("referenced_sop_instance_uid"))
                {
                    dt.Columns.Remove("referenced_sop_instance_uid");
                }

              
                // The grid is bound after every conversion and column removal is done.
                dataGridView_Assign.DataSource = dt;

                Choosed_ExamID = choosed_examid;
                Choosed_ExamItem = choosed_examitem;
                Choosed_ExamClass = choosed_examclass;
                Choosed_ExamDateTime = choosed_examdatetime;
                Choosed_Technician = choosed_technician;
                Choosed_DiagnoseResult = choosed_DiagnoseResult;

                // An empty exam id is replaced by six spaces. FormAssign_Load later rebuilds this
                // label from the localized string with the same substitution.
                if (choosed_examid != "")
                    labelExam_ID.Text = labelExam_ID.Text.Replace("XX", choosed_examid);
                else
                    labelExam_ID.Text = labelExam_ID.Text.Replace("XX", "      ");
                Consultation = consultation;


                this.dataGridView_Assign.AutoGenerateColumns = false;

                // The column settings object must be assigned before LoadColumnsSettings reads it.
                FormAssignSettings setting1 = new FormAssignSettings();
                this.dataGridView_Assign.Settings = setting1;
                this.dataGridView_Assign.LoadColumnsSettings();

                SystemSetting sys = new SystemSetting();
                // The order time column is found by its Name and shows the system date format and
                // time format joined by one space.
                this.dataGridView_Assign.Columns["ORDER_DATE_TIME"].DefaultCellStyle.Format = sys.DateFormat + " " + sys.TimeFormat;

            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("AssignError",
                    "指派错误！"), ex.Message);
            }


        }





        #endregion

        #region private function

        /// <summary>
        /// 完成Code到Name的转换工作
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private DataTable ReplaceExamDatatableCode(DataTable info)
        {
            // A null table is returned unchanged.
            if (info != null)
            {
                // An exception on any row is logged and ends the loop. Earlier rows stay
                // converted, and the age and fee columns are not removed.
                try
                {
                    for (int i = 0; i < info.Rows.Count; i++)
                    {
                        // The sex code is replaced by its display name.
                        info.Rows[i]["sex"] = Common.GetSexName(info.Rows[i]["sex"].ToString());

                        // When a birth date is present, age and age_unit are recomputed from it.
                        // The last argument is true when the birth date lies in the future.
                        if (!string.IsNullOrEmpty(info.Rows[i]["date_of_birth"].ToString()))
                        {
                            DateTime _Test = Convert.ToDateTime(info.Rows[i]["date_of_birth"].ToString());
                            string t_Age, t_AgeUnit;
                            CalculateAgeCls.ParseAgeAndUnit(CalculateAgeCls.GetAgeString(_Test), out t_Age, out t_AgeUnit, DateTime.Compare(DateTime.Now, _Test) < 0);
                            info.Rows[i]["age"] = t_Age;
                            info.Rows[i]["age_unit"] = t_AgeUnit;
                        }

                        // The age number and the unit name are merged into age_unit, and an empty
                        // age counts as "0". For example, age "35" with unit code Y becomes "35"
                        // followed by the name GetAgeUnitName returns for Y.
                        info.Rows[i]["age_unit"] = (info.Rows[i]["age"].ToString() == "" ? "0" : info.Rows[i]["age"].ToString())
                            + Common.GetAgeUnitName(info.Rows[i]["age_unit"].ToString());

                        // The fee is joined to the currency unit name in the same way, which is
                        // why fee can be dropped afterwards.
                        info.Rows[i]["currency_unit_name"] = info.Rows[i]["fee"].ToString()
                            + Common.GetCurrencyUnitName(info.Rows[i]["currency_unit_name"].ToString());

                        info.Rows[i]["priority_name"] = Common.GetPriorityName(info.Rows[i]["priority_name"].ToString());

                        info.Rows[i]["patient_source_name"] = Common.GetPatientSourceName(info.Rows[i]["patient_source_name"].ToString());

                        info.Rows[i]["exam_class_name"] = Common.GetExamClassName(info.Rows[i]["exam_class_name"].ToString());

                        info.Rows[i]["exam_item_name"] = Common.GetExamItemName(info.Rows[i]["exam_item_name"].ToString());


                        // The department column holds a code here, and GetExamDeptNameByCode turns
                        // it into a department name.
                        info.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(info.Rows[i]["dept_name"].ToString());

                        info.Rows[i]["device_name"] = Common.GetDeviceName(info.Rows[i]["device_name"].ToString());

                        // The patient name is always converted. req_physician is converted only
                        // when the table has that column.
                        string _PName = Common.ChangeName(info.Rows[i]["patient_name"].ToString());
                        info.Rows[i]["patient_name"] = _PName;
                        if (info.Columns.Contains("req_physician"))
                        {
                            _PName = CommonFunc.ChangeOtherName(info.Rows[i]["req_physician"].ToString());
                            info.Rows[i]["req_physician"] = _PName;
                        }
                    }
                    // age and fee are removed because their values now live in age_unit and
                    // currency_unit_name.
                    if (info.Columns.Contains("age"))
                    {
                        info.Columns.Remove("age");
                    }
                    if (info.Columns.Contains("fee"))
                    {
                        info.Columns.Remove("fee");
                    }
                }
                catch (Exception ep)
                {
                    ErrorProcessing.WriteErrorLog(ep.ToString());
                }

            }

            return info;
        }
        #endregion


        #region private event methode

        #region 实施指派按键操作



        /// <summary>
        /// 实施指派按键操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAssign_Click(object sender, EventArgs e)
        {
            // The handler acts only when exactly one row is selected, which is possible because
            // MultiSelect is off; otherwise it does nothing.
            if (dataGridView_Assign.SelectedRows.Count == 1)
            {
                // These values are the display texts of the selected row, read through the column
                // names set in the designer.
                string pecsexmname = dataGridView_Assign.SelectedRows[0].Cells["Col_EXAM_CLASS_NAME"].Value.ToString();
                string pecexamitemname = dataGridView_Assign.SelectedRows[0].Cells["Col_EXAM_ITEM_NAME"].Value.ToString();
                string registedExamID = dataGridView_Assign.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                try
                {
                    // The assignment goes ahead only when both the exam class and the exam item
                    // match exactly.
                    if (Choosed_ExamClass == pecsexmname && Choosed_ExamItem == pecexamitemname)
                    {
                        DateTime requestDateTime = DateTime.Now;
                        DateTime valueDateTime = DateTime.Now;
                        string registedExamDateTime = "";
                        string registedDiagnoseTime = "";
                        string registed_ExamID = "";
                        string choosed_ExamID = "";
                        try
                        {
                            // A missing exam or diagnosis time is only logged and does not stop
                            // the assignment. A time that cannot be parsed throws into the catch
                            // below, which returns before any database change.
                            if (!string.IsNullOrEmpty(Choosed_ExamDateTime))
                            {
                                registedExamDateTime = Convert.ToDateTime(Choosed_ExamDateTime.Trim()).ToString();
                            }
                            else
                            {
                                ErrorProcessing.WriteErrorLog(MultiLanguageSet.GetString("AssignError", "指派错误！") + "\r\n Get choosed exam date time failed!");
                            }
                            if (!string.IsNullOrEmpty(Choosed_DiagnoseTime))
                            {
                                registedDiagnoseTime = Convert.ToDateTime(Choosed_DiagnoseTime.Trim()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                ErrorProcessing.WriteErrorLog(MultiLanguageSet.GetString("AssignError", "指派错误！") + "\r\n Get choosed Diagnose date time failed!");
                            }
                            // A missing booked or chosen exam id aborts with a dialog before
                            // Assign runs, so nothing needs undoing.
                            if (!string.IsNullOrEmpty(registedExamID))
                            {
                                registed_ExamID = registedExamID;
                            }
                            else
                            {
                                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("AssignError", "指派错误！"),
                                    "At get registed examination id failed");
                                return;
                            }
                            if (!(String.IsNullOrEmpty(Choosed_ExamID)))
                            {
                                choosed_ExamID = Choosed_ExamID;
                            }
                            else
                            {
                                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("AssignError", "指派错误！"),
                                    "At get choosed examination id failed");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("AssignError", "指派错误！"),
                                ex.Message + "\r\n" + ex.StackTrace);
                            return;
                        }

                        // A result greater than 0 is taken as success. BackAssign undoes it by
                        // calling Assign with the two arguments in reverse order.
                        if(acUcSearch.Assign(registed_ExamID, choosed_ExamID) > 0)
                        {
                            // add assign success then download file
                            List<String> Filelist = new List<string>();
                            AccessFile.AccessFile af = new AccessFile.AccessFile();
                            // This downloads every file of the booked exam. The XML file is then
                            // picked from the list with the ExamInformation.IsXmlFile predicate.
                            int downret = af.DownloadFilesByExamID(registedExamID, out Filelist);
                            string xmlfilename = Filelist.Find(ExamInformation.IsXmlFile);
                            // Only a return value of 0 counts as a successful download.
                            if (downret == 0)
                            {
                                ExamInformation ei = new ExamInformation();
                                MergeFiles mfs = new MergeFiles();
                                ei.LoadXMLFile(xmlfilename);
                                ei.ExamID = registedExamID;
                                ei.XmlFileName = xmlfilename;
                                // UpdateDbToXml later overwrites AgeUnit from the database row and
                                // applies the same Y default when that row's value is empty.
                                if (String.IsNullOrEmpty(ei.Age.ToString()))
                                {
                                    ei.AgeUnit = "Y";
                                }
                                // The refreshed exam information is saved back into the downloaded
                                // XML file before the upload.
                                ei = UpdateDbToXml(ei);
                                ei.SaveXMLFile();
                                InilitUploadToFTP();
                                // The target folder is the stored XML path cut at its last '/', so
                                // "a/b/c.xml" gives "a/b". An empty media table, or a path without
                                // '/', throws here into the outer catch, which calls BackAssign.
                                DataRow r = AcAutoMatch.GetAutoMatch().GetMediaByIdAndType(registedExamID, "XML")
                                    .Rows[0];
                                int flag = accessFile.UploadFileToFolder(xmlfilename,
                                    r["PATH"].ToString().Remove(r["PATH"].ToString().LastIndexOf('/')));
                                // A non-zero upload result becomes an exception, so the outer
                                // catch undoes the assignment and shows the error.
                                if (flag != 0)
                                {
                                    throw new Exception("Upload file to ftp fails!");
                                }
                                // The form is hidden and closed with DialogResult.OK before the
                                // success message, so the caller only sees OK when the upload
                                // succeeded.
                                this.Visible = false;
                                DialogResult = DialogResult.OK;
                                Close();
                                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("AssignSuccessful", "指派成功"), "");
                            }
                            else
                            {
                                // The download failed, so the link is reversed before the user is
                                // told.
                                BackAssign(registedExamID);
                                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("DownLoadFailed", "下载文件失败，指派不成功！"), "");
                            }


                        }
                        else
                        {
                            // Assign did not report success, so there is nothing to undo here.
                            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("AssignError", "指派错误！"), "");
                        }
                    }
                    else
                    {
                        // When the class or item does not match, the user is told and no database
                        // change is made.
                        ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("Conflicting", "检查类别或者检查项目不一致，不能指派！"), "");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // This catch reverses the assignment and shows the error. Because the ids are
                    // checked inside the catching block above, this catch is only reached after
                    // the checks have passed.
                    BackAssign(registedExamID);
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("AssignError", "指派错误！"),
                        ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 预约后更新exam_master表数据到XML文件
        /// </summary>
        /// <param name="examInfo">加载的XML对象</param>
        private ExamInformation UpdateDbToXml(ExamInformation examInfo)
        {
            // The lookup runs outside the try, so its exceptions reach the caller, where
            // buttonAssign_Click's outer catch handles them.
            DataTable t = AcAutoMatch.GetAutoMatch().GetExamMasterTableByExamID(examInfo.ExamID);
            try
            {
                // An empty table throws here and is logged. examInfo is then returned with only
                // the fields set before the failure.
                DataRow dr = t.Rows[0];
                examInfo.AppointID = dr["APPOINT_ID"].ToString();
                examInfo.ExamID = dr["EXAM_ID"].ToString();
                examInfo.PerformedDept = dr["PERFORMED_BY"].ToString();
                // The exam class keeps its raw database value, while the exam item is converted to
                // its name.
                examInfo.ExamClass = dr["EXAM_CLASS"].ToString();// 检查类型名称 
                examInfo.ExamItem = Common.GetExamItemName(dr["EXAM_ITEM"].ToString()); // 检查项目名称 
                examInfo.PatientID = dr["PATIENT_ID"].ToString();
                examInfo.PatientName = dr["PATIENT_NAME"].ToString();
                examInfo.PatientSex = dr["SEX"].ToString();
                examInfo.BirthDate = Common.ConvertToDateTime(dr["DATE_OF_BIRTH"]);
                examInfo.Race = dr["RACE"].ToString();
                examInfo.Age = Common.ConvertToInt32(dr["AGE"]);
                // An empty unit code defaults to "Y".
                examInfo.AgeUnit = dr["age_unit"].ToString();
                if (String.IsNullOrEmpty(examInfo.AgeUnit))
                {
                    examInfo.AgeUnit = "Y";
                }
                examInfo.BodyHeight = Common.ConvertToInt32(dr["BODY_HEIGHT"]);
                examInfo.BodyHeightUnit = dr["BODY_HEIGHT_UNIT"].ToString();
                examInfo.BodyWeight = Common.ConvertToInt32(dr["BODY_WEIGHT"]);
                examInfo.BodyWeightUnit = dr["BODY_WEIGHT_UNIT"].ToString();
                examInfo.SystolicPressure = Common.ConvertToInt32(dr["SYSTOLIC_PRESSURE"]);
                examInfo.DiastolicPressure = Common.ConvertToInt32(dr["DIASTOLIC_PRESSURE"]);
                examInfo.PressureUnit = dr["pressure_unit"].ToString();
                examInfo.PatientSource = dr["PATIENT_SOURCE"].ToString();
                examInfo.VisitID = dr["VISIT_ID"].ToString();
                examInfo.WardNo = dr["WARD_NO"].ToString();
                examInfo.SickbedNo = dr["SICKBED_NO"].ToString();
                examInfo.RequestDateTime = Common.ConvertToDateTime(dr["REQ_DATE_TIME"]);
                examInfo.RequestDept = dr["REQ_DEPT_NAME"].ToString();
                examInfo.RequestPhysician = dr["REQ_PHYSICIAN"].ToString();
                examInfo.DeviceID = dr["DEVICE_ID"].ToString();
                examInfo.ExamDateTime = Common.ConvertToDateTime(dr["EXAM_DATE_TIME"]);
                examInfo.Technician = dr["TECHNICIAN"].ToString();
                examInfo.ReportDateTime = Common.ConvertToDateTime(dr["REPORT_DATE_TIME"]);
                examInfo.Reporter = dr["REPORTER"].ToString();
                examInfo.DrugUsage = dr["MEDICINE_HISTORY"].ToString();
                examInfo.PatientStatement = dr["PATIENT_STATEMENT"].ToString();
                examInfo.Anamnesis = dr["DISEASE_HISTORY"].ToString();
                examInfo.SeverityCode = dr["SEVERITY"].ToString();
                string diagresult = dr["DIAG_RESULT"].ToString();

                //在写诊断结果的时候处理回车换行，不知道什么原因插入数据库的时候的回车变成了两个换行，写入到xml的时候在换行前面会有一个空行。
                if (!diagresult.Contains("\r"))
                    diagresult = diagresult.Replace("\n", System.Environment.NewLine);
                else
                {
                    // Removing every \r first means "a\r\nb" ends as "a" followed by
                    // Environment.NewLine and "b", the same result the branch above gives for
                    // "a\nb".
                    diagresult = diagresult.Replace("\r", string.Empty);
                    diagresult = diagresult.Replace("\n", System.Environment.NewLine);
                }

                examInfo.DiagResult = diagresult;
            }
            catch (Exception ep)
            {
                // Failures are only logged, so the caller goes on to save and upload a partly
                // updated XML.
                ErrorProcessing.WriteErrorLog("UpdateDbToXml:" + ep.Message + ep.StackTrace);
            }
            return examInfo;
        }

        /// <summary>
        /// 恢复指派
        /// </summary>
        /// <param name="registed_ExamID"></param>
        private void BackAssign(string registed_ExamID)
        {
            // The reverse Assign swaps the ids of the forward call. Its return value is ignored,
            // and its exceptions are only logged, so the caller always goes on to its own dialog.
            try
            {
                acUcSearch.Assign(Choosed_ExamID, registed_ExamID);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Cancel closes the form without touching the database and without setting DialogResult
        /// here.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //close form 
            this.Close();
        }

        #endregion


        /// <summary>
        /// Initialize FTP server connection
        /// </summary>
        private void InilitUploadToFTP()
        {
            try
            {
                // When GetInstance returns null or throws, this only logs, and accessFile keeps
                // its previous value.
                accessFile = AccessFileBase.GetInstance();
                if (accessFile == null)
                {
                    ErrorProcessing.WriteErrorLog("Login FTP server Error!\r\n");
                    return;
                }
            }
            catch (Exception ex)
            {

                ErrorProcessing.WriteErrorLog("Login FTP server Error!\r\n" + ex.Message + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Load runs three steps: it localizes all texts, sizes the headers to fit them, and picks
        /// the selection color for the current skin.
        /// </summary>
        private void FormAssign_Load(object sender, EventArgs e)
        {
            this.ReloadControlStringForLanguage();
            dataGridView_Assign.AutoHeaderWidth();
            // Skin "1" keeps the default highlight color set on the field.
            if(ControlsSkin.currentSkin != "1")
            {
                selectRowColor = Color.FromArgb(25, 112, 158);
            }
        }


        /// <summary>
        /// Each text comes from the language set, with the given fallback text. The label text is
        /// rebuilt with XX replaced by the chosen exam id, or by six spaces when the id is empty.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("BtnAssign", "实施指派");
            this.labelExam_ID.Text = MultiLanguageSet.GetString("AssignLabel",
                "把检查号为：XX的检查记录，指派到以下已预约列表中的记录").Replace("XX", Choosed_ExamID != "" ? Choosed_ExamID : "      ");
            this.buttonAssign.Text = MultiLanguageSet.GetString("BtnAssign", "实施指派");
            this.buttonCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.Col_APPOINT_ID.HeaderText = MultiLanguageSet.GetString("Req_ID", "申请号");
            this.EXAM_IDColumn.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            this.PATIENT_IDColumn.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            this.VISIT_IDColumn.HeaderText = MultiLanguageSet.GetString("Visit_ID", "门诊/住院/体检号");
            this.PATIENT_SOURCE_NAMEColumn.HeaderText = MultiLanguageSet.GetString("PatientSource", "病人来源");
            this.Col_PATIENT_NAME.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            this.Col_SEX.HeaderText = MultiLanguageSet.GetString("Sex", "性别");
            this.Col_AGE.HeaderText = MultiLanguageSet.GetString("Age", "年龄");
            this.Col_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.Col_EXAM_CLASS_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            this.Col_EXAM_ITEM_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            this.Col_REQ_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            this.Col_REQ_PHYSICIAN.HeaderText = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            this.ORDER_DATE_TIME.HeaderText = MultiLanguageSet.GetString("OrderTime", "预约时间");
        }

        /// <summary>
        /// The selection color is applied to the current row's style only when that row is
        /// selected. This gives the highlight the color chosen for the skin.
        /// </summary>
        private void dataGridView_Assign_SelectionChanged(object sender, EventArgs e)
        {
            if(this.dataGridView_Assign.CurrentRow != null)
            {
                if(this.dataGridView_Assign.CurrentRow.Selected)
                {
                    this.dataGridView_Assign.CurrentRow.DefaultCellStyle.SelectionBackColor = this.selectRowColor;
                }
            }
        }
        #endregion
    }
}
