/*
 * Links HIS-side values to the local ECG database. It maps HIS names for sex, department, patient
 * source and exam item to local codes, allocates exam numbers, and reads or writes exam_master and
 * patient_info through DBHelper. Add is the insert path: it checks the appoint id, draws a number
 * from NewExamID, derives age from Custom1, and hands the model to AddMaster, which builds one
 * batch of INSERT statements. The daily counter in exam_id_serial is shared state: NewExamID
 * advances it, and Serialto1 steps it back when AddMaster finds a duplicate or affects no rows.
 * Many lookups swallow database errors and return empty text, false or 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Braletia.ECG.Extract
{
    /// <summary>
    /// 公用类
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 获取体检中心的卡号信息
        /// </summary>
        /// <returns></returns>
        public string GetSbCardNo()
        {
            // Gets a card number from the HIS web service. It returns the number, or an empty
            // string after a message box when the service does not confirm it.
            SwingCardForm sb = new SwingCardForm();
            string card = sb.tbxCardNo.Text.Trim(); //获取体检卡号
            string cardno = "";
            Braletia.ECG.Extract.LANLEDEXWeb.HisService his = new LANLEDEXWeb.HisService();
            // The trimmed card text is placed into the request by plain formatting, giving
            // <message><CardNo>…</CardNo></message> for HisService.GetCard.
            string sendxml = string.Format(@"<message><CardNo>{0}</CardNo></message>", card);
            string xml = his.GetCard(sendxml);
            //先解析卡号反馈消息
            System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Parse(xml);
            // The reply must contain /message/Status and /message/Msg. If either is missing,
            // XPathSelectElement returns null and reading Value throws, and this method has no
            // catch.
            string status = xdoc.XPathSelectElement("/message/Status").Value;
            string msg = xdoc.XPathSelectElement("/message/Msg").Value;
            // Only the exact status "T" counts as success, and then Msg carries the card number.
            // Any other status returns an empty string.
            if (status == "T")
            {
                cardno = msg;
            }
            else
            {
                cardno = "";
                MessageBox.Show("未能在系统中获取到卡号", "提示");
            }
            return cardno;
        }
        /// <summary>
        /// 根据预约编号检索
        /// </summary>
        /// <param name="appointid"></param>
        /// <returns></returns>
        public bool IsAppointId(string appointid)
        {
            // Returns true when any exam_master row has this appoint id, using the same query as
            // IsMasterByAppointId. A null id is searched as an empty string. Any database error is
            // swallowed, leaving the result false.
            string strsql = "select appoint_id from exam_master where appoint_id=@appoint_id";
            bool flag = false;
            DataTable dt = new DataTable();
            try
            {
                dt = DBHelper.GetDataTable(strsql, new SqlParameter[] { new SqlParameter("@appoint_id", appointid ?? string.Empty) });
                if (dt.Rows.Count > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception)
            {

            }
            return flag;
        }
        /// <summary>
        /// 根据视图结果记录表（exam_master）的exam_id得到sql语句的
        /// </summary>
        /// <param name="exam_id"></param>
        /// <returns></returns>
        public Appoint GetMasterByExamId(string exam_id)
        {
            // Loads one exam by id, joined to patient_info on patient_id, and copies columns of
            // the first row into a new Appoint. With no match the Appoint comes back empty. When a
            // column read throws, the catch keeps whatever was assigned before that point.
            DataTable dt = new DataTable();
            Appoint appoint = new Appoint();
            string strsql = @"select * from exam_master,patient_info where exam_master.patient_id=patient_info.patient_id and exam_id=@exam_id";
            try
            {
                dt = DBHelper.GetDataTable(strsql, new SqlParameter[] { new SqlParameter("@exam_id", exam_id ?? string.Empty) });
                if (dt.Rows.Count > 0)
                {
                    appoint.Sex = dt.Rows[0]["Sex"].ToString();
                    appoint.AppointId = dt.Rows[0]["APPOINT_ID"].ToString();
                    if (appoint.Age != null)
                    {
                        appoint.Age = Convert.ToInt32(dt.Rows[0]["AGE"].ToString());
                    }
                    appoint.Name = dt.Rows[0]["PATIENT_NAME"].ToString();
                    appoint.ExamId = dt.Rows[0]["EXAM_ID"].ToString();
                    // GetReportPathByExamId runs its own query without a catch. If it fails,
                    // control goes to this method's catch and every field after this line stays
                    // unset.
                    appoint.ReportPath = GetReportPathByExamId(appoint.ExamId);
                    appoint.PerformedBy = dt.Rows[0]["PERFORMED_BY"].ToString();
                    appoint.ExamClass = dt.Rows[0]["EXAM_CLASS"].ToString();
                    appoint.ExamItem = dt.Rows[0]["EXAM_ITEM"].ToString();
                    appoint.PatientId = dt.Rows[0]["PATIENT_ID"].ToString();
                    appoint.Unit = dt.Rows[0]["UNIT"].ToString();
                    appoint.MailingAddress = dt.Rows[0]["MAILING_ADDRESS"].ToString();
                    appoint.ZipCode = dt.Rows[0]["ZIP_CODE"].ToString();
                    appoint.PhoneNumber = dt.Rows[0]["PHONE_NUMBER"].ToString();
                    appoint.AgeUnit = dt.Rows[0]["AGE_UNIT"].ToString();
                    if (appoint.BodyHeight != null)
                    {
                        appoint.BodyHeight = Convert.ToInt32(dt.Rows[0]["BODY_HEIGHT"].ToString());
                    }
                    appoint.BodyHeightUnit = dt.Rows[0]["BODY_HEIGHT_UNIT"].ToString();
                    if (appoint.BodyWeight != null)
                    {
                        appoint.BodyWeight = Convert.ToInt32(dt.Rows[0]["BODY_WEIGHT"].ToString());
                    }
                    appoint.BodyWeightUnit = dt.Rows[0]["BODY_WEIGHT_UNIT"].ToString();
                    appoint.ExamReason = dt.Rows[0]["EXAM_REASON"].ToString();
                    appoint.PatientSource = dt.Rows[0]["PATIENT_SOURCE"].ToString();
                    appoint.VisitId = dt.Rows[0]["VISIT_ID"].ToString();
                    appoint.WardNo = dt.Rows[0]["WARD_NO"].ToString();
                    appoint.SickbedNo = dt.Rows[0]["SICKBED_NO"].ToString();
                    appoint.ReqDeptName = dt.Rows[0]["REQ_DEPT_NAME"].ToString();
                    appoint.ReqPhysician = dt.Rows[0]["REQ_PHYSICIAN"].ToString();
                    appoint.ReqMemo = dt.Rows[0]["REQ_MEMO"].ToString();
                    if (appoint.ExamDateTime != null)
                    {
                        appoint.ExamDateTime = Convert.ToDateTime(dt.Rows[0]["EXAM_DATE_TIME"].ToString());
                    }
                    appoint.Technician = dt.Rows[0]["TECHNICIAN"].ToString();
                    appoint.Custom1 = dt.Rows[0]["CUSTOM_1"].ToString();
                    appoint.Custom2 = dt.Rows[0]["CUSTOM_2"].ToString();
                    appoint.MedicineHistory = dt.Rows[0]["MEDICINE_HISTORY"].ToString();
                    appoint.PatientStatement = dt.Rows[0]["PATIENT_STATEMENT"].ToString();
                    appoint.DiseaseHistory = dt.Rows[0]["DISEASE_HISTORY"].ToString();
                    appoint.RegistUserId = dt.Rows[0]["REGIST_USER_ID"].ToString();
                    appoint.RegistDateTime = dt.Rows[0]["REGIST_DATE_TIME"].ToString();
                    appoint.PrintStatus = dt.Rows[0]["PRINT_STATUS"].ToString();
                    appoint.ReasonStatements = dt.Rows[0]["REASON_STATEMENTS"].ToString();
                    appoint.QueueSerialNumber = dt.Rows[0]["QUEUE_SERIAL_NUMBER"].ToString();
                    appoint.CallStatus = dt.Rows[0]["CALL_STATUS"].ToString();
                    appoint.ConsultationStatus = dt.Rows[0]["CONSULTATION_STATUS"].ToString();
                    appoint.UploadStatus = dt.Rows[0]["UPLOAD_STATUS"].ToString();
                    appoint.ExportStatus = dt.Rows[0]["EXPORT_STATUS"].ToString();
                    appoint.ChangeStatus = dt.Rows[0]["CHANGE_STATUS"].ToString();
                    appoint.FilechangeStatus = dt.Rows[0]["FILECHANGE_STATUS"].ToString();
                    appoint.DiagsyncSstatus = dt.Rows[0]["DIAGSYNC_STATUS"].ToString();
                    appoint.FiledeliveryStatus = dt.Rows[0]["FILEDELIVERY_STATUS"].ToString();
                    appoint.Reporter = dt.Rows[0]["REPORTER"].ToString();
                    appoint.FileGuid = dt.Rows[0]["FILE_GUID"].ToString();
                    appoint.RecordGuid = dt.Rows[0]["RECORD_GUID"].ToString();
                    appoint.Priority = dt.Rows[0]["PRIORITY"].ToString();
                    appoint.CurrencyUnit = dt.Rows[0]["CURRENCY_UNIT"].ToString();
                    appoint.ConsultationPurpose = dt.Rows[0]["CONSULTATION_PURPOSE"].ToString();
                    appoint.ReqConsultationPhysician = dt.Rows[0]["REQ_CONSULTATION_PHYSICIAN"].ToString();
                    appoint.PublicKey = dt.Rows[0]["PUBLIC_KEY"].ToString();
                    appoint.DigitalSignature = dt.Rows[0]["DIGITAL_SIGNATURE"].ToString();
                    appoint.MatchStyle = dt.Rows[0]["MATCH_STYLE"].ToString();
                    appoint.DiagResult = dt.Rows[0]["DIAG_RESULT"].ToString();
                }
            }
            catch (Exception)
            {

            }
            return appoint;
        }
        /// <summary>
        /// 根据检查号获取报告图片文件路径
        /// </summary>
        /// <param name="ExamId"></param>
        /// <returns></returns>
        private string GetReportPathByExamId(string ExamId)
        {
            // Takes PATH from the first EXAM_MASTER_ITEM_DATA row of type xml for the exam. The
            // filter on em.EXAM_ID means only rows with a matching EXAM_MASTER entry qualify.
            string xmlpath = string.Empty;//返回路径参数
            //路径保存的xml文件路径，并替换为jpg的路径
            string strsql = @"select emit.PATH 
                                from dbo.EXAM_MASTER_ITEM_DATA as emit 
                                left join dbo.EXAM_MASTER as em on em.EXAM_ID=emit.EXAM_ID
                                where  em.EXAM_ID=@ExamId and emit.DATA_TYPE='xml'";
            DataTable reader = DBHelper.GetDataTable(strsql, new SqlParameter[] { new SqlParameter("@ExamId", ExamId ?? string.Empty) });
            if (reader.Rows.Count > 0)
            {
                xmlpath = reader.Rows[0]["PATH"].ToString();
            }
            // Replace changes every ".xml" in the text, not only the extension: report.xml becomes
            // report.jpg. With no row the result stays empty.
            xmlpath = xmlpath.Replace(".xml", ".jpg");
            return xmlpath;
        }
        /// <summary>
        /// 通过用户编号获取名称
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public string GetUserName(string userid)
        {
            // Needs exactly one users row: zero or several matches return an empty string. There
            // is no catch, so a database error reaches the caller.
            string username = string.Empty;
            string strsql = @"select user_name from users where user_id=@user_id";
            DataTable reader = DBHelper.GetDataTable(strsql, new SqlParameter[] { new SqlParameter("@user_id", userid ?? string.Empty) });
            if (reader.Rows.Count == 1)
            {
                username = reader.Rows[0]["user_name"].ToString();
            }
            return username;
        }
        /// <summary>
        /// 数据模型转xml
        /// </summary>
        /// <param name="obj">数据模型实体</param>
        /// <returns>xml字符串</returns>
        public string ModleToXml(object obj)
        {
            XmlWriterSettings xsettings = new XmlWriterSettings()
            {
                Indent = true,
                CheckCharacters = false
            };

            // Serializes by the runtime type of obj, so a null obj throws before anything is
            // written.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            MemoryStream m = new MemoryStream();
            // The writer is disposed before m.ToArray, which flushes all buffered output into the
            // stream. Reading earlier could return truncated XML.
            using (XmlWriter writer = XmlWriter.Create(m))
            {
                serializer.Serialize(writer, obj);
            }
            // The bytes are decoded as UTF-8, the XmlWriter default encoding.
            return Encoding.UTF8.GetString(m.ToArray());
        }

        /// <summary>
        /// 将对象序列化为 XML 字符串
        /// </summary>
        /// <param name="type">序列化的类型</param>
        /// <param name="obj">序列化对象</param>
        /// <returns>返回序列化后的 XML 字符串</returns>
        public string Serializer(Type type, Object obj)
        {
            MemoryStream Stream = new MemoryStream();
            // Unlike ModleToXml, the caller supplies the type. If obj does not fit it, Serialize
            // throws InvalidOperationException, which the catch rethrows unchanged.
            XmlSerializer xmlserializer = new XmlSerializer(type);
            try
            {
                xmlserializer.Serialize(Stream, obj);
            }
            catch (InvalidOperationException)
            {

                throw;
            }

            // The rewind is needed because Serialize leaves the position at the end, and ReadToEnd
            // would then return an empty string.
            Stream.Position = 0;
            // StreamReader picks the encoding from any byte order mark and otherwise reads UTF-8.
            StreamReader sr = new StreamReader(Stream);
            string str = sr.ReadToEnd();

            // Disposing the reader also closes the underlying stream, so the second Dispose has
            // nothing left to release.
            sr.Dispose();
            Stream.Dispose();

            return str;
        }
        /// <summary>
        /// 按 Appoint 类型将对象转换为xml
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string ListToXml(object obj)
        {
            string xml = string.Empty;
            // Fixes the type to Appoint, so passing an object of any other type throws from
            // Serializer.
            xml = Serializer(typeof(Appoint), obj);
            return xml;
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Appoint model)
        {
            int flag = 0;
            // Returns 2 without drawing an exam number when the appoint id already exists.
            if (IsMasterByAppointId(model.AppointId))
            {
                flag = 2;
            }
            else
            {
                // The number is drawn before AddMaster because AddMaster gives it back through
                // Serialto1 when it finds a duplicate or the insert affects no rows.
                model.ExamId = NewExamID(); //计算检查编号
                // Custom1 carries the birth date as yyyyMMdd, and an unparsable value gives age 0.
                // Clearing Custom1 afterwards keeps the raw date out of CUSTOM_1.
                model.Age = TimeToAge(model.Custom1);//计算年龄;
                model.Custom1 = "";
                flag = AddMaster(model);
            }
            return flag;
        }
        /// <summary>
        /// 检查主表插入数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int AddMaster(Appoint model)
        {
            #region 创建变量
            //创建sql对象
            StringBuilder sqlcmd = new StringBuilder();
            //创建检查主表添加对象
            StringBuilder sqlcol = new StringBuilder();
            // Builds one text batch: an EXAM_MASTER insert from every set property, plus a
            // PATIENT_INFO insert when the patient is new. Both statements share a single
            // parameter list. Returns 1 on success, 2 when the appoint id already exists, and 0 on
            // a zero-row result or any exception.
            StringBuilder sqlvalue = new StringBuilder();
            //创建病人表添加对象
            StringBuilder sqlcolPatient = new StringBuilder();
            // The patient builders collect PATIENT_INFO columns. Columns that also go to
            // EXAM_MASTER reuse the same @name, so one SqlParameter serves both statements.
            StringBuilder sqlvaluePatient = new StringBuilder();
            //两个插入语句共用的参数
            List<SqlParameter> parameters = new List<SqlParameter>();
            DataTable dt, dtdevice, dtpatient;
            int iResults = 0;
            #endregion
            try
            {
                // Repeats Add's duplicate check, because AddMaster is public and can be called on
                // its own.
                dt = DBHelper.GetDataTable("select * from EXAM_MASTER where APPOINT_ID=@APPOINT_ID", new SqlParameter[] { new SqlParameter("@APPOINT_ID", model.AppointId ?? string.Empty) });
                if (dt.Rows.Count == 0)
                {
                    // Each property follows the same pattern: when set, its column goes into
                    // sqlcol and a matching @name into sqlvalue. This keeps the two lists aligned
                    // position by position.
                    if (model.AppointId != null)
                    {
                        sqlcol.Append("APPOINT_ID,");
                        sqlvalue.Append("@APPOINT_ID,");
                        parameters.Add(new SqlParameter("@APPOINT_ID", model.AppointId));
                    }
                    if (model.ExamId != null)
                    {
                        sqlcol.Append("EXAM_ID,");
                        sqlvalue.Append("@EXAM_ID,");
                        parameters.Add(new SqlParameter("@EXAM_ID", model.ExamId));
                    }
                    if (model.PerformedBy != null)
                    {
                        sqlcol.Append("PERFORMED_BY,");
                        sqlvalue.Append("@PERFORMED_BY,");
                        parameters.Add(new SqlParameter("@PERFORMED_BY", model.PerformedBy));
                    }
                    if (model.ExamClass != null)
                    {
                        sqlcol.Append("EXAM_CLASS,");
                        sqlvalue.Append("@EXAM_CLASS,");
                        parameters.Add(new SqlParameter("@EXAM_CLASS", model.ExamClass));
                    }
                    if (model.ExamItem != null)
                    {
                        sqlcol.Append("EXAM_ITEM,");
                        sqlvalue.Append("@EXAM_ITEM,");
                        parameters.Add(new SqlParameter("@EXAM_ITEM", model.ExamItem));
                    }
                    // Patient id, unit, address, zip code and phone go into both tables. Each
                    // parameter is created once, and the patient insert refers to it by name.
                    if (model.PatientId != null)
                    {
                        sqlcol.Append("PATIENT_ID,");
                        sqlvalue.Append("@PATIENT_ID,");
                        parameters.Add(new SqlParameter("@PATIENT_ID", model.PatientId));
                        sqlcolPatient.Append("PATIENT_ID,");
                        sqlvaluePatient.Append("@PATIENT_ID,");
                    }
                    if (model.Unit != null)
                    {
                        sqlcol.Append("UNIT,");
                        sqlvalue.Append("@UNIT,");
                        parameters.Add(new SqlParameter("@UNIT", model.Unit));
                        sqlcolPatient.Append("UNIT,");
                        sqlvaluePatient.Append("@UNIT,");
                    }
                    if (model.MailingAddress != null)
                    {
                        sqlcol.Append("MAILING_ADDRESS,");
                        sqlvalue.Append("@MAILING_ADDRESS,");
                        parameters.Add(new SqlParameter("@MAILING_ADDRESS", model.MailingAddress));
                        sqlcolPatient.Append("MAILING_ADDRESS,");
                        sqlvaluePatient.Append("@MAILING_ADDRESS,");
                    }
                    if (model.ZipCode != null)
                    {
                        sqlcol.Append("ZIP_CODE,");
                        sqlvalue.Append("@ZIP_CODE,");
                        parameters.Add(new SqlParameter("@ZIP_CODE", model.ZipCode));
                        sqlcolPatient.Append("ZIP_CODE,");
                        sqlvaluePatient.Append("@ZIP_CODE,");
                    }
                    if (model.PhoneNumber != null)
                    {
                        sqlcol.Append("PHONE_NUMBER,");
                        sqlvalue.Append("@PHONE_NUMBER,");
                        parameters.Add(new SqlParameter("@PHONE_NUMBER", model.PhoneNumber));
                        sqlcolPatient.Append("PHONE_NUMBER,");
                        sqlvaluePatient.Append("@PHONE_NUMBER,");
                    }
                    // Integer and decimal fields are written as literal text instead of
                    // parameters. With Age 35, "35," is appended, so the values list reads
                    // …,@EXAM_ID,@PATIENT_ID,35,… at that position.
                    if (model.Age != null)
                    {
                        sqlcol.Append("AGE,");
                        sqlvalue.Append(model.Age + ",");
                    }
                    if (model.AgeUnit != null)
                    {
                        sqlcol.Append("AGE_UNIT,");
                        sqlvalue.Append("@AGE_UNIT,");
                        parameters.Add(new SqlParameter("@AGE_UNIT", model.AgeUnit));
                    }
                    if (model.BodyHeight != null)
                    {
                        sqlcol.Append("BODY_HEIGHT,");
                        sqlvalue.Append(model.BodyHeight + ",");
                    }
                    if (model.BodyHeightUnit != null)
                    {
                        sqlcol.Append("BODY_HEIGHT_UNIT,");
                        sqlvalue.Append("@BODY_HEIGHT_UNIT,");
                        parameters.Add(new SqlParameter("@BODY_HEIGHT_UNIT", model.BodyHeightUnit));
                    }
                    if (model.BodyWeight != null)
                    {
                        sqlcol.Append("BODY_WEIGHT,");
                        sqlvalue.Append(model.BodyWeight + ",");
                    }
                    if (model.BodyWeightUnit != null)
                    {
                        sqlcol.Append("BODY_WEIGHT_UNIT,");
                        sqlvalue.Append("@BODY_WEIGHT_UNIT,");
                        parameters.Add(new SqlParameter("@BODY_WEIGHT_UNIT", model.BodyWeightUnit));
                    }
                    if (model.ExamReason != null)
                    {
                        sqlcol.Append("EXAM_REASON,");
                        sqlvalue.Append("@EXAM_REASON,");
                        parameters.Add(new SqlParameter("@EXAM_REASON", model.ExamReason));
                    }
                    if (model.PatientSource != null)
                    {
                        sqlcol.Append("PATIENT_SOURCE,");
                        sqlvalue.Append("@PATIENT_SOURCE,");
                        parameters.Add(new SqlParameter("@PATIENT_SOURCE", model.PatientSource));
                    }
                    if (model.VisitId != null)
                    {
                        sqlcol.Append("VISIT_ID,");
                        sqlvalue.Append("@VISIT_ID,");
                        parameters.Add(new SqlParameter("@VISIT_ID", model.VisitId));
                    }
                    if (model.WardNo != null)
                    {
                        sqlcol.Append("WARD_NO,");
                        sqlvalue.Append("@WARD_NO,");
                        parameters.Add(new SqlParameter("@WARD_NO", model.WardNo));
                    }
                    if (model.SickbedNo != null)
                    {
                        sqlcol.Append("SICKBED_NO,");
                        sqlvalue.Append("@SICKBED_NO,");
                        parameters.Add(new SqlParameter("@SICKBED_NO", model.SickbedNo));
                    }
                    if (model.ReqDeptName != null)
                    {
                        sqlcol.Append("REQ_DEPT_NAME,");
                        sqlvalue.Append("@REQ_DEPT_NAME,");
                        parameters.Add(new SqlParameter("@REQ_DEPT_NAME", model.ReqDeptName));
                    }
                    if (model.ReqPhysician != null)
                    {
                        sqlcol.Append("REQ_PHYSICIAN,");
                        sqlvalue.Append("@REQ_PHYSICIAN,");
                        parameters.Add(new SqlParameter("@REQ_PHYSICIAN", model.ReqPhysician));
                    }
                    if (model.ReqMemo != null)
                    {
                        sqlcol.Append("REQ_MEMO,");
                        sqlvalue.Append("@REQ_MEMO,");
                        parameters.Add(new SqlParameter("@REQ_MEMO", model.ReqMemo));
                    }
                    // The device id comes from the first ECG_DEVICES_DICT row whose DEPT_CODE
                    // equals PerformedBy, and DEVICE_ID is always included. With no such row,
                    // Rows[0] throws and the catch returns 0.
                    dtdevice = DBHelper.GetDataTable("select * from ECG_DEVICES_DICT where DEPT_CODE=@DEPT_CODE", new SqlParameter[] { new SqlParameter("@DEPT_CODE", model.PerformedBy ?? string.Empty) });
                    sqlcol.Append("DEVICE_ID,");
                    sqlvalue.Append("@DEVICE_ID,");
                    parameters.Add(new SqlParameter("@DEVICE_ID", dtdevice.Rows[0]["DEVICE_ID"].ToString()));
                    if (model.ExamDateTime != null)
                    {
                        sqlcol.Append("EXAM_DATE_TIME,");
                        sqlvalue.Append("@EXAM_DATE_TIME,");
                        parameters.Add(new SqlParameter("@EXAM_DATE_TIME", model.ExamDateTime));
                    }
                    if (model.Technician != null)
                    {
                        sqlcol.Append("TECHNICIAN,");
                        sqlvalue.Append("@TECHNICIAN,");
                        parameters.Add(new SqlParameter("@TECHNICIAN", model.Technician));
                    }
                    if (model.ResultStatus != null)
                    {
                        sqlcol.Append("RESULT_STATUS,");
                        sqlvalue.Append("@RESULT_STATUS,");
                        parameters.Add(new SqlParameter("@RESULT_STATUS", model.ResultStatus));
                    }
                    if (model.Custom1 != null)
                    {
                        sqlcol.Append("CUSTOM_1,");
                        sqlvalue.Append("@CUSTOM_1,");
                        parameters.Add(new SqlParameter("@CUSTOM_1", model.Custom1));
                    }
                    if (model.Custom2 != null)
                    {
                        sqlcol.Append("CUSTOM_2,");
                        sqlvalue.Append("@CUSTOM_2,");
                        parameters.Add(new SqlParameter("@CUSTOM_2", model.Custom2));
                    }
                    if (model.MedicineHistory != null)
                    {
                        sqlcol.Append("MEDICINE_HISTORY,");
                        sqlvalue.Append("@MEDICINE_HISTORY,");
                        parameters.Add(new SqlParameter("@MEDICINE_HISTORY", model.MedicineHistory));
                    }
                    if (model.PatientStatement != null)
                    {
                        sqlcol.Append("PATIENT_STATEMENT,");
                        sqlvalue.Append("@PATIENT_STATEMENT,");
                        parameters.Add(new SqlParameter("@PATIENT_STATEMENT", model.PatientStatement));
                    }
                    if (model.DiseaseHistory != null)
                    {
                        sqlcol.Append("DISEASE_HISTORY,");
                        sqlvalue.Append("@DISEASE_HISTORY,");
                        parameters.Add(new SqlParameter("@DISEASE_HISTORY", model.DiseaseHistory));
                    }
                    if (model.RegistUserId != null)
                    {
                        sqlcol.Append("REGIST_USER_ID,");
                        sqlvalue.Append("@REGIST_USER_ID,");
                        parameters.Add(new SqlParameter("@REGIST_USER_ID", model.RegistUserId));
                    }
                    if (model.RegistDateTime != null)
                    {
                        sqlcol.Append("REGIST_DATE_TIME,");
                        sqlvalue.Append("@REGIST_DATE_TIME,");
                        parameters.Add(new SqlParameter("@REGIST_DATE_TIME", model.RegistDateTime));
                    }
                    if (model.OrderDateTime != null)
                    {
                        sqlcol.Append("ORDER_DATE_TIME,");
                        sqlvalue.Append("@ORDER_DATE_TIME,");
                        parameters.Add(new SqlParameter("@ORDER_DATE_TIME", model.OrderDateTime));
                    }
                    if (model.PrintStatus != null)
                    {
                        sqlcol.Append("PRINT_STATUS,");
                        sqlvalue.Append("@PRINT_STATUS,");
                        parameters.Add(new SqlParameter("@PRINT_STATUS", model.PrintStatus));
                    }
                    if (model.ReasonStatements != null)
                    {
                        sqlcol.Append("REASON_STATEMENTS,");
                        sqlvalue.Append("@REASON_STATEMENTS,");
                        parameters.Add(new SqlParameter("@REASON_STATEMENTS", model.ReasonStatements));
                    }
                    if (model.QueueSerialNumber != null)
                    {
                        sqlcol.Append("QUEUE_SERIAL_NUMBER,");
                        sqlvalue.Append("@QUEUE_SERIAL_NUMBER,");
                        parameters.Add(new SqlParameter("@QUEUE_SERIAL_NUMBER", model.QueueSerialNumber));
                    }
                    if (model.CallStatus != null)
                    {
                        sqlcol.Append("CALL_STATUS,");
                        sqlvalue.Append("@CALL_STATUS,");
                        parameters.Add(new SqlParameter("@CALL_STATUS", model.CallStatus));
                    }
                    if (model.ConsultationStatus != null)
                    {
                        sqlcol.Append("CONSULTATION_STATUS,");
                        sqlvalue.Append("@CONSULTATION_STATUS,");
                        parameters.Add(new SqlParameter("@CONSULTATION_STATUS", model.ConsultationStatus));
                    }
                    if (model.UploadStatus != null)
                    {
                        sqlcol.Append("UPLOAD_STATUS,");
                        sqlvalue.Append("@UPLOAD_STATUS,");
                        parameters.Add(new SqlParameter("@UPLOAD_STATUS", model.UploadStatus));
                    }
                    if (model.ExportStatus != null)
                    {
                        sqlcol.Append("EXPORT_STATUS,");
                        sqlvalue.Append("@EXPORT_STATUS,");
                        parameters.Add(new SqlParameter("@EXPORT_STATUS", model.ExportStatus));
                    }
                    if (model.ChangeStatus != null)
                    {
                        sqlcol.Append("CHANGE_STATUS,");
                        sqlvalue.Append("@CHANGE_STATUS,");
                        parameters.Add(new SqlParameter("@CHANGE_STATUS", model.ChangeStatus));
                    }
                    if (model.FilechangeStatus != null)
                    {
                        sqlcol.Append("FILECHANGE_STATUS,");
                        sqlvalue.Append("@FILECHANGE_STATUS,");
                        parameters.Add(new SqlParameter("@FILECHANGE_STATUS", model.FilechangeStatus));
                    }
                    if (model.DiagsyncSstatus != null)
                    {
                        sqlcol.Append("DIAGSYNC_STATUS,");
                        sqlvalue.Append("@DIAGSYNC_STATUS,");
                        parameters.Add(new SqlParameter("@DIAGSYNC_STATUS", model.DiagsyncSstatus));
                    }
                    if (model.FiledeliveryStatus != null)
                    {
                        sqlcol.Append("FILEDELIVERY_STATUS,");
                        sqlvalue.Append("@FILEDELIVERY_STATUS,");
                        parameters.Add(new SqlParameter("@FILEDELIVERY_STATUS", model.FiledeliveryStatus));
                    }
                    if (model.HeartRate != null)
                    {
                        sqlcol.Append("HEART_RATE,");
                        sqlvalue.Append(model.HeartRate + ",");
                    }
                    if (model.PDuration != null)
                    {
                        sqlcol.Append("P_DURATION,");
                        sqlvalue.Append(model.PDuration + ",");
                    }
                    if (model.PrInterval != null)
                    {
                        sqlcol.Append("PR_INTERVAL,");
                        sqlvalue.Append(model.PrInterval + ",");
                    }
                    if (model.QrsDuration != null)
                    {
                        sqlcol.Append("QRS_DURATION,");
                        sqlvalue.Append(model.QrsDuration + ",");
                    }
                    if (model.QtInterval != null)
                    {
                        sqlcol.Append("QT_INTERVAL,");
                        sqlvalue.Append(model.QtInterval + ",");
                    }
                    if (model.QtcInterval != null)
                    {
                        sqlcol.Append("QTc_INTERVAL,");
                        sqlvalue.Append(model.QtcInterval + ",");
                    }
                    if (model.PAxis != null)
                    {
                        sqlcol.Append("P_AXIS,");
                        sqlvalue.Append(model.PAxis + ",");
                    }
                    if (model.QrsAxis != null)
                    {
                        sqlcol.Append("QRS_AXIS,");
                        sqlvalue.Append(model.QrsAxis + ",");
                    }
                    if (model.TAxis != null)
                    {
                        sqlcol.Append("T_AXIS,");
                        sqlvalue.Append(model.TAxis + ",");
                    }
                    if (model.Sv1 != null)
                    {
                        sqlcol.Append("SV1,");
                        sqlvalue.Append(model.Sv1 + ",");
                    }
                    if (model.Sv2 != null)
                    {
                        sqlcol.Append("SV2,");
                        sqlvalue.Append(model.Sv2 + ",");
                    }
                    if (model.Rv5 != null)
                    {
                        sqlcol.Append("RV5,");
                        sqlvalue.Append(model.Rv5 + ",");
                    }
                    if (model.Rv6 != null)
                    {
                        sqlcol.Append("RV6,");
                        sqlvalue.Append(model.Rv6 + ",");
                    }
                    if (model.FileGuid != null)
                    {
                        sqlcol.Append("FILE_GUID,");
                        sqlvalue.Append("@FILE_GUID,");
                        parameters.Add(new SqlParameter("@FILE_GUID", model.FileGuid));
                    }
                    if (model.RecordGuid != null)
                    {
                        sqlcol.Append("RECORD_GUID,");
                        sqlvalue.Append("@RECORD_GUID,");
                        parameters.Add(new SqlParameter("@RECORD_GUID", model.RecordGuid));
                    }
                    if (model.Priority != null)
                    {
                        sqlcol.Append("PRIORITY,");
                        sqlvalue.Append("@PRIORITY,");
                        parameters.Add(new SqlParameter("@PRIORITY", model.Priority));
                    }
                    if (model.Fee != null)
                    {
                        sqlcol.Append("FEE,");
                        sqlvalue.Append(model.Fee + ",");
                    }
                    if (model.CurrencyUnit != null)
                    {
                        sqlcol.Append("CURRENCY_UNIT,");
                        sqlvalue.Append("@CURRENCY_UNIT,");
                        parameters.Add(new SqlParameter("@CURRENCY_UNIT", model.CurrencyUnit));
                    }
                    if (model.ConsultationPurpose != null)
                    {
                        sqlcol.Append("CONSULTATION_PURPOSE,");
                        sqlvalue.Append("@CONSULTATION_PURPOSE,");
                        parameters.Add(new SqlParameter("@CONSULTATION_PURPOSE", model.ConsultationPurpose));
                    }
                    if (model.ReqConsultationPhysician != null)
                    {
                        sqlcol.Append("REQ_CONSULTATION_PHYSICIAN,");
                        sqlvalue.Append("@REQ_CONSULTATION_PHYSICIAN,");
                        parameters.Add(new SqlParameter("@REQ_CONSULTATION_PHYSICIAN", model.ReqConsultationPhysician));
                    }
                    if (model.ReqConsultationDateTime != null)
                    {
                        sqlcol.Append("REQ_CONSULTATION_DATE_TIME,");
                        sqlvalue.Append("@REQ_CONSULTATION_DATE_TIME,");
                        parameters.Add(new SqlParameter("@REQ_CONSULTATION_DATE_TIME", model.ReqConsultationDateTime));
                    }
                    if (model.PublicKey != null)
                    {
                        sqlcol.Append("PUBLIC_KEY,");
                        sqlvalue.Append("@PUBLIC_KEY,");
                        parameters.Add(new SqlParameter("@PUBLIC_KEY", model.PublicKey));
                    }
                    if (model.DigitalSignature != null)
                    {
                        sqlcol.Append("DIGITAL_SIGNATURE,");
                        sqlvalue.Append("@DIGITAL_SIGNATURE,");
                        parameters.Add(new SqlParameter("@DIGITAL_SIGNATURE", model.DigitalSignature));
                    }
                    if (model.MatchStyle != null)
                    {
                        sqlcol.Append("MATCH_STYLE,");
                        sqlvalue.Append("@MATCH_STYLE,");
                        parameters.Add(new SqlParameter("@MATCH_STYLE", model.MatchStyle));
                    }
                    if (model.MatchUploadDatetime != null)
                    {
                        sqlcol.Append("MATCH_UPLOAD_DATETIME,");
                        sqlvalue.Append("@MATCH_UPLOAD_DATETIME,");
                        parameters.Add(new SqlParameter("@MATCH_UPLOAD_DATETIME", model.MatchUploadDatetime));
                    }
                    // Name and Sex go only to PATIENT_INFO. Their parameters are still added when
                    // the patient exists and the patient insert is skipped.
                    if (model.Name != null)
                    {
                        sqlcolPatient.Append("PATIENT_NAME,");
                        sqlvaluePatient.Append("@PATIENT_NAME,");
                        parameters.Add(new SqlParameter("@PATIENT_NAME", model.Name));
                    }
                    if (model.Sex != null)
                    {
                        sqlcolPatient.Append("SEX,");
                        sqlvaluePatient.Append("@SEX,");
                        parameters.Add(new SqlParameter("@SEX", model.Sex));
                    }
                    //使用原始的sql语句
                    sqlcmd.Append("insert into EXAM_MASTER(");
                    // TrimEnd removes the trailing comma. If only AppointId, ExamId, PatientId and
                    // Age 35 are set, the batch starts with: insert into
                    // EXAM_MASTER(APPOINT_ID,EXAM_ID,PATIENT_ID,AGE,DEVICE_ID) values
                    // (@APPOINT_ID,@EXAM_ID,@PATIENT_ID,35,@DEVICE_ID);
                    sqlcmd.Append(sqlcol.ToString().TrimEnd(','));
                    sqlcmd.Append(")");
                    sqlcmd.Append(" values (");
                    sqlcmd.Append(sqlvalue.ToString().TrimEnd(','));
                    sqlcmd.Append(");");
                    dtpatient = DBHelper.GetDataTable("select * from PATIENT_INFO where PATIENT_ID=@PATIENT_ID", new SqlParameter[] { new SqlParameter("@PATIENT_ID", model.PatientId ?? string.Empty) });
                    // An existing patient row is left untouched. A new one gets ITEM_STATUS 0
                    // ahead of the collected columns.
                    if (dtpatient.Rows.Count == 0)
                    {
                        sqlcmd.Append("insert into PATIENT_INFO(ITEM_STATUS,");
                        sqlcmd.Append(sqlcolPatient.ToString().TrimEnd(','));
                        sqlcmd.Append(")");
                        sqlcmd.Append(" values (0,");
                        sqlcmd.Append(sqlvaluePatient.ToString().TrimEnd(','));
                        sqlcmd.Append(");");
                    }
                    else
                    {
                        sqlcolPatient.Remove(0, sqlcolPatient.Length);
                        sqlvaluePatient.Remove(0, sqlvaluePatient.Length);
                    }
                    #region 插入数据库的数据
                    // Both inserts are sent as one command, and any positive affected-row count is
                    // taken as success.
                    iResults = DBHelper.ExecuteCommandTran(sqlcmd.ToString(), parameters.ToArray());
                    if (iResults > 0)
                    {
                        return 1; //插入成功
                    }
                    else
                    {
                        // Steps the daily counter back so the number NewExamID handed out is
                        // issued again next time.
                        Serialto1(); //将流水号减去1
                        return 0; //插入失败
                    }
                    #endregion
                }
                else
                {
                    // A duplicate found here also steps the counter back.
                    Serialto1();
                    return 2; //数据已经存在
                }
            }
            catch (Exception)
            {
                return 0; //发生异常插入失败
            }
        }
        /// <summary>
        /// 时间转年龄
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public int TimeToAge(string time)
        {
            // Parses exactly yyyyMMdd and divides the elapsed days by 365 with integer division,
            // so 3652 days gives 10. A null, empty or malformed value throws inside the try and
            // yields 0.
            int age = 0;
            try
            {
                DateTime birth = DateTime.ParseExact(time, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                DateTime dtNow = System.DateTime.Now;
                DateTime dt = Convert.ToDateTime(birth);
                age = (dtNow - dt).Days / 365;
            }
            catch (Exception)
            {

            }
            return age;

        }
        /// <summary>
        /// 根据his中的性别判断是否符合系统中的编码
        /// </summary>
        /// <param name="sex"></param>
        /// <returns></returns>
        public string IsSex(string sex)
        {
            string sexresult;
            // The two HIS values map to M and F. Anything else, including null, becomes O.
            if (sex == "男")
            {
                sexresult = "M";
            }
            else if (sex == "女")
            {
                sexresult = "F";
            }
            else
            {
                sexresult = "O";
            }
            return sexresult;
        }
        /// <summary>
        /// 根据his名称匹配本系统数据
        /// </summary>
        /// <param name="his_name"></param>
        /// <returns></returns>
        public string GetPerformedBy(string his_name)
        {
            // The names tested are all different, so at most one test matches even without else
            // branches. The codes run from 1 to 15 in the order tested, and an unknown or null
            // name returns an empty string.
            string str = string.Empty;
            //方法存在的问题：不能提示his那边操作人员添加了内容但本系统表中没有的检查部门，不便于维护
            if (his_name == "功能科")
            {
                str = "1";
            }
            if (his_name == "六病区")
            {
                str = "2";
            }
            if (his_name == "七病区")
            {
                str = "3";
            }
            if (his_name == "八病区")
            {
                str = "4";
            }
            if (his_name == "九病区")
            {
                str = "5";
            }
            if (his_name == "十病区")
            {
                str = "6";
            }
            if (his_name == "十一病区")
            {
                str = "7";
            }
            if (his_name == "十二病区")
            {
                str = "8";
            }
            if (his_name == "五病区")
            {
                str = "9";
            }
            if (his_name == "一病区")
            {
                str = "10";
            }
            if (his_name == "三病区")
            {
                str = "11";
            }
            if (his_name == "四病区")
            {
                str = "12";
            }
            if (his_name == "体检中心")
            {
                str = "13";
            }
            if (his_name == "功能检查科")
            {
                str = "14";
            }
            if (his_name == "二病区")
            {
                str = "15";
            }
            return str;
        }

        /// <summary>
        /// 根据关键科室编号
        /// </summary>
        /// <returns></returns>
        public string GetPerformedBy()
        {
            // Defaults to 1 when the config file has no keshiid entry or cannot be read. A read
            // error is also shown to the user.
            string dept_code = "1";
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                //接收配置文件
                xmlDoc.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Braletia.ECG.Extract.dll.config"));
                //拿去配置文件中所有的元素
                XmlNodeList nodelist = xmlDoc.SelectNodes("/configuration/appSettings/add");
                // The loop has no break, so when keshiid appears more than once the last entry
                // wins. An add element without a key attribute throws here, which goes to the
                // catch and keeps any value found before it.
                foreach (XmlNode node in nodelist)
                {
                    if (node.Attributes["key"].Value.Equals("keshiid"))
                    {
                        dept_code = node.Attributes["value"].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "配置科室错误提示");
            }
            return dept_code;
        }

        /// <summary>
        /// 根据预约id查询系统中的id
        /// </summary>
        /// <param name="appointid"></param>
        /// <returns></returns>
        public bool IsMasterByAppointId(string appointid)
        {
            // Add uses this to choose between returning 2 and inserting. Errors are swallowed and
            // read as false, so Add goes on to AddMaster, which runs the duplicate check again.
            DataTable dt = new DataTable();
            bool flag = false;
            try
            {
                dt = DBHelper.GetDataTable("select appoint_id from exam_master where appoint_id=@appoint_id;", new SqlParameter[] { new SqlParameter("@appoint_id", appointid ?? string.Empty) });
                if (dt.Rows.Count > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception)
            {

            }
            return flag;
        }
        /// <summary>
        /// 根据检查项目返回相应的检查项目类别
        /// </summary>
        /// <returns></returns>
        public string GetExamClass(string str_his)
        {
            // Takes the class code from the first exam_class_item_dict row for the item code. No
            // row, or an error, gives an empty string.
            string str = string.Empty;
            string strsql = @"select exam_class_code from exam_class_item_dict where exam_item_code=@exam_item_code";
            try
            {
                DataTable dt = DBHelper.GetDataTable(strsql, new SqlParameter[] { new SqlParameter("@exam_item_code", str_his ?? string.Empty) });
                if (dt.Rows.Count > 0)
                {
                    str = dt.Rows[0]["exam_class_code"].ToString();
                }
                return str;
            }
            catch (Exception)
            {
                return str;
            }
        }
        /// <summary>
        /// 系统中申请科室表对应的编码
        /// </summary>
        /// <param name="str_his"></param>
        /// <returns></returns>
        public string GetReqDeptCode(string str_his)
        {
            // An unknown department name gives an empty string. A database error gives the fixed
            // fallback code instead.
            string str = string.Empty;
            string strsql = @"select dept_code from req_dept_dict where dept_name=@dept_name";
            try
            {
                DataTable dt = DBHelper.GetDataTable(strsql, new SqlParameter[] { new SqlParameter("@dept_name", str_his ?? string.Empty) });
                if (dt.Rows.Count > 0)
                {
                    str = dt.Rows[0]["dept_code"].ToString();
                }
            }
            catch (Exception)
            {
                str = "5010"; //检查科室
            }
            return str;
        }
        /// <summary>
        /// 根据his检查项目名称返回检查项目编码
        /// </summary>
        /// <returns></returns>
        public string GetExamItem(string str_his)
        {
            // Five HIS item names collapse onto two local item names, one for twelve leads and one
            // for eighteen leads. Any other input leaves str_name empty before the lookup.
            string str = string.Empty;
            string str_name = string.Empty; //存储转化的项目名称
            try
            {
                if (str_his == "门诊心电图（十二导联）")
                {
                    str_name = "常规心电(十二导)";
                }
                if (str_his == "床边心电图")
                {
                    str_name = "常规心电(十二导)";
                }
                if (str_his == "门诊心电图（十八导联）")
                {
                    str_name = "常规心电(十八导)";
                }
                if (str_his == "床边心电图（十八导联）")
                {
                    str_name = "常规心电(十八导)"; 
                }
                if (str_his == "常规心电图")
                {
                    str_name = "常规心电(十二导)";
                }
                // Unlike the other lookups, this one embeds the name in the SQL text. Only the two
                // fixed local names or an empty string can reach it.
                string strsql = string.Format(@"select exam_item_code from exam_item_dict where exam_item_name='{0}'", str_name);
                DataTable dt = DBHelper.GetDataSet(strsql);
                if (dt.Rows.Count > 0)
                {
                    str = dt.Rows[0]["exam_item_code"].ToString();
                }
                return str;
            }
            catch (Exception)
            {
                return str;
            }
        }
        /// <summary>
        /// 存在来源转化
        /// </summary>
        /// <param name="str_his"></param>
        /// <returns></returns>
        public string GetPatientSource(string str_his)
        {
            // The three HIS source names map to 2, 1 and 3 in the order tested. Anything else,
            // including null, returns an empty string.
            string str = string.Empty;
            if (str_his == "门诊")
            {
                str = "2";
            }
            if (str_his == "住院")
            {
                str = "1";
            }
            if (str_his == "体检")
            {
                str = "3";
            }
            return str;
        }
        /// <summary>
        /// 获取本地检查编号
        /// </summary>
        /// <returns></returns>
        public string NewExamID()
        {
            // An exam number is the date as yyyyMMdd followed by a five-digit daily counter from
            // exam_id_serial. Only the row with the highest serial_no is read or changed. Returns
            // null on any error or when the insert or update affects no rows.
            string queue = null;
            int count = 0;
            string strsql = "select count(*) from exam_id_serial";
            try
            {
                DataTable dt = new DataTable();
                dt = DBHelper.GetDataTable(strsql);
                // The row count only decides between seeding the table and continuing from the
                // newest row.
                count = Convert.ToInt32(dt.Rows[0][0].ToString());
                if (count > 0)
                {
                    string strsql1 = "select date,queue_serial_number,serial_no from exam_id_serial where serial_no =(select max(serial_no) from exam_id_serial)";
                    DataTable reader = new DataTable();
                    reader = DBHelper.GetDataTable(strsql1);
                    // The newest row's date decides whether the counter continues or restarts. Its
                    // time of day does not count, because the comparison below uses .Date.
                    DateTime searchdate = Convert.ToDateTime(reader.Rows[0]["date"]);
                    int flag = Convert.ToInt32(reader.Rows[0]["queue_serial_number"].ToString());
                    int serial = Convert.ToInt32(reader.Rows[0]["serial_no"].ToString());
                    // When the newest row is from an earlier day, a new row for today starts at
                    // counter 1, so the first number of each day ends in 00001.
                    if (searchdate.Date < DateTime.Now.Date)
                    {
                        DateTime dtnow = System.DateTime.Now;
                        DateTime islistdate = Convert.ToDateTime(dtnow.ToString("yyyy-MM-dd"));
                        string queue_number = "1";
                        // The date and counter are concatenated into the statement text rather
                        // than passed as parameters.
                        if (DBHelper.ExecuteCommand("insert into exam_id_serial(date,queue_serial_number) values('" + islistdate + "'," + queue_number + ")") > 0)
                        {
                            DateTime dttime = System.DateTime.Now;
                            queue = dttime.Date.ToString("yyyyMMdd") + "00001";
                        }
                    }
                    else
                    {
                        // On the same day the counter is incremented and stored back. A stored 7
                        // becomes 8, and the id is the row's date followed by 00008. D5 pads to
                        // five digits but does not cut, so 100000 would give six.
                        flag += 1;
                        if (DBHelper.ExecuteCommand("update exam_id_serial set queue_serial_number=" +flag + " where serial_no=" + serial) > 0)
                        {
                            queue = searchdate.Date.ToString("yyyyMMdd") + string.Format("{0:D5}", flag);
                        }
                    }
                }
                else
                {
                    // An empty table is seeded the same way as a new day, with counter 1.
                    DateTime dtnow = DateTime.Now;
                    DateTime islistdate = Convert.ToDateTime(dtnow.Date.ToString("yyyy-MM-dd"));
                    string queue_number = "1";
                    if (DBHelper.ExecuteCommand("insert into exam_id_serial(date,queue_serial_number) values('" + islistdate + "'," + queue_number + ")") > 0)
                    {
                        DateTime dttime = DateTime.Now;
                        queue = dttime.Date.ToString("yyyyMMdd") + "00001";
                    }
                }
            }
            catch
            {
                return queue = null;
            }
            return queue;
        }
        /// <summary>
        /// 流水号逆序
        /// </summary>
        public void Serialto1()
        {
            try
            {
                // Decrements the counter on the newest row, undoing one NewExamID step. Errors are
                // swallowed.
                DBHelper.ExecuteCommand("update exam_id_serial set queue_serial_number=queue_serial_number-1 where serial_no=(select max(serial_no) from exam_id_serial)");
            }
            catch (Exception)
            {

            }
        }
    }
}
