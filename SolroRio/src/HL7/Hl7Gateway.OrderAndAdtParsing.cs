/*
 * Converts HL7 v2.5 order and ADT messages, already parsed into NHapi model objects, into the
 * gateway's appointment and admission records, then hands each record to a host callback and
 * returns an acknowledgement outcome. Every parser follows the same path. MSH header fields are
 * copied with GetMessageHeaderData, and PID/PV1 patient data with ParsePatientInfor. Order
 * messages add ORC/OBR content, and some ADT messages add OBX or MRG content. The filled record
 * then goes to GetAppointInfor or GetPatientInfor. The result is Accept when the callback returns
 * true and Reject when it returns false, and it stays Error otherwise. Exceptions are caught,
 * reported through SendError when it is subscribed, and logged.
 */
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using System;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// ORM_O01消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        /// <returns></returns>
        public AcknownledgemenType ParseORM_O01(ORM_O01 message, string destInfor, ref string errorInfor)
        {
            // Starts as Error and changes only inside the callback branch, so a failed order
            // parse, a missing GetAppointInfor subscriber or a thrown exception all return Error.
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record is built for each call. The header and order parse fill it, and it is
            // then passed whole to the GetAppointInfor callback.
            SolroRio.ParameterDefine.AppointInfor pApntInfor = new SolroRio.ParameterDefine.AppointInfor();

            // These four segments stay null when the message lacks them, and are passed on as null
            // to ParseOrderManagementInfo.
            PID appntPID = null;
            PV1 appntPV1 = null;
            ORC apntORC = null;
            OBR apntOBR = null;

            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        // Copies the MSH fields into the record's message data, together with the
                        // destination text the caller supplied.
                        GetMessageHeaderData(pApntInfor.messageData, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PATIENT != null)
                    {
                        // PID is taken only from the PATIENT group. PV1 sits one level deeper in
                        // PATIENT_VISIT, so both levels are checked before it is read.
                        if (message.PATIENT.PID != null) appntPID = message.PATIENT.PID;
                        if (message.PATIENT.PATIENT_VISIT != null && message.PATIENT.PATIENT_VISIT.PV1 != null)
                            appntPV1 = message.PATIENT.PATIENT_VISIT.PV1;
                    }

                    //订单申请信息
                    if (message.ORDERRepetitionsUsed > 0)
                    {
                        // GetORDER() without an index returns the first ORDER repetition. Any
                        // further orders in the same message are not read.
                        apntORC = message.GetORDER().ORC;
                        // In the ORM^O01 structure, OBR is nested inside the ORDER_DETAIL group
                        // rather than sitting directly in ORDER.
                        if (message.GetORDER().ORDER_DETAIL != null)
                        {
                            // If ORDER_DETAIL is absent, OBR stays null while ORC is still passed
                            // on.
                            apntOBR = message.GetORDER().ORDER_DETAIL.OBR;
                        }
                    }

                    // A false result returns Error at once, before the callback, so the host never
                    // receives a partly built record. errorInfor keeps whatever text
                    // ParseOrderManagementInfo wrote into it.
                    if (!ParseOrderManagementInfo(appntPID, appntPV1, apntORC, apntOBR, ref pApntInfor, ref errorInfor))
                        return ackRes;
                }

                //获取预约申请信息回调处理
                if (this.GetAppointInfor != null)
                {
                    // The host callback decides the outcome. True gives Accept and false gives
                    // Reject.
                    if (GetAppointInfor(pApntInfor))
                    {
                        ackRes = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        ackRes = AcknownledgemenType.Reject;
                    }
                }
            }
            catch (Exception ex)
            {
                // Replaces any earlier errorInfor text with the exception description built for
                // this message type.
                errorInfor = GetParseExceptionInfo("ORM_O01");

                // Raised only when a handler is attached. The message type is ReceiveMessageFailed
                // and the method name is the source.
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseORM_O01", errorInfor);
                }

                // The full exception message and stack trace go only to the log. The caller sees
                // only the shorter errorInfor text.
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            // Error unless the callback ran without an exception.
            return ackRes;
        }

        /// <summary>
        /// OMG_O19消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destData"></param>
        /// <param name="errorInfor"></param>
        /// <returns></returns>
        public AcknownledgemenType ParseOmgO19(OMG_O19 message, string destData, ref string errorInfor)
        {
            // Follows the same outcome rules as ParseORM_O01: Error unless the GetAppointInfor
            // callback runs and returns.
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new appointment record is built for this message and later passed to the callback.
            SolroRio.ParameterDefine.AppointInfor pApntInfor = new SolroRio.ParameterDefine.AppointInfor();

            PID appntPID = null;
            PV1 appntPV1 = null;
            ORC apntORC = null;
            OBR apntOBR = null;

            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        // Copies the MSH fields and the caller's destination into the record's
                        // message data.
                        GetMessageHeaderData(pApntInfor.messageData, message.MSH, destData);
                    }

                    //患者信息
                    if (message.PATIENT != null)
                    {
                        // PV1 is reached through PATIENT_VISIT, so that group is checked for null
                        // before PV1 is read.
                        if (message.PATIENT.PID != null) appntPID = message.PATIENT.PID;
                        if (message.PATIENT.PATIENT_VISIT != null && message.PATIENT.PATIENT_VISIT.PV1 != null)
                            appntPV1 = message.PATIENT.PATIENT_VISIT.PV1;
                    }

                    //订单申请信息
                    if (message.ORDERRepetitionsUsed > 0)
                    {
                        // Reads only the first ORDER repetition.
                        apntORC = message.GetORDER().ORC;
                        // In the OMG^O19 structure, OBR is a direct child of the ORDER group, so
                        // no nested group is checked here as it is for ORM^O01.
                        apntOBR = message.GetORDER().OBR;
                    }

                    // A false result ends the call with Error before the host is consulted.
                    if (!ParseOrderManagementInfo(appntPID, appntPV1, apntORC, apntOBR, ref pApntInfor, ref errorInfor))
                        return ackRes;
                }

                //获取预约申请信息回调处理
                if (this.GetAppointInfor != null)
                {
                    // True from the host gives Accept and false gives Reject.
                    if (GetAppointInfor(pApntInfor))
                    {
                        ackRes = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        ackRes = AcknownledgemenType.Reject;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception description is built for the OMG_O19 type and replaces any earlier
                // errorInfor text.
                errorInfor = GetParseExceptionInfo("OMG_O19");

                if (SendError != null)
                {
                    // Reports the failure only when a SendError handler is attached.
                    SendError(ErrorType.ReceiveMessageFailed, "ParseOMG_O19", errorInfor);
                }

                // The exception detail and stack trace are kept in the log only.
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ORR_O02消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="errorInfor"></param>
        /// <returns></returns>
        public AcknownledgemenType ParseOrrO02(ORR_O02 message, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;

            return ackRes;
        }

        /// <summary>
        /// ORG_O20消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="errorInfor"></param>
        /// <returns></returns>
        public AcknownledgemenType ParseOrgO20(ORG_O20 message, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;

            return ackRes;
        }

        /// <summary>
        /// OML_O21消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        /// <returns></returns>
        public AcknownledgemenType ParseOmlO21(OML_O21 message, string destInfor, ref string errorInfor)
        {
            // These settings name, for each appointment field, where its value is taken from. A
            // name starting with ORC or OBR selects that segment, and an empty setting leaves the
            // field untouched.
            AppointSetting apntSetting = AppointSetting.Default;
            // Stays Error unless the GetAppointInfor callback runs. A failed patient parse also
            // returns this value early.
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // New record filled field by field from the configured ORC/OBR positions below, rather
            // than through ParseOrderManagementInfo.
            SolroRio.ParameterDefine.AppointInfor pApntInfor = new SolroRio.ParameterDefine.AppointInfor();

            PID appntPID = null;
            PV1 appntPV1 = null;
            ORC apntORC = null;
            OBR apntOBR = null;

            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        // Copies the MSH fields and the caller's destination into the record's
                        // message data.
                        GetMessageHeaderData(pApntInfor.messageData, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PATIENT != null)
                    {
                        // PV1 is nested in PATIENT_VISIT, so both levels are null-checked before
                        // PV1 is taken.
                        if (message.PATIENT.PID != null) appntPID = message.PATIENT.PID;
                        if (message.PATIENT.PATIENT_VISIT != null && message.PATIENT.PATIENT_VISIT.PV1 != null)
                            appntPV1 = message.PATIENT.PATIENT_VISIT.PV1;
                    }

                    //订单申请信息
                    if (message.ORDERRepetitionsUsed > 0)
                    {
                        // Only the first ORDER repetition is read.
                        apntORC = message.GetORDER().ORC;
                        // In OML^O21, OBR sits inside the OBSERVATION_REQUEST group. When that
                        // group is absent, OBR stays null and only ORC positions can produce
                        // values.
                        if (message.GetORDER().OBSERVATION_REQUEST != null)
                        {
                            apntOBR = message.GetORDER().OBSERVATION_REQUEST.OBR;
                        }

                        // Maps the ORC order control code to the record's order type. For example,
                        // an ORC carrying "CA" yields OrderType.Cancel.
                        switch (apntORC.OrderControl.Value)
                        {
                            case "NW":
                                pApntInfor.OrderType = OrderType.New;
                                break;

                            case "CA":
                                pApntInfor.OrderType = OrderType.Cancel;
                                break;

                            case "DC":
                                pApntInfor.OrderType = OrderType.DisContinue;
                                break;

                            // Four codes share one branch, so RP, RQ, RU and RO all become
                            // OrderType.Modify.
                            case "RP":
                            case "RQ":
                            case "RU":
                            case "RO":
                                pApntInfor.OrderType = OrderType.Modify;
                                break;

                            // Any other code leaves OrderType at the value the new record started
                            // with.
                            default:
                                break;
                        }
                    }

                    //患者信息
                    if (appntPID != null)
                    {
                        // The patient parse runs only when PID was found. Without PID the order
                        // fields are still mapped. A failed parse returns Error before any order
                        // field is read.
                        if (!ParsePatientInfor(pApntInfor.patientInfor, appntPID, appntPV1, ref errorInfor))
                            return ackRes;
                    }

                    //唯一性验证ID
                    if (apntSetting.AppointID_ORM.Length > 0)
                    {
                        // The `as string` cast turns any non-string content into null. The
                        // identifier is therefore null when the configured position yields no
                        // string.
                        pApntInfor.appointId = GetAppointContentForORM(apntORC, apntOBR, apntSetting.AppointID_ORM) as string;
                    }

                    // One scratch variable is reused for every field that needs a null or format
                    // check before it is assigned.
                    object appntObj;

                    //申请医生
                    if (apntSetting.AppointDoctor_ORM.Length > 0)
                    {
                        // The doctor is assigned only when content was found. The `as Person` cast
                        // then yields null if that content is not a Person.
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.AppointDoctor_ORM);
                        if (appntObj != null)
                            pApntInfor.AppointDoctor = appntObj as SolroRio.ParameterDefine.Person;
                    }

                    //申请科室
                    if (apntSetting.RequestDept_ORM.Length > 0)
                    {
                        // The department is cast with `as string`, so non-string content becomes
                        // null.
                        pApntInfor.RequestDept = GetAppointContentForORM(apntORC, apntOBR, apntSetting.RequestDept_ORM) as string;
                    }

                    //检查持续时间
                    if (apntSetting.ExamDuration_ORM.Length > 0)
                    {
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamDuration_ORM);
                        if (appntObj != null && IsNumberic(appntObj.ToString()))
                            pApntInfor.ExamDuration = Convert.ToDouble(appntObj);
                    }

                    //检查时间单元
                    if (apntSetting.ExamDurationUnit_ORM.Length > 0)
                    {
                        // The unit is taken as returned. Nothing here checks it against
                        // ExamDuration.
                        pApntInfor.ExamDurationUnit = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamDurationUnit_ORM) as string;
                    }

                    //检查医生
                    if (apntSetting.ExamDoctor_ORM.Length > 0)
                    {
                        // Same rule as the requesting doctor: assigned only when content was
                        // found, and cast with `as Person`.
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamDoctor_ORM);
                        if (appntObj != null)
                            pApntInfor.ExamDoctor = appntObj as SolroRio.ParameterDefine.Person;
                    }

                    //检查科室
                    if (apntSetting.ExamDept_ORM.Length > 0)
                    {
                        // Cast with `as string`. Content of any other type becomes null.
                        pApntInfor.ExamDept = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamDept_ORM) as string;
                    }

                    //检查类型
                    if (apntSetting.ExamType_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.ExamType = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamType_ORM) as string;
                    }

                    //检查项目
                    if (apntSetting.ExamItem_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.ExamItem = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamItem_ORM) as string;
                    }

                    //检查设备
                    if (apntSetting.ExamDevice_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.ExamDevice = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamDevice_ORM) as string;
                    }

                    //诊断医生
                    if (apntSetting.DiagnoseDoctor_ORM.Length > 0)
                    {
                        // Assigned only when content was found, and cast with `as Person`.
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.DiagnoseDoctor_ORM);
                        if (appntObj != null)
                            pApntInfor.DiagnoseDoctor = appntObj as SolroRio.ParameterDefine.Person;
                    }

                    //申请理由
                    if (apntSetting.AppointReason_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.AppointReason = GetAppointContentForORM(apntORC, apntOBR, apntSetting.AppointReason_ORM) as string;
                    }
                    
                    //检查时间
                    if (apntSetting.ExamTime_ORM.Length > 0)
                    {
                        // The value is converted only when IsDateTime accepts it. Otherwise
                        // ExamTime keeps its initial value rather than throwing.
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExamTime_ORM);
                        if (appntObj != null && IsDateTime(appntObj))
                            pApntInfor.ExamTime = Convert.ToDateTime(appntObj);
                    }

                    //生效日期
                    if (apntSetting.EffectiveDate_ORM.Length > 0)
                    {
                        // The effective date uses the same IsDateTime check as the exam time
                        // before Convert.ToDateTime.
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.EffectiveDate_ORM);
                        if (appntObj != null && IsDateTime(appntObj))
                            pApntInfor.EffectiveDate = Convert.ToDateTime(appntObj);
                    }

                    //失效日期
                    if (apntSetting.ExpirationDate_ORM.Length > 0)
                    {
                        // The expiration date uses the same IsDateTime check before conversion.
                        // Nothing here compares it with the effective date.
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.ExpirationDate_ORM);
                        if (appntObj != null && IsDateTime(appntObj))
                            pApntInfor.ExpirationDate = Convert.ToDateTime(appntObj);
                    }

                    //楼层
                    if (apntSetting.Floor_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.Floor = GetAppointContentForORM(apntORC, apntOBR, apntSetting.Floor_ORM) as string;
                    }

                    //房间号
                    if (apntSetting.RoomNo_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.RoomNo = GetAppointContentForORM(apntORC, apntOBR, apntSetting.RoomNo_ORM) as string;
                    }

                    //病床号
                    if (apntSetting.BedNo_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.BedNo = GetAppointContentForORM(apntORC, apntOBR, apntSetting.BedNo_ORM) as string;
                    }

                    //血压
                    if (apntSetting.BloodPressure_ORM.Length > 0)
                    {
                        // The value is kept as text. No numeric parsing is done.
                        pApntInfor.BloodPressure = GetAppointContentForORM(apntORC, apntOBR, apntSetting.BloodPressure_ORM) as string;
                    }

                    //禁忌症
                    if (apntSetting.Testament_ORM.Length > 0)
                    {
                        // A plain string copy from the configured segment position.
                        pApntInfor.Testament = GetAppointContentForORM(apntORC, apntOBR, apntSetting.Testament_ORM) as string;
                    }

                    //费用
                    if (apntSetting.Charge_ORM.Length > 0)
                    {
                        // The value is kept as text, unlike ExamDuration, which is converted to a
                        // double.
                        pApntInfor.Charge = GetAppointContentForORM(apntORC, apntOBR, apntSetting.Charge_ORM) as string;
                    }

                    //技师
                    if (apntSetting.Technician_ORM.Length > 0)
                    {
                        // Assigned only when content was found, and cast with `as Person`.
                        appntObj = GetAppointContentForORM(apntORC, apntOBR, apntSetting.Technician_ORM);
                        if (appntObj != null)
                            pApntInfor.Technician = appntObj as SolroRio.ParameterDefine.Person;
                    }

                    //自定义1
                    if (apntSetting.Define1_ORM.Length > 0)
                    {
                        // The two free fields are copied as strings from whatever positions the
                        // settings name.
                        pApntInfor.Define1 = GetAppointContentForORM(apntORC, apntOBR, apntSetting.Define1_ORM) as string;
                    }

                    //自定义2
                    if (apntSetting.Define2_ORM.Length > 0)
                    {
                        pApntInfor.Define2 = GetAppointContentForORM(apntORC, apntOBR, apntSetting.Define2_ORM) as string;
                    }

                    //备注
                    if (apntSetting.Comment_ORM.Length > 0)
                    {
                        // The last mapped field. After it the record goes to the host callback.
                        pApntInfor.Comment = GetAppointContentForORM(apntORC, apntOBR, apntSetting.Comment_ORM) as string;
                    }
                }
                
                //获取预约申请信息回调处理
                if (this.GetAppointInfor != null)
                {
                    // True from the host gives Accept and false gives Reject.
                    if (GetAppointInfor(pApntInfor))
                    {
                        ackRes = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        ackRes = AcknownledgemenType.Reject;
                    }
                }
            }
            catch (Exception ex)
            {
                // This parser uses a fixed text instead of GetParseExceptionInfo, so the reported
                // message has the same form for any exception.
                errorInfor = string.Format("Parse OML_O21 message syntax error");

                if (SendError != null)
                {
                    // The second argument here is the configured message control ID, whereas the
                    // other parsers pass their own method name.
                    SendError(ErrorType.ReceiveMessageFailed, config.His_MessageControlID, errorInfor);
                }

                // The exception message and stack trace go to the log only.
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// 获取订单中内容
        /// </summary>
        /// <param name="orc"></param>
        /// <param name="obr"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private object GetAppointContentForORM(ORC orc, OBR obr, string position)
        {
            // Null is returned when the position names neither segment.
            object objRes = null;
            // The prefix test ignores case after ToUpper, so "obr-4" and "OBR-4" both read from
            // the OBR segment. Callers check Length > 0 before calling, so position is never empty
            // here.
            if (position.ToUpper().StartsWith("ORC"))
            {
                // GetContentFromSegment extracts the addressed content. The segment passed may be
                // null when the message lacked it.
                objRes = GetContentFromSegment(orc, position);
            }
            else if (position.ToUpper().StartsWith("OBR"))
            {
                objRes = GetContentFromSegment(obr, position);
            }

            return objRes;
        }

        /// <summary>
        /// ADT_A01消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA01(ADT_A01 message, string destInfor, ref string errorInfor)
        {
            // Stays Error unless the patient parse succeeds and GetPatientInfor runs.
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new admission record is built for each call and later passed to the
            // GetPatientInfor callback.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            // Becomes true only through ParsePatientInfor. A message without PID therefore always
            // returns Error.
            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        // Header data, including the event type used later in error text, is
                        // copied into the record's message information.
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // PV1 is passed as the message holds it. Its outcome alone decides whether
                        // the host is called.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }

                    //OBX消息
                    if (message.OBXRepetitionsUsed > 0)
                    {
                        // Applies every OBX repetition, from index 0 to the count minus 1, to the
                        // same patient record. Their results are not checked, so OBX content never
                        // changes the acknowledgement.
                        for (int i = 0; i < message.OBXRepetitionsUsed; i++)
                        {
                            ParsePatientFromOBX(pAdmitInfor.patientInfor, message.GetOBX(i), ref errorInfor);
                        }
                    }
                }
                else
                {
                    // For a null message this text is returned with Error, and the callback is
                    // skipped because isParseSucceed stays false.
                    errorInfor = "message is null!";
                }

                // The host sees the record only after the PID parse reported success.
                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        // True from the host gives Accept and false gives Reject.
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Builds the error text from the event type read out of MSH, so one parser can
                // name the actual trigger. If the exception occurs before the header is read, the
                // record's initial event type is used instead.
                errorInfor = GetParseExceptionInfo(string.Format("ADT_{0}", pAdmitInfor.messageInfor.eventType));

                if (SendError != null)
                {
                    // The reported source name is built from the same event type.
                    SendError(ErrorType.ReceiveMessageFailed, string.Format("ParseADT_{0}", pAdmitInfor.messageInfor.eventType), errorInfor);
                }

                // The exception message and stack trace go to the log only.
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A08消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA08(ADT_A01 message, string destInfor, SolroRio.ParameterDefine.AdmitInfor admitInfor, ref string errorInfor)
        {
            // Unlike ParseAdtA01, this parser fills the record supplied by the caller, so the
            // caller sees the header and patient data after return whatever the outcome.
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        // Writes the header fields into the caller's record.
                        GetMessageHeaderData(admitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // Becomes true only when PID is present and ParsePatientInfor succeeds.
                        isParseSucceed = ParsePatientInfor(admitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }
                else
                {
                    // A null message leaves isParseSucceed false, so the result is Error with this
                    // text.
                    errorInfor = "message is null!";
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        // The caller's record, now updated in place, goes to the host.
                        if (GetPatientInfor(admitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A fixed type name is used in the error text, not the event read from MSH.
                errorInfor = GetParseExceptionInfo("ADT_A08");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A08", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A06消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA06(ADT_A06 message, string destInfor, SolroRio.ParameterDefine.AdmitInfor admitInfor, ref string errorInfor)
        {
            // The caller supplies the record, which this parser fills in place.
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    // Sets the destination directly before the header copy. GetMessageHeaderData
                    // also receives destInfor.
                    admitInfor.messageInfor.destination = destInfor;

                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(admitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // Only this PID parse can make the result Accept or Reject.
                        isParseSucceed = ParsePatientInfor(admitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }
                else
                {
                    // The null-message path returns Error with this text.
                    errorInfor = "message is null!";
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        // True from the host gives Accept and false gives Reject.
                        if (GetPatientInfor(admitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text names ADT_A06.
                errorInfor = GetParseExceptionInfo("ADT_A06");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A06", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A02消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA02(ADT_A02 message, string destInfor, SolroRio.ParameterDefine.AdmitInfor admitInfor, ref string errorInfor)
        {
            // The caller supplies the record, which this parser fills in place.
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    // The destination is set before the header copy, as in ParseAdtA06.
                    admitInfor.messageInfor.destination = destInfor;

                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(admitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // Without PID, isParseSucceed stays false and the result is Error.
                        isParseSucceed = ParsePatientInfor(admitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }

                // A null message skips every step and reaches here with isParseSucceed false,
                // leaving errorInfor unchanged.
                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        if (GetPatientInfor(admitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text names ADT_A02.
                errorInfor = GetParseExceptionInfo("ADT_A02");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A02", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A03消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA03(ADT_A03 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record is built here rather than taken from the caller.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    // The destination is set directly before the header copy, which also receives
                    // destInfor.
                    pAdmitInfor.messageInfor.destination = destInfor;

                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // Only a present, successfully parsed PID lets the callback run.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        // True from the host gives Accept and false gives Reject.
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorInfor = GetParseExceptionInfo("ADT_A03");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_03", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A05消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA05(ADT_A05 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record, filled only from MSH and PID/PV1.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // Without PID the result is Error. With PID, ParsePatientInfor decides.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        // True from the host gives Accept and false gives Reject.
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorInfor = GetParseExceptionInfo("ADT_A05");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A05", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A09消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA09(ADT_A09 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record, filled only from MSH and PID/PV1.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // The outcome depends only on the PID parse and the host callback.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorInfor = GetParseExceptionInfo("ADT_A11");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A11", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A12消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA12(ADT_A12 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record, filled only from MSH and PID/PV1.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // Without PID the result is Error. With PID, ParsePatientInfor decides.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorInfor = GetParseExceptionInfo("ADT_A12");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A12", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A21消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA21(ADT_A21 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record, filled only from MSH and PID/PV1.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // Without PID the result is Error. With PID, ParsePatientInfor decides.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorInfor = GetParseExceptionInfo("ADT_A21");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A21", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A30消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA30(ADT_A30 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record that carries both the patient data and the merge data, which fills
            // mrgPatInfor.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.PID != null)
                    {
                        // When PID is absent this never runs, and the MRG branch below alone
                        // decides the outcome.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                    }

                    // The merge parse runs only when the patient parse did not fail. When MRG is
                    // present, both outcomes decide whether the host is called.
                    if (message.MRG != null && (message.PID == null || isParseSucceed))
                    {
                        // The merge result overwrites the flag. For example, with no PID and a
                        // successful MRG parse, the host is called with only the merge data and
                        // the header filled.
                        isParseSucceed = ParseMergePatientInfor(pAdmitInfor.mrgPatInfor, message.MRG, ref errorInfor);
                    }
                }

                // With neither PID nor MRG present, the flag stays false and the result is Error.
                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text names ADT_A30.
                errorInfor = GetParseExceptionInfo("ADT_A30");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A30", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A38消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA38(ADT_A38 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                //MSH消息
                if (message.MSH != null)
                {
                    // Header data is copied only when MSH is present.
                    GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                }

                //患者信息
                if (message.PID != null)
                {
                    // Only the PID parse feeds the flag. Without PID the result is Error.
                    isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.PID, message.PV1, ref errorInfor);
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        // True from the host gives Accept and false gives Reject.
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text names ADT_A38.
                errorInfor = GetParseExceptionInfo("ADT_A38");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A38", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            return ackRes;
        }

        /// <summary>
        /// ADT_A39消息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destInfor"></param>
        /// <param name="errorInfor"></param>
        private AcknownledgemenType ParseAdtA39(ADT_A39 message, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType ackRes = AcknownledgemenType.Error;
            // A new record that carries patient data and merge data from the first PATIENT group.
            SolroRio.ParameterDefine.AdmitInfor pAdmitInfor = new SolroRio.ParameterDefine.AdmitInfor();
            PersonInforSetting perSetting = PersonInforSetting.Default;

            bool isParseSucceed = false;
            try
            {
                if (message != null)
                {
                    //MSH消息
                    if (message.MSH != null)
                    {
                        GetMessageHeaderData(pAdmitInfor.messageInfor, message.MSH, destInfor);
                    }

                    //患者信息
                    if (message.GetPATIENT().PID != null)
                    {
                        // GetPATIENT() without an index returns the first PATIENT repetition.
                        // Further patient/merge groups in the message are not processed.
                        isParseSucceed = ParsePatientInfor(pAdmitInfor.patientInfor, message.GetPATIENT().PID, message.GetPATIENT().PV1, ref errorInfor);
                    }

                    // Runs only when the PID parse did not fail, so both results decide whether
                    // the host is called.
                    if (message.GetPATIENT().MRG != null && (message.GetPATIENT().PID == null || isParseSucceed))
                    {
                        // The merge result replaces the flag, so a successful MRG parse alone can
                        // let the host be called when PID is absent.
                        isParseSucceed = ParseMergePatientInfor(pAdmitInfor.mrgPatInfor, message.GetPATIENT().MRG, ref errorInfor);
                    }
                }

                if (isParseSucceed)
                {
                    if (this.GetPatientInfor != null)
                    {
                        // True from the host gives Accept and false gives Reject.
                        if (GetPatientInfor(pAdmitInfor))
                        {
                            ackRes = AcknownledgemenType.Accept;
                        }
                        else
                        {
                            ackRes = AcknownledgemenType.Reject;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text names ADT_A39.
                errorInfor = GetParseExceptionInfo("ADT_A39");

                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseADT_A39", errorInfor);
                }

                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }

            // Error unless a successful parse was followed by a host callback that ran without an
            // exception.
            return ackRes;
        }
    }
}
