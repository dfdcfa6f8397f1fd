/*
 * Reads a patient's open exam requests from the exam_appoints table, maps each row onto an Appoint
 * and returns one request as XML. A single row is serialized directly; several rows have their
 * codes swapped for dictionary names and go through the ChargeTable selection dialog. Every
 * database read goes through DBHelper and closes its connection afterwards. One web service proxy,
 * held in a static field, serves the request lookup in GetXml and the charge check in IsCharge,
 * which logs its call to a temp file. GotFocus fills the focused control from a card-swipe form,
 * one form at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Braletia.ECG.Extract.His;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;


namespace Braletia.ECG.Extract
{
    /// <summary>
    /// Every member is static except IsCharge, which must be called on an instance.
    /// </summary>
    public class PartnerExtract
    {
        /// <summary>
        /// One proxy instance, created when the class is first used and shared by every caller;
        /// GetXml and IsCharge both send their requests through it.
        /// </summary>
        private static Braletia.ECG.Extract.His.GetFuJianShenQingWebService his = new Braletia.ECG.Extract.His.GetFuJianShenQingWebService();

        #region interface of extract
        /// <summary>
        /// 获取申请单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetAppoint(string id)
        {
            // The catch and the no-rows branch both set this to "<Appoint/>", so callers get an
            // empty Appoint element rather than an empty string unless the single-row
            // serialization itself yields nothing.
            string xml = string.Empty;

            Common op = new Common();
            // Collects the mapped rows in table row order; in the multi-row path this same list is
            // handed to the selection dialog.
            List<Appoint> alAppoint = new List<Appoint>();

            try
            {
                // Only requests for this patient whose RESULT_STATUS text is '0' come back; see
                // GetDataTable.
                DataTable dt = GetDataTable(id);
                
                if (dt != null && dt.Rows.Count > 0)
                {
                    // With exactly one open request the row is serialized without a dialog, and
                    // its exam class, item, sex, source and department codes are passed on as
                    // stored, without the dictionary lookup done for several rows.
                    if (dt.Rows.Count == 1)
                    { //只有一条申请单
                        Appoint app = new Appoint();

                        // Text columns go through ToString on the cell, so a DBNull value becomes
                        // an empty string rather than null; a column name missing from the table
                        // throws and lands in the catch.
                        app.AppointId = dt.Rows[0]["APPOINT_ID"].ToString();
                        app.PerformedBy = dt.Rows[0]["PERFORMED_BY"].ToString();
                        app.ExamClass = dt.Rows[0]["EXAM_CLASS"].ToString();
                        app.ExamItem = dt.Rows[0]["EXAM_ITEM"].ToString();

                        app.PatientId = dt.Rows[0]["PATIENT_ID"].ToString();
                        app.Name = dt.Rows[0]["PATIENT_NAME"].ToString();
                        app.Sex = dt.Rows[0]["SEX"].ToString();
                        // Typed fields are set only when the text is non-empty, so a DBNull cell
                        // leaves the property at its default; text that Convert.ToDateTime cannot
                        // parse throws and ends the whole call in the catch.
                        if (!string.IsNullOrEmpty(dt.Rows[0]["DATE_OF_BIRTH"].ToString()))
                        {
                            app.Birth = Convert.ToDateTime(dt.Rows[0]["DATE_OF_BIRTH"].ToString());
                        }
                        app.Unit = dt.Rows[0]["UNIT"].ToString();
                        app.Race = dt.Rows[0]["RACE"].ToString();
                        app.MailingAddress = dt.Rows[0]["MAILING_ADDRESS"].ToString();
                        app.ZipCode = dt.Rows[0]["ZIP_CODE"].ToString();
                        app.PhoneNumber = dt.Rows[0]["PHONE_NUMBER"].ToString();
                        if (!string.IsNullOrEmpty(dt.Rows[0]["AGE"].ToString()))
                        {
                            // Convert.ToInt32 rejects decimal text such as "72.5", so a fractional
                            // age or pressure sends the whole call to the catch; height and weight
                            // go through Convert.ToDecimal and are rounded to whole numbers.
                            app.Age = Convert.ToInt32(dt.Rows[0]["AGE"].ToString());
                        }
                        app.AgeUnit = dt.Rows[0]["AGE_UNIT"].ToString();
                        if (!string.IsNullOrEmpty(dt.Rows[0]["BODY_HEIGHT"].ToString()))
                        {
                            // Convert.ToInt32 on a decimal rounds to the nearest integer, with .5
                            // going to the even neighbour, so "172.5" becomes 172 and "173.5"
                            // becomes 174.
                            app.BodyHeight = Convert.ToInt32(Convert.ToDecimal(dt.Rows[0]["BODY_HEIGHT"].ToString()));
                        }
                        app.BodyHeightUnit = dt.Rows[0]["BODY_HEIGHT_UNIT"].ToString();
                        if (!string.IsNullOrEmpty(dt.Rows[0]["BODY_WEIGHT"].ToString()))
                        {
                            app.BodyWeight = Convert.ToInt32(Convert.ToDecimal(dt.Rows[0]["BODY_WEIGHT"].ToString()));
                        }
                        app.BodyWeightUnit = dt.Rows[0]["BODY_WEIGHT_UNIT"].ToString();
                        if (!string.IsNullOrEmpty(dt.Rows[0]["SYSTOLIC_PRESSURE"].ToString()))
                        {
                            app.SystolicPressure = Convert.ToInt32(dt.Rows[0]["SYSTOLIC_PRESSURE"].ToString());
                        }
                        if (!string.IsNullOrEmpty(dt.Rows[0]["DIASTOLIC_PRESSURE"].ToString()))
                        {
                            app.DiastolicPressure = Convert.ToInt32(dt.Rows[0]["DIASTOLIC_PRESSURE"].ToString());
                        }
                        app.PressureUnit = dt.Rows[0]["PRESSURE_UNIT"].ToString();
                        app.ExamReason = dt.Rows[0]["EXAM_REASON"].ToString();
                        app.DoctorAdvice = dt.Rows[0]["DOCTOR_ADVICE"].ToString();
                        app.ClinSymp = dt.Rows[0]["CLIN_SYMP"].ToString();
                        app.PhysSign = dt.Rows[0]["PHYS_SIGN"].ToString();
                        app.RelevantLabTest = dt.Rows[0]["RELEVANT_LAB_TEST"].ToString();
                        app.RelevantDiag = dt.Rows[0]["RELEVANT_DIAG"].ToString();
                        app.PatientSource = dt.Rows[0]["PATIENT_SOURCE"].ToString();
                        app.VisitId = dt.Rows[0]["VISIT_ID"].ToString();
                        app.WardNo = dt.Rows[0]["WARD_NO"].ToString();
                        app.SickbedNo = dt.Rows[0]["SICKBED_NO"].ToString();

                        if (!string.IsNullOrEmpty(dt.Rows[0]["REQ_DATE_TIME"].ToString()))
                        {
                            app.ReqDateTime = Convert.ToDateTime(dt.Rows[0]["REQ_DATE_TIME"].ToString());
                        }
                        app.ReqDeptName = dt.Rows[0]["REQ_DEPT_NAME"].ToString();
                        app.ReqDept = dt.Rows[0]["REQ_DEPT"].ToString();
                        app.ReqPhysician = dt.Rows[0]["REQ_PHYSICIAN"].ToString();
                        app.ReqMemo = dt.Rows[0]["REQ_MEMO"].ToString();
                        app.ResultStatus = dt.Rows[0]["RESULT_STATUS"].ToString();
                        app.Custom1 = dt.Rows[0]["CUSTOM_1"].ToString();
                        app.Custom2 = dt.Rows[0]["CUSTOM_2"].ToString();
                        app.MedicineHistory = dt.Rows[0]["MEDICINE_HISTORY"].ToString();
                        app.PatientStatement = dt.Rows[0]["PATIENT_STATEMENT"].ToString();
                        app.DiseaseHistory = dt.Rows[0]["DISEASE_HISTORY"].ToString();
                        app.Priority = dt.Rows[0]["PRIORITY"].ToString();
                        if (!string.IsNullOrEmpty(dt.Rows[0]["FEE"].ToString()))
                        {
                            // Fee stays decimal and keeps its fraction; the text is parsed under
                            // the current culture, so a value such as "12.50" depends on its
                            // decimal separator.
                            app.Fee = Convert.ToDecimal(dt.Rows[0]["FEE"].ToString());
                        }
                        app.CurrencyUnit = dt.Rows[0]["CURRENCY_UNIT"].ToString();

                        alAppoint.Add(app);

                        if(alAppoint.Count == 1)
                        {
                            xml = op.ListToXml(app);

                            if (!string.IsNullOrEmpty(xml))
                            {
                                // Removes the exact substrings of the two XML Schema namespace
                                // declarations and of xsi:nil="true", each with its leading space,
                                // so <Appoint xmlns:xsi="..." xmlns:xsd="..."> becomes <Appoint>
                                // and a nil element keeps its tag without the attribute.
                                xml = xml.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "").Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "").Replace(" xsi:nil=\"true\"", "").Trim();                                
                            }
                        }

                    }
                    else if (dt.Rows.Count > 1)
                    { //有多条申请单
                        // Each row is mapped with the same column-to-property rules as the
                        // single-row branch, so a change to one mapping must be repeated here.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            Appoint appItems = new Appoint();

                            appItems.AppointId = dt.Rows[i]["APPOINT_ID"].ToString();
                            appItems.PerformedBy = dt.Rows[i]["PERFORMED_BY"].ToString();
                            appItems.ExamClass = dt.Rows[i]["EXAM_CLASS"].ToString();
                            appItems.ExamItem = dt.Rows[i]["EXAM_ITEM"].ToString();

                            appItems.PatientId = dt.Rows[i]["PATIENT_ID"].ToString();
                            appItems.Name = dt.Rows[i]["PATIENT_NAME"].ToString();
                            appItems.Sex = dt.Rows[i]["SEX"].ToString();
                            if (!string.IsNullOrEmpty(dt.Rows[i]["DATE_OF_BIRTH"].ToString()))
                            {
                                appItems.Birth = Convert.ToDateTime(dt.Rows[i]["DATE_OF_BIRTH"].ToString());
                            }
                            appItems.Unit = dt.Rows[i]["UNIT"].ToString();
                            appItems.Race = dt.Rows[i]["RACE"].ToString();
                            appItems.MailingAddress = dt.Rows[i]["MAILING_ADDRESS"].ToString();
                            appItems.ZipCode = dt.Rows[i]["ZIP_CODE"].ToString();
                            appItems.PhoneNumber = dt.Rows[i]["PHONE_NUMBER"].ToString();
                            if (!string.IsNullOrEmpty(dt.Rows[i]["AGE"].ToString()))
                            {
                                appItems.Age = Convert.ToInt32(dt.Rows[i]["AGE"].ToString());
                            }
                            appItems.AgeUnit = dt.Rows[i]["AGE_UNIT"].ToString();
                            if (!string.IsNullOrEmpty(dt.Rows[i]["BODY_HEIGHT"].ToString()))
                            {
                                appItems.BodyHeight = Convert.ToInt32(Convert.ToDecimal(dt.Rows[i]["BODY_HEIGHT"].ToString()));
                            }
                            appItems.BodyHeightUnit = dt.Rows[i]["BODY_HEIGHT_UNIT"].ToString();
                            if (!string.IsNullOrEmpty(dt.Rows[i]["BODY_WEIGHT"].ToString()))
                            {
                                appItems.BodyWeight = Convert.ToInt32(Convert.ToDecimal(dt.Rows[i]["BODY_WEIGHT"].ToString()));
                            }
                            appItems.BodyWeightUnit = dt.Rows[i]["BODY_WEIGHT_UNIT"].ToString();
                            if (!string.IsNullOrEmpty(dt.Rows[i]["SYSTOLIC_PRESSURE"].ToString()))
                            {
                                appItems.SystolicPressure = Convert.ToInt32(dt.Rows[i]["SYSTOLIC_PRESSURE"].ToString());
                            }
                            if (!string.IsNullOrEmpty(dt.Rows[i]["DIASTOLIC_PRESSURE"].ToString()))
                            {
                                appItems.DiastolicPressure = Convert.ToInt32(dt.Rows[i]["DIASTOLIC_PRESSURE"].ToString());
                            }
                            appItems.PressureUnit = dt.Rows[i]["PRESSURE_UNIT"].ToString();
                            appItems.ExamReason = dt.Rows[i]["EXAM_REASON"].ToString();
                            appItems.DoctorAdvice = dt.Rows[i]["DOCTOR_ADVICE"].ToString();
                            appItems.ClinSymp = dt.Rows[i]["CLIN_SYMP"].ToString();
                            appItems.PhysSign = dt.Rows[i]["PHYS_SIGN"].ToString();
                            appItems.RelevantLabTest = dt.Rows[i]["RELEVANT_LAB_TEST"].ToString();
                            appItems.RelevantDiag = dt.Rows[i]["RELEVANT_DIAG"].ToString();
                            appItems.PatientSource = dt.Rows[i]["PATIENT_SOURCE"].ToString();
                            appItems.VisitId = dt.Rows[i]["VISIT_ID"].ToString();
                            appItems.WardNo = dt.Rows[i]["WARD_NO"].ToString();
                            appItems.SickbedNo = dt.Rows[i]["SICKBED_NO"].ToString();

                            if (!string.IsNullOrEmpty(dt.Rows[i]["REQ_DATE_TIME"].ToString()))
                            {
                                appItems.ReqDateTime = Convert.ToDateTime(dt.Rows[i]["REQ_DATE_TIME"].ToString());
                            }
                            appItems.ReqDeptName = dt.Rows[i]["REQ_DEPT_NAME"].ToString();
                            appItems.ReqDept = dt.Rows[i]["REQ_DEPT"].ToString();
                            appItems.ReqPhysician = dt.Rows[i]["REQ_PHYSICIAN"].ToString();
                            appItems.ReqMemo = dt.Rows[i]["REQ_MEMO"].ToString();
                            appItems.ResultStatus = dt.Rows[i]["RESULT_STATUS"].ToString();
                            appItems.Custom1 = dt.Rows[i]["CUSTOM_1"].ToString();
                            appItems.Custom2 = dt.Rows[i]["CUSTOM_2"].ToString();
                            appItems.MedicineHistory = dt.Rows[i]["MEDICINE_HISTORY"].ToString();
                            appItems.PatientStatement = dt.Rows[i]["PATIENT_STATEMENT"].ToString();
                            appItems.DiseaseHistory = dt.Rows[i]["DISEASE_HISTORY"].ToString();
                            appItems.Priority = dt.Rows[i]["PRIORITY"].ToString();
                            if (!string.IsNullOrEmpty(dt.Rows[i]["FEE"].ToString()))
                            {
                                appItems.Fee = Convert.ToDecimal(dt.Rows[i]["FEE"].ToString());
                            }
                            appItems.CurrencyUnit = dt.Rows[i]["CURRENCY_UNIT"].ToString();

                            alAppoint.Add(appItems);
                        }

                        if (alAppoint.Count > 1)
                        {
                            // The dialog gets the patient id and the full list; ShowDialog blocks
                            // until it closes, and Return_xml is taken as the chosen request, an
                            // empty value meaning nothing was picked.
                            ChargeTable charge = new ChargeTable();
                            charge.Id = id;
                            // Codes are replaced in place, so the Appoint objects hold names
                            // afterwards; a code with no dictionary row makes ConvertListForUI
                            // throw, which skips the dialog and returns "<Appoint/>" through the
                            // catch.
                            for (int i = 0; i < alAppoint.Count; i++)
                            {
                                //检查类型.传参到UI，转化为中文再返回参数，进行转换为id传给设备入库
                                alAppoint[i].ExamClass = ConvertListForUI("EXAM_CLASS_NAME", "EXAM_CLASS_CODE", alAppoint[i].ExamClass, "EXAM_CLASS_DICT");
                                //检查项目
                                alAppoint[i].ExamItem = ConvertListForUI("EXAM_ITEM_NAME", "EXAM_ITEM_CODE", alAppoint[i].ExamItem, "EXAM_ITEM_DICT");
                                //病人性别
                                alAppoint[i].Sex = ConvertListForUI("SEX_NAME", "SEX_FLAG", alAppoint[i].Sex, "SEX_DICT");
                                //病人来源
                                alAppoint[i].PatientSource = ConvertListForUI("PATIENT_SOURCE_NAME", "PATIENT_SOURCE_CODE", alAppoint[i].PatientSource, "PATIENT_SOURCE_DICT");
                                //申请科室
                                alAppoint[i].ReqDept = ConvertListForUI("DEPT_NAME", "DEPT_CODE", alAppoint[i].ReqDept, "REQ_DEPT_DICT");
                            }

                            charge.Arraylist = alAppoint;
                            charge.ShowDialog();

                            xml = charge.Return_xml;

                            if (!string.IsNullOrEmpty(xml))
                            {
                                // Same attribute stripping as the single-row branch, applied to
                                // whatever XML the dialog produced.
                                xml = xml.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "").Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "").Replace(" xsi:nil=\"true\"", "").Trim();
                            }
                            else
                            {
                                //没有选择
                                xml = "<Appoint/>".Trim();
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the query returned null or an empty table with zero rows;
                    // both return "<Appoint/>".
                    MessageBox.Show("没有获取到对应的检查申请单，请开申请单", "提示");
                    xml = "<Appoint/>".Trim();
                }
            }
            catch (Exception e)
            {
                // Any exception from the query, parsing, dictionary lookups, dialog or
                // serialization ends here: the user sees the message and the caller still receives
                // the empty element.
                MessageBox.Show("获取申请单异常：" + e.Message + "，请检查申请单内容", "提示");
                xml = "<Appoint/>".Trim();
            }

            return xml;
        }

        /// <summary>
        /// 利用公用的方法，定制数据库的字段
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private static string GetXml(string id)
        {
            string xml = string.Empty;
            string xml_ambulatory = string.Empty;
            string xml_hospitalized = string.Empty;
            try
            {
                // The service is queried twice with the same id, differing only in the second
                // argument ("0" kept as xml_ambulatory, "3" as xml_hospitalized); both calls run
                // before any check, and an exception in either skips the comparison.
                xml_ambulatory = his.GetFuJianShenQing(id, "0", "05", "007", "JC103004");
                xml_hospitalized = his.GetFuJianShenQing(id, "3", "05", "007", "JC103004");
                // Only this fixed failure text is recognised: both replies equal to it give "";
                // only the first equal to it gives the second reply; in every other case the first
                // reply wins, even when the second also returned data or the first carries some
                // other text.
                if (xml_ambulatory == "查询门诊（社保、医保）档案失败，请重新确认卡号！" && xml_hospitalized == "查询门诊（社保、医保）档案失败，请重新确认卡号！")
                {
                    xml = "";
                }
                else if (xml_ambulatory == "查询门诊（社保、医保）档案失败，请重新确认卡号！")
                {
                    xml = xml_hospitalized;
                }
                else
                {
                    xml = xml_ambulatory;
                }
            }
            catch (Exception e)
            {
                // A thrown service error is shown to the user and reduced to an empty string, the
                // same value as two failed lookups, so callers cannot tell them apart.
                MessageBox.Show(e.Message, "提示");
                xml = "";
            }

            return xml;
        }
        #endregion 

        #region 数据库操作
        private static DataTable GetDataTable(string id)
        {
            // The id is escaped by doubling single quotes before it is placed inside the literal;
            // a null id becomes an empty literal, giving patient_id=''.
            String sql = "select * from exam_appoints where patient_id='" + EscapeSql(id) + "' and result_status='0'";
            DataTable dt = DBHelper.GetDataSet(sql);
            // Closes the connection DBHelper exposes after each read; if GetDataSet throws, this
            // line is skipped and the exception reaches GetAppoint's catch.
            DBHelper.Connection.Close();
            return dt;
        }

        /// <summary>
        /// 将字典中的代码转换为界面显示的名称
        /// </summary>
        /// <param name="afterTrans"></param>
        /// <param name="toTrans"></param>
        /// <param name="condition"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string ConvertListForUI(string afterTrans, string toTrans, string condition, string tableName)
        {
            // For ("SEX_NAME", "SEX_FLAG", "1", "SEX_DICT") this builds select SEX_NAME from
            // SEX_DICT where SEX_FLAG='1'; only the condition value is escaped, so column and
            // table arguments must be fixed identifiers supplied by code.
            string strSql = "select " + afterTrans + " from " + tableName + " where " + toTrans + "='" + EscapeSql(condition) + "'";

            DataTable dtI = DBHelper.GetDataSet(strSql);

            // Takes the first column of the first row, reusing the afterTrans parameter to hold
            // it; with no matching row Rows[0] throws, and when several rows match, the first
            // returned is used.
            afterTrans = dtI.Rows[0][0].ToString();

            DBHelper.Connection.Close();

            return afterTrans;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, for example
        /// a'b becomes a''b; null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
        #endregion

        #region  自动刷卡
        /// <summary>
        /// 调取自动刷卡。
        /// </summary>
        /// <returns></returns>
        public static bool Execute(string examID)
        {
            // Returns true for every examID after showing a message; Ok.ToString() renders as
            // "True" in the text.
            bool Ok = true;
            MessageBox.Show("调取扣费成功！" + Ok.ToString(), "提示");
            return Ok;
        }
        #endregion

        #region 自动刷磁卡
        /// <summary>
        /// Non-null only while the swipe form is open; GotFocus opens a form only when this is
        /// null, which keeps a second one from opening while the first is showing.
        /// </summary>
        private static SwingCardForm scForm = null;

        /// <summary>
        /// 调用自动刷磁卡窗体。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void GotFocus(object sender, EventArgs e)
        {
            if (scForm == null)
            {
                scForm = new SwingCardForm();
                try
                {
                    // ShowDialog blocks until the form closes; the card text is copied whatever
                    // the result, so a cancelled dialog still writes the box's current text.
                    // sender must be a Control, otherwise the cast yields null and the assignment
                    // throws.
                    scForm.DialogResult = scForm.ShowDialog();
                    (sender as Control).Text = scForm.tbxCardNo.Text;
                }
                finally
                {
                    // Runs even when the dialog or the copy throws, so scForm returns to null and
                    // the next focus event can open the form again.
                    scForm.Close();
                    scForm = null;
                }
            }
        }
        #endregion

        #region HIS是否已经收费
        /// <summary>
        /// HIS是否已经收费
        /// </summary>
        /// <returns></returns>
        public bool IsCharge(string examID)
        {
            // Starts false, so every exception path reports the exam as not charged.
            bool resultInfo = false;
            Common exe = new Common();
            Appoint appoint = new Appoint();

            StringBuilder sb = new StringBuilder();
            try
            {
                // Loads the stored request for the exam, then sends its AppointId and
                // PatientSource, with the current user's id and name, to the charge service.
                appoint = exe.GetMasterByExamId(examID);
                string userId = IXSANIXDataCenter.Default.User;
                string userName = AcUserManagement.GetInstance().GetUserName(userId);
                string resultCode = his.FuJianShouFei(appoint.AppointId,"JC103004", userId, userName, appoint.PatientSource, "0007");

                // The log holds the service reply, appoint id, user id, user name and patient
                // source, one per line, in that order.
                sb.AppendLine(resultCode);
                sb.AppendLine(appoint.AppointId);
                sb.AppendLine(userId);
                sb.AppendLine(userName);
                sb.AppendLine(appoint.PatientSource);
                // Order matters: a reply containing "true" sets the result, and the
                // already-charged text checked afterwards sets it back to false. Contains is
                // case-sensitive, so "True" does not count, and a null reply throws here and is
                // reported as false.
                if (resultCode.Contains("true"))
                {
                    resultInfo = true;
                }
                if (resultCode.Contains("包含了已经收费的辅助检查"))
                {
                    resultInfo = false;
                }
                // Overwrites the temp log with this call's lines; with the append after the try
                // block, the file ends up holding them twice on success.
                File.WriteAllText(Path.Combine(Path.GetTempPath(), "ischarg.txt"), sb.ToString());
            }
            catch (Exception)
            {
                // On failure the log holds whatever lines were added before the exception,
                // possibly none; an exception from this write itself is not caught.
                File.WriteAllText(Path.Combine(Path.GetTempPath(), "ischarg.txt"), sb.ToString());
                resultInfo = false;
            }
            // Runs on both paths, so after a failure the file also holds the partial lines twice.
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "ischarg.txt"), sb.ToString());
            
            return resultInfo;
        }


        #endregion
        
    }
}
