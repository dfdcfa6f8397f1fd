/*
 * Builds outgoing HL7 v2.5 content for the gateway and runs its network listeners. The
 * coding-system and reference-range helpers fill observation fields. The ACK and ORR builders
 * answer an incoming message. An ACK is either cached under a destination starting with "WS" or
 * sent back through ResponseMessage. The observation encoders first turn an NHapi message into
 * text with the shared parser, then pass that text to a pipe or XML DataHandleBase, chosen by
 * config.parserType, which adds the observation data. The appointment helpers copy AppointInfor
 * fields to ORC/OBR or SCH/AIG/AIL positions named in AppointSetting.Default. StartNet opens the
 * listeners, and their callbacks route received data to ParseProcessData or to the summary and
 * document handlers.
 */
using System;
using System.Collections.Generic;
using SolroRio;
using SolroRio.Net;
using SolroRio.Const;
using NHapi.Base.Parser;
using SolroRio.ParameterDefine;
using SolroRio.SystemConfigure;
using NHapi.Base.Model;
using System.Linq;
using SolroRio.HL7.ProtocolDataHandle;
using System.Xml.Linq;
using System.Text;
using System.IO.Ports;
using SolroRio.Net.Http;
using System.Dynamic;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using System.Reflection.Emit;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Security;
using System.Collections.Concurrent;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : SolroRio.Gateway
    {
        /// <summary>
        /// Maps a result's numeric parameter tag to its coding-system entry and then swaps in the
        /// unit entry as well. It returns false only for a null reportResult and true in every
        /// other case, even when nothing was mapped. Example: Id "1234" with an entry replaces Id,
        /// Test and CodingSystem with the entry's EncodeTags, ParameterLabel and EncodeSystem, and
        /// sets CharacterType from DataType.
        /// </summary>
        private bool SetCodingSystemDataToReportResult(ReportResult reportResult)
        {
            bool ret = true;

            if (reportResult == null)
                return false;

            //parameter name转换
            if (!string.IsNullOrEmpty(reportResult.ParameterName.Id))
            {
                string strTag = reportResult.ParameterName.Id;
                // This parse only tests that the Id is an unsigned integer within uint range. A
                // non-numeric Id such as "HR" returns true at once and leaves the result exactly
                // as it came in.
                try
                {
                    uint ut = uint.Parse(strTag);
                }
                catch
                {
                    return ret;
                }
                // A null entry means the tag has no coding-system mapping, so the result keeps its
                // original name, unit and type.
                InitParamEntity initCodeEntity = GetCodingSystemParameterFromTag(uint.Parse(strTag));
                if (initCodeEntity != null)
                {
                    reportResult.ParameterName.Id = initCodeEntity.EncodeTags;
                    reportResult.ParameterName.Test = initCodeEntity.ParameterLabel;
                    reportResult.ParameterName.CodingSystem = initCodeEntity.EncodeSystem;
                    reportResult.CharacterType = initCodeEntity.DataType;

                    //unit数据替换
                    InitParamEntity initParamEntity = GetCodingSystemParameterFromTag(GetParaUnit_Fun(initCodeEntity.Keytags.Value));
                    // The unit tag comes from GetParaUnit_Fun applied to the matched entry's
                    // Keytags. The unit fields change only when that unit tag has its own
                    // coding-system entry; otherwise the original units stay next to the already
                    // mapped name.
                    if (initParamEntity != null)
                    {
                        reportResult.Units.Id = initParamEntity.EncodeTags;
                        reportResult.Units.Test = initParamEntity.ParameterLabel;
                        reportResult.Units.CodingSystem = initParamEntity.EncodeSystem;
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// 设置参考值数据到obx段
        /// </summary>
        /// <param name="lower"></param>
        /// <param name="upper"></param>
        /// <param name="position"></param>
        /// <param name="segment"></param>
        /// <returns></returns>
        private bool SetReferencesRangeData(string lower, string upper, string position, ISegment segment)
        {
            // Writes a reference range as one text value into the OBX field named by position.
            // Both bounds "3.5" and "5.0" give "3.5-5.0". Only a lower bound "3.5" gives ">3.5".
            // Only an upper bound "5.0" gives "<5.0". Whatever SetContentToOBX returns becomes the
            // result.
            bool ret = true;
            // An empty position or two empty bounds count as success with nothing written, so
            // callers can pass unconfigured positions without failing the whole message.
            if (string.IsNullOrEmpty(position)) return ret;
            if (string.IsNullOrEmpty(lower) && string.IsNullOrEmpty(upper)) return ret;//如果为空，则不设置

            if (!string.IsNullOrEmpty(lower) && !string.IsNullOrEmpty(upper))
            {
                string _contentStr = string.Format("{0}-{1}", lower, upper);
                ret = SetContentToOBX(_contentStr, position, segment);
                if (!ret) return ret;

            }
            else if (!string.IsNullOrEmpty(lower))
            {
                string _contentStr = string.Format(">{0}", lower);
                ret = SetContentToOBX(_contentStr, position, segment);
                if (!ret) return ret;
            }
            else if (!string.IsNullOrEmpty(upper))
            {
                string _contentStr = string.Format("<{0}", upper);
                ret = SetContentToOBX(_contentStr, position, segment);
                if (!ret) return ret;
            }

            return ret;
        }

        /// <summary>
        /// 接收系统设定的ACK回复
        /// </summary>
        /// <param name="acktype"></param>
        /// <returns></returns>
        private bool SendAckMessage(HL7BaseInfo message, AcknownledgemenType acktype, string textMessage)
        {
            // Builds the ACK reply. MSH takes its separators from config and echoes the incoming
            // receiving application and facility, version and trigger event. The incoming message
            // ID goes into both MSH control ID and MSA-2, so the sender can match the reply to its
            // request.
            NHapi.Model.V25.Message.ACK send = new NHapi.Model.V25.Message.ACK();
            send.MSH.FieldSeparator.Value = config.FieldCharacter;
            send.MSH.EncodingCharacters.Value = config.EncodingCharacters;
            send.MSH.ReceivingApplication.NamespaceID.Value = message.ReveiveApp.ID;
            send.MSH.ReceivingFacility.NamespaceID.Value = message.ReceiveFacility.ID;
            send.MSH.MessageType.MessageCode.Value = "ACK";
            send.MSH.MessageType.MessageStructure.Value = "ACK_ACK";
            send.MSH.VersionID.VersionID.Value = message.msgVersion;//Version
            send.MSH.MessageType.TriggerEvent.Value = message.eventType;
            send.MSH.MessageControlID.Value = message.messageID;

            // The message time is the current UTC time at second precision, and the character set
            // echoes the incoming message's encoding.
            send.MSH.DateTimeOfMessage.Time.SetLongDateWithSecond(DateTime.UtcNow);
            send.MSH.GetCharacterSet(0).Value = message.encode;
            // The processing ID is fixed at "D" whatever the incoming message carried.
            send.MSH.ProcessingID.ProcessingID.Value = "D";

            // GetACKCode turns the acknowledgement type into the MSA-1 code. The caller's text
            // goes into MSA-3 unchanged.
            send.MSA.AcknowledgmentCode.Value = GetACKCode(acktype);
            send.MSA.TextMessage.Value = textMessage;
            send.MSA.MessageControlID.Value = message.messageID;

            // The reply is encoded to text by the shared parser and then to bytes with
            // messagEncoding. An empty destination then returns false, with nothing sent or
            // cached.
            Byte[] buff = messagEncoding.GetBytes(parser.Encode(send));
            if (string.IsNullOrEmpty(message.destination))
                return false;

            // A destination starting with "WS" marks a web-service request. Its bytes are added to
            // webSrvSDataCache under the destination key while webSrvDataCacheLock is held,
            // instead of being written to a socket, and the method returns true. Any other
            // destination goes to ResponseMessage, whose result is returned.
            if (message.destination.StartsWith("WS"))
            {//Web Service response
                lock (webSrvDataCacheLock)
                {
                    webSrvSDataCache.Add(message.destination, buff);
                }

            }
            else
                return ResponseMessage(buff, message.destination);

            return true;
        }

        /// <summary>
        /// Builds an ORR^O02 order response. MSH is filled by SetContentInforToMSH with the
        /// incoming version. MSA code and text both come from ackType, and MSA-2 echoes the
        /// incoming message ID. Unlike SendAckMessage there is no "WS" branch, so the reply always
        /// goes through ResponseMessage, even for a web-service destination.
        /// </summary>
        private bool SendOrrMessage(HL7BaseInfo messageInfor, AcknownledgemenType ackType, string errorInfor)
        {
            NHapi.Model.V25.Message.ORR_O02 message = new NHapi.Model.V25.Message.ORR_O02();
            SetContentInforToMSH(message.MSH, messageInfor.msgVersion, true);
            message.MSA.AcknowledgmentCode.Value = GetACKCode(ackType);
            message.MSA.TextMessage.Value = GetACKTextMessage(ackType);

            // ORC-1 is "OK" only for Accept; every other acknowledgement type gives "UA".
            if (ackType == AcknownledgemenType.Accept)
                message.RESPONSE.GetORDER().ORC.OrderControl.Value = "OK";
            else
                message.RESPONSE.GetORDER().ORC.OrderControl.Value = "UA";


            message.MSA.MessageControlID.Value = messageInfor.messageID;

            // The log entry is written before sending, so it appears even when ResponseMessage
            // then fails.
            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send orr Acknownledge,AckType:{0}", ackType.ToString()));
            return ResponseMessage(messagEncoding.GetBytes(parser.Encode(message)), messageInfor.destination);
        }

        /// <summary>
        /// 编码ORU_R01消息
        /// </summary>
        /// <param name="originalData"></param>
        /// <param name="strVersion"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        private bool DoEncodeORUMessage(ObsDataInfo originalData, string strVersion, ref string source)
        {
            // Adds observation data to message text already encoded by the caller. source is both
            // input and output through ref. The pipe parser is set up with config.PipeSeparator,
            // the XML parser with strVersion. An empty source or null data returns false before
            // any parser is created, leaving source unchanged.
            bool ret = true;

            DataHandleBase parse = null;
            if (string.IsNullOrEmpty(source) || originalData == null)
                return false;

            if (config.parserType == ParserType.Pipe)
            {
                parse = new PipeDataParse();
                parse.SetInit(config.PipeSeparator);
            }
            else if (config.parserType == ParserType.XML)
            {
                parse = new XmlDataParse();
                parse.SetInit(strVersion);
            }

            // The parser's own result is the method's result; on success source holds the text
            // with the observations included.
            ret = parse.DoEncodeObservData(ref source, originalData);
            if (!ret)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Encodes the whole ORF^R04 with the shared parser, then lets the parser chosen by
        /// config.parserType insert the observation data into that text. Returns the combined text,
        /// or null when the parser reports failure.
        /// </summary>
        private string DoEncodeORF_R04(ORF_R04 message, ObsDataInfo originalData, string strVersion)
        {
            DataHandleBase parse = null;

            NHapi.Model.V25.Segment.OBR originaOBR = message.GetQUERY_RESPONSE().GetORDER().OBR;

            switch (config.parserType)
            {
                case ParserType.Pipe:
                    parse = new PipeDataParse();
                    parse.SetInit(config.PipeSeparator);
                    break;
                case ParserType.XML:
                    parse = new XmlDataParse();
                    parse.SetInit(strVersion);
                    break;
            }
            // Everything in message must be set before this line. Later changes to the NHapi
            // object do not reach the returned string, because only this encoded text is passed
            // on.
            string source = parser.Encode(message);
            if (!parse.DoEncodeObservData(ref source, originalData))
            {
                return null;
            }

            return source;
        }
        /// <summary>
        /// Same flow as DoEncodeORF_R04, but for QSB^Q12, where the order sits in the
        /// ORDER_OBSERVATION group. Returns the combined text, or null on parser failure.
        /// </summary>
        private string DoEncodeQSB_Q12(QSB_Q12 message, ObsDataInfo originalData, string strVersion)
        {
            DataHandleBase parse = null;

            NHapi.Model.V25.Segment.OBR originaOBR = message.GetQUERY_RESPONSE().GetORDER_OBSERVATION().OBR;

            switch (config.parserType)
            {
                case ParserType.Pipe:
                    parse = new PipeDataParse();
                    parse.SetInit(config.PipeSeparator);
                    break;
                case ParserType.XML:
                    parse = new XmlDataParse();
                    parse.SetInit(strVersion);
                    break;
            }
            string source = parser.Encode(message);
            if (!parse.DoEncodeObservData(ref source, originalData))
            {
                return null;
            }

            return source;
        }

        /// <summary>
        /// Fills an order message for an appointment. Patient data goes first into PID and PV1; if
        /// that fails, the method logs and returns false without touching ORC or OBR. Each
        /// appointment field is then written to the position named by its "_ORM" setting, which
        /// must start with ORC or OBR. The return value of each SetContentToOrm call is ignored, so
        /// one unwritten field does not stop the rest. Only an exception turns the whole call into
        /// false.
        /// </summary>
        private bool SetOrderManagmentInfo(AppointInfor appointInfo, PID pid, PV1 pv1, ORC orc, OBR obr)
        {
            // The settings object is read once per call, and every position below comes from it.
            AppointSetting appointsetting = AppointSetting.Default;
            //设置病人信息
            if (!SetPatientInfo(appointInfo.patientInfor, pid, pv1))
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("Encode Patient Info error From SetOrderManagmentInfo Function!"));
                return false;
            }
            try
            {
                //预约编号
                if (!string.IsNullOrEmpty(appointInfo.appointId))
                {
                    SetContentToOrm(appointInfo.appointId, appointsetting.AppointID_ORM, orc, obr);
                }
                //预约医生
                if (appointsetting.AppointDoctor_ORM.Length > 0)
                {
                    // The doctor fields are gated on a non-empty configured position rather than
                    // on a non-empty value. So AppointDoctor, ExamDoctor, DiagnoseDoctor and
                    // Technician are passed on whatever their value is, while the other fields are
                    // skipped when empty.
                    SetContentToOrm(appointInfo.AppointDoctor, appointsetting.AppointDoctor_ORM, orc, obr);
                }
                //申请科室
                if (!string.IsNullOrEmpty(appointInfo.RequestDept))
                {
                    SetContentToOrm(appointInfo.RequestDept, appointsetting.RequestDept_ORM, orc, obr);
                }
                //检查时长数值
                if (appointInfo.ExamDuration.HasValue)
                {
                    // Nullable values such as ExamDuration, ExamTime, EffectiveDate and
                    // ExpirationDate are checked with HasValue and passed as object.
                    // SetContentToSegment therefore receives the boxed underlying value and
                    // decides how to format it.
                    SetContentToOrm(appointInfo.ExamDuration, appointsetting.ExamDuration_ORM, orc, obr);
                }
                //检查时长单位
                if (!string.IsNullOrEmpty(appointInfo.ExamDurationUnit))
                {
                    SetContentToOrm(appointInfo.ExamDurationUnit, appointsetting.ExamDurationUnit_ORM, orc, obr);
                }
                //检查医生
                if (appointsetting.ExamDoctor_ORM.Length > 0)
                {
                    SetContentToOrm(appointInfo.ExamDoctor, appointsetting.ExamDoctor_ORM, orc, obr);
                }
                //检查科室
                if (!string.IsNullOrEmpty(appointInfo.ExamDept))
                {
                    SetContentToOrm(appointInfo.ExamDept, appointsetting.ExamDept_ORM, orc, obr);
                }
                //检查项目类型
                if (!string.IsNullOrEmpty(appointInfo.ExamType))
                {
                    SetContentToOrm(appointInfo.ExamType, appointsetting.ExamType_ORM, orc, obr);
                }
                //检查项目
                if (!string.IsNullOrEmpty(appointInfo.ExamItem))
                {
                    SetContentToOrm(appointInfo.ExamItem, appointsetting.ExamItem_ORM, orc, obr);
                }
                //检查设备
                if (!string.IsNullOrEmpty(appointInfo.ExamDevice))
                {
                    SetContentToOrm(appointInfo.ExamDevice, appointsetting.ExamDevice_ORM, orc, obr);
                }
                //医嘱医生
                if (appointsetting.DiagnoseDoctor_ORM.Length > 0)
                {
                    SetContentToOrm(appointInfo.DiagnoseDoctor, appointsetting.DiagnoseDoctor_ORM, orc, obr);
                }
                //预约原因
                if (!string.IsNullOrEmpty(appointInfo.AppointReason))
                {
                    SetContentToOrm(appointInfo.AppointReason, appointsetting.AppointReason_ORM, orc, obr);
                }
                //检查时间
                if (appointInfo.ExamTime.HasValue)
                {
                    SetContentToOrm(appointInfo.ExamTime, appointsetting.ExamTime_ORM, orc, obr);
                }
                //生效时间
                if (appointInfo.EffectiveDate.HasValue)
                {
                    SetContentToOrm(appointInfo.EffectiveDate, appointsetting.EffectiveDate_ORM, orc, obr);
                }
                //失效时间
                if (appointInfo.ExpirationDate.HasValue)
                {
                    SetContentToOrm(appointInfo.ExpirationDate, appointsetting.ExpirationDate_ORM, orc, obr);
                }
                //楼层
                if (!string.IsNullOrEmpty(appointInfo.Floor))
                {
                    SetContentToOrm(appointInfo.Floor, appointsetting.Floor_ORM, orc, obr);
                }
                //房间号
                if (!string.IsNullOrEmpty(appointInfo.RoomNo))
                {
                    SetContentToOrm(appointInfo.RoomNo, appointsetting.RoomNo_ORM, orc, obr);
                }
                //床号
                if (!string.IsNullOrEmpty(appointInfo.BedNo))
                {
                    SetContentToOrm(appointInfo.BedNo, appointsetting.BedNo_ORM, orc, obr);
                }
                //身体状况
                if (!string.IsNullOrEmpty(appointInfo.BloodPressure))
                {
                    SetContentToOrm(appointInfo.BloodPressure, appointsetting.BloodPressure_ORM, orc, obr);
                }
                //检查前注意事项
                if (!string.IsNullOrEmpty(appointInfo.Testament))
                {
                    SetContentToOrm(appointInfo.Testament, appointsetting.Testament_ORM, orc, obr);
                }
                //费用
                if (!string.IsNullOrEmpty(appointInfo.Charge))
                {
                    SetContentToOrm(appointInfo.Charge, appointsetting.Charge_ORM, orc, obr);
                }
                //技师
                if (appointsetting.Technician_ORM.Length > 0)
                {
                    SetContentToOrm(appointInfo.Technician, appointsetting.Technician_ORM, orc, obr);
                }
                //自定义1
                if (!string.IsNullOrEmpty(appointInfo.Define1))
                {
                    SetContentToOrm(appointInfo.Define1, appointsetting.Define1_ORM, orc, obr);
                }
                //自定义2
                if (!string.IsNullOrEmpty(appointInfo.Define2))
                {
                    SetContentToOrm(appointInfo.Define2, appointsetting.Define2_ORM, orc, obr);
                }
                //评论
                if (!string.IsNullOrEmpty(appointInfo.Comment))
                {
                    SetContentToOrm(appointInfo.Comment, appointsetting.Comment_ORM, orc, obr);
                }
            }
            catch (Exception e)
            {
                // Any exception from a field copy ends the loop of fields at that point. Fields
                // already written stay in the segments, while the caller gets false and the logged
                // message text.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Encode SetOrderManagmentInfo Function error,\n{0}", e.Message.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picks the target segment by a case-insensitive prefix of position. "orc.2" goes to orc
        /// and "OBR-4" goes to obr. The full position string is passed on so SetContentToSegment
        /// can find the field. Any other prefix writes nothing and returns false.
        /// </summary>
        private bool SetContentToOrm(object value, string position, ORC orc, OBR obr)
        {
            if (position.ToUpper().StartsWith("ORC"))
            {
                return SetContentToSegment(value, position, orc);
            }
            if (position.ToUpper().StartsWith("OBR"))
            {
                return SetContentToSegment(value, position, obr);
            }
            return false;
        }


        /// <summary>
        /// The SIU^S12 counterpart of SetOrderManagmentInfo. Patient data goes into the first
        /// PATIENT group's PID and PV1. Most fields can only go to SCH. Exam time, duration and
        /// unit may also go to AIG in the first GENERAL_RESOURCE of the first RESOURCES group.
        /// Floor, room and bed may also go to AIL in its LOCATION_RESOURCE. Prefix checks here use
        /// plain StartsWith, which is case-sensitive, unlike the ToUpper check in SetContentToOrm.
        /// A position with any other prefix is skipped silently.
        /// </summary>
        private bool SetAppointNotificationDataInfo(SIU_S12 message, AppointInfor appointInfo)
        {
            AppointSetting appointsetting = AppointSetting.Default;
            PID pid = message.GetPATIENT().PID;
            PV1 pv1 = message.GetPATIENT().PV1;

            if (!SetPatientInfo(appointInfo.patientInfor, pid, pv1))
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("Encode patient Info error from SetAppointNotificationDataInfo Function!"));
                return false;
            }

            try
            {
                //预约编号
                if (!string.IsNullOrEmpty(appointInfo.appointId))
                {
                    if (appointsetting.AppointID_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.appointId, appointsetting.AppointID_SIU, message.SCH);
                    }
                }
                //预约医生
                if (appointsetting.AppointDoctor_SIU.StartsWith("SCH"))
                {
                    // As in the ORM path, AppointDoctor, ExamDoctor, Technician, DiagnoseDoctor
                    // and AppointType depend only on the configured position starting with "SCH",
                    // not on the value being present.
                    SetContentToSegment(appointInfo.AppointDoctor, appointsetting.AppointDoctor_SIU, message.SCH);
                }
                //预约原因
                if (!string.IsNullOrEmpty(appointInfo.AppointReason))
                {
                    if (appointsetting.AppointReason_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.AppointReason, appointsetting.AppointReason_SIU, message.SCH);
                    }
                }

                //申请科室
                if (!string.IsNullOrEmpty(appointInfo.RequestDept))
                {
                    if (appointsetting.RequestDept_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.RequestDept, appointsetting.RequestDept_SIU, message.SCH);
                    }
                }
                //检查科室
                if (!string.IsNullOrEmpty(appointInfo.ExamDept))
                {
                    if (appointsetting.ExamDept_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExamDept, appointsetting.ExamDept_SIU, message.SCH);
                    }
                }
                //检查时间
                if (appointInfo.ExamTime.HasValue)
                {
                    if (appointsetting.ExamTime_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExamTime, appointsetting.ExamTime_SIU, message.SCH);
                    }
                    else if (appointsetting.ExamTime_SIU.StartsWith("AIG"))
                    {
                        // Each AIG write goes through GetRESOURCES().GetGENERAL_RESOURCE(), so
                        // every such value lands in the same first resource repetition.
                        SetContentToSegment(appointInfo.ExamTime, appointsetting.ExamTime_SIU, message.GetRESOURCES().GetGENERAL_RESOURCE().AIG);
                    }

                }
                //检查时长数值
                if (appointInfo.ExamDuration.HasValue)
                {
                    if (appointsetting.ExamDuration_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExamDuration, appointsetting.ExamDuration_SIU, message.SCH);
                    }
                    else if (appointsetting.ExamDuration_SIU.StartsWith("AIG"))
                    {
                        SetContentToSegment(appointInfo.ExamDuration, appointsetting.ExamDuration_SIU, message.GetRESOURCES().GetGENERAL_RESOURCE().AIG);
                    }
                }
                //检查时长单位
                if (!string.IsNullOrEmpty(appointInfo.ExamDurationUnit))
                {
                    if (appointsetting.ExamDurationUnit_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExamDurationUnit, appointsetting.ExamDurationUnit_SIU, message.SCH);
                    }
                    else if (appointsetting.ExamDurationUnit_SIU.StartsWith("AIG"))
                    {
                        SetContentToSegment(appointInfo.ExamDurationUnit, appointsetting.ExamDurationUnit_SIU, message.GetRESOURCES().GetGENERAL_RESOURCE().AIG);
                    }
                }
                //预约类型
                if (appointsetting.AppointType_SIU.StartsWith("SCH"))
                {
                    // Only Complete, Normal and Tentative map to text, each to its own name. Any
                    // other AppointType leaves strType null, and nothing is written even though
                    // the position is configured.
                    string strType = null;
                    switch (appointInfo.AppointType)
                    {
                        case AppointType.Complete:
                            strType = "Complete";
                            break;
                        case AppointType.Normal:
                            strType = "Normal";
                            break;
                        case AppointType.Tentative:
                            strType = "Tentative";
                            break;
                    }
                    if (!string.IsNullOrEmpty(strType))
                    {
                        SetContentToSegment(strType, appointsetting.AppointType_SIU, message.SCH);
                    }
                }

                //检查项目类型
                if (!string.IsNullOrEmpty(appointInfo.ExamType))
                {
                    if (appointsetting.ExamType_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExamType, appointsetting.ExamType_SIU, message.SCH);
                    }
                }
                //检查项目
                if (!string.IsNullOrEmpty(appointInfo.ExamItem))
                {
                    if (appointsetting.ExamItem_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExamItem, appointsetting.ExamItem_SIU, message.SCH);
                    }
                }
                //检查医生
                if (appointsetting.ExamDoctor_SIU.StartsWith("SCH"))
                {
                    SetContentToSegment(appointInfo.ExamDoctor, appointsetting.ExamDoctor_SIU, message.SCH);
                }
                //技师
                if (appointsetting.Technician_SIU.StartsWith("SCH"))
                {
                    SetContentToSegment(appointInfo.Technician, appointsetting.Technician_SIU, message.SCH);
                }
                //医嘱医生
                if (appointsetting.DiagnoseDoctor_SIU.StartsWith("SCH"))
                {
                    SetContentToSegment(appointInfo.DiagnoseDoctor, appointsetting.DiagnoseDoctor_SIU, message.SCH);
                }
                //楼层
                if (!string.IsNullOrEmpty(appointInfo.Floor))
                {
                    if (appointsetting.Floor_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.Floor, appointsetting.Floor_SIU, message.SCH);
                    }
                    else if (appointsetting.Floor_SIU.StartsWith("AIL"))
                    {
                        // Floor, room and bed share the first LOCATION_RESOURCE's AIL, so a
                        // configuration can split them between SCH and AIL field by field.
                        SetContentToSegment(appointInfo.Floor, appointsetting.Floor_SIU, message.GetRESOURCES().GetLOCATION_RESOURCE().AIL);
                    }

                }
                //房间号
                if (!string.IsNullOrEmpty(appointInfo.RoomNo))
                {
                    if (appointsetting.RoomNo_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.RoomNo, appointsetting.RoomNo_SIU, message.SCH);
                    }
                    else if (appointsetting.RoomNo_SIU.StartsWith("AIL"))
                    {
                        SetContentToSegment(appointInfo.RoomNo, appointsetting.RoomNo_SIU, message.GetRESOURCES().GetLOCATION_RESOURCE().AIL);
                    }
                }
                //床号
                if (!string.IsNullOrEmpty(appointInfo.BedNo))
                {
                    if (appointsetting.BedNo_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.BedNo, appointsetting.BedNo_SIU, message.SCH);
                    }
                    else if (appointsetting.BedNo_SIU.StartsWith("AIL"))
                    {
                        SetContentToSegment(appointInfo.BedNo, appointsetting.BedNo_SIU, message.GetRESOURCES().GetLOCATION_RESOURCE().AIL);
                    }
                }
                //检查设备
                if (!string.IsNullOrEmpty(appointInfo.ExamDevice))
                {
                    if (appointsetting.ExamDevice_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExamDevice, appointsetting.ExamDevice_SIU, message.SCH);
                    }
                }
                //生效时间
                if (appointInfo.EffectiveDate.HasValue)
                {
                    if (appointsetting.EffectiveDate_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.EffectiveDate, appointsetting.EffectiveDate_SIU, message.SCH);
                    }
                }
                //失效时间
                if (appointInfo.ExpirationDate.HasValue)
                {
                    if (appointsetting.ExpirationDate_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.ExpirationDate, appointsetting.ExpirationDate_SIU, message.SCH);
                    }
                }
                //身体状况
                if (!string.IsNullOrEmpty(appointInfo.BloodPressure))
                {
                    if (appointsetting.BloodPressure_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.BloodPressure, appointsetting.BloodPressure_SIU, message.SCH);
                    }
                }
                //检查前注意事项
                if (!string.IsNullOrEmpty(appointInfo.Testament))
                {
                    if (appointsetting.Testament_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.Testament, appointsetting.Testament_SIU, message.SCH);
                    }
                }
                //费用
                if (!string.IsNullOrEmpty(appointInfo.Charge))
                {
                    if (appointsetting.Charge_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.Charge, appointsetting.Charge_SIU, message.SCH);
                    }
                }
                //自定义1
                if (!string.IsNullOrEmpty(appointInfo.Define1))
                {
                    if (appointsetting.Define1_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.Define1, appointsetting.Define1_SIU, message.SCH);
                    }
                }
                //自定义2
                if (!string.IsNullOrEmpty(appointInfo.Define2))
                {
                    if (appointsetting.Define2_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.Define2, appointsetting.Define2_SIU, message.SCH);
                    }
                }
                //评论
                if (!string.IsNullOrEmpty(appointInfo.Comment))
                {
                    if (appointsetting.Comment_SIU.StartsWith("SCH"))
                    {
                        SetContentToSegment(appointInfo.Comment, appointsetting.Comment_SIU, message.SCH);
                    }
                }
            }
            catch (Exception e)
            {
                // As in the ORM path, fields written before the exception stay in the message,
                // while the caller sees false.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Encode SetAppointNotificationDataInfo Function error,\n{0}", e.Message.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts the web service and then the MLLP socket listener. The first call creates the
        /// ServerSocket and attaches its four event handlers. A later call reuses it after dropping
        /// all connections, so the handlers are attached once per socket object. The method returns
        /// true even when a step throws, because errors are only logged.
        /// </summary>
        private bool StartNet()
        {
            try
            {
                StartWS();
                #region Socket Init
                if (serverSocket == null)
                {
                    serverSocket = new ServerSocket(ServerSocket.ServiceName.Other);
                    serverSocket.OnSoceketConnect += new ServerSocket.OnSoceketConnectHandler(_serverSocket_OnSoceketConnect);
                    serverSocket.OnCmdResponse += new ServerSocket.OnCmdResponseHandler(_serverSocket_OnCmdResponse);
                    serverSocket.OnSoceketDisConnect += new ServerSocket.OnSoceketDisConnectHandler(_serverSocket_OnSoceketDisConnect);
                    serverSocket.OnServerStartFail += new ServerSocket.OnServerStartFailHandler(_serverSocket_OnServerStartFail);
                }
                else
                {
                    serverSocket.StopAllConnects();
                }
                // Sets the MLLP frame as a start byte VT and an end sequence FS, CR.
                // _serverSocket_OnSoceketConnect checks these same bytes before decoding a packet.
                serverSocket.SetHL7PacketFlag(Hl7ConstData.VT, new byte[] { Hl7ConstData.FS, Hl7ConstData.CR });

                // Each LocalPort entry is parsed as an int. Several entries use the array
                // overload, one entry uses the single-port overload, and no entries leave the
                // socket not listening. Both overloads get the same second argument, 7500. A
                // non-numeric entry throws, is logged by the catch, and also skips the HTTP setup
                // below.
                if (config.LocalPort.Count > 1)
                {
                    int[] ports = new int[config.LocalPort.Count];
                    for (int i = 0; i < config.LocalPort.Count; i++)
                    {
                        ports.SetValue(int.Parse(config.LocalPort[i]), i);
                    }
                    serverSocket.OpenServerListening(ports, 7500);
                }
                else if (config.LocalPort.Count == 1)
                {
                    int port = int.Parse(config.LocalPort[0]);
                    serverSocket.OpenServerListening(port, 7500);
                }
                #endregion
                #region HTTP初始化
                // The HTTP server comes from ServerHttp.GetInstance and is started only while
                // serverHttp is null. A later StartNet therefore keeps the existing HTTP listener
                // and handler. StopNet never clears serverHttp.
                if (serverHttp == null)
                {
                    serverHttp = ServerHttp.GetInstance();
                    serverHttp.HttpStart(config.httpUrl);
                    serverHttp.GetHttpRequest += ServerHttp_GetHttpRequest;
                }
                #endregion
            }
            catch (Exception e)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }

            return true;
        }

        /// <summary>
        /// Routes an HTTP request by the first parameter whose key is "requestType". Without one,
        /// the reply is "Reject!". A value starting with "SUMMARY" or "DOCUMENT" is handled there,
        /// for example "DOCUMENT_X" goes to GetDocumentRequestInfo. The requestType entry is
        /// removed first, so the handler sees only the remaining parameters. Any other value gets
        /// no response from this method.
        /// </summary>
        private void ServerHttp_GetHttpRequest(List<RequestInfo> list)
        {
            RequestInfo RequestTypeInfo = list.Where(c => c.Key == "requestType").FirstOrDefault();//查找报文类型是哪种报文
            if (RequestTypeInfo == null)
            {

                serverHttp.SendHttpResponse("Reject!");
                return;
            }
            if (RequestTypeInfo.Value.StartsWith("SUMMARY"))//病历纪要的
            {
                list.Remove(RequestTypeInfo);
                GetSumaryRequestInfo(list);
            }
            else if (RequestTypeInfo.Value.StartsWith("DOCUMENT"))//病历
            {
                list.Remove(RequestTypeInfo);
                GetDocumentRequestInfo(list);
            }
        }

        /// <summary>
        /// Logs the start failure and, if SendError has subscribers, reports a NetworkConnectError.
        /// The message names only the first configured port, even when several ports were being
        /// opened.
        /// </summary>
        void _serverSocket_OnServerStartFail(string msg)
        {
            logger.DataLog(GatewayLogLevels.errError, string.Format("{0}", msg));
            if (SendError != null)
            {
                string _info = string.Format("An error has occurred when Gateway starts to monitor port:{0}", config.LocalPort[0]);
                SendError(ErrorType.NetworkConnectError, "ListenGatewayError", _info);
            }
        }

        /// <summary>
        /// 关闭网络
        /// </summary>
        /// <returns></returns>
        private bool StopNet()
        {
            // Drops all socket connections and clears serverSocket. The next StartNet then builds
            // a new ServerSocket with fresh handler subscriptions. The web service and HTTP
            // listener are left running, and the method returns true even after a logged
            // exception.
            try
            {
                if (serverSocket != null)
                {
                    serverSocket.StopAllConnects();
                }
                serverSocket = null;
            }
            catch (Exception e)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }

            return true;
        }


        /// <summary>
        /// Handles a DataInfo carrying the client IP and the raw received bytes. A client that
        /// IsEnableHisIpConnect refuses is logged and dropped before any decoding. Exceptions from
        /// decoding or ParseProcessData are logged and not rethrown, so the socket callback keeps
        /// going.
        /// </summary>
        private void _serverSocket_OnSoceketConnect(DataInfo rcvData)
        {
            try
            {
                if (!IsEnableHisIpConnect(rcvData.ClientIP))
                {
                    logger.DataLog(GatewayLogLevels.logInfo, string.Format("start new connection:{0};\n Gateway reject!", rcvData.ClientIP));
                    return;
                }
                logger.DataLog(GatewayLogLevels.logInfo, string.Format("start new connection:{0}", rcvData.ClientIP));

                // XML mode decodes the whole buffer as the message, unless the XmlUseMllp setting
                // equals "true" ignoring case. Every other case expects an MLLP frame of more than
                // three bytes that starts with VT and ends with FS, CR. A long enough buffer
                // without that framing is dropped without a log entry.
                if (config.parserType == ParserType.XML && SystemSettings.Default.XmlUseMllp.ToLower() != "true")
                {
                    string rcvMessage = messagEncoding.GetString(rcvData.Original_Buff);
                    ParseProcessData(rcvData.ClientIP, rcvMessage);
                }
                else
                {
                    if (rcvData.Original_Buff != null && rcvData.Original_Buff.Length > 3)
                    {
                        if (rcvData.Original_Buff[0] == Hl7ConstData.VT && rcvData.Original_Buff[rcvData.Original_Buff.Length - 2] == Hl7ConstData.FS
                            && rcvData.Original_Buff[rcvData.Original_Buff.Length - 1] == Hl7ConstData.CR)
                        {
                            // The length minus three strips the leading VT and the trailing FS and
                            // CR. A 10-byte frame decodes 7 bytes starting at index 1.
                            string rcvMessage = messagEncoding.GetString(rcvData.Original_Buff, 1, rcvData.Original_Buff.Length - 3);
                            ParseProcessData(rcvData.ClientIP, rcvMessage);
                        }

                    }
                    else
                    {
                        // This branch logs the buffer length as a warning when there are three
                        // bytes or fewer, and nothing is parsed.
                        logger.DataLog(GatewayLogLevels.errWarn, string.Format("not enough data,data length is:{0}", rcvData.Original_Buff.Length));
                    }
                }
            }
            catch (Exception e)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }
        }
    }
}
