/*
 * Converts between the gateway's device data and HL7 OBX observations, in both directions.
 * Parameter alarms and parameter attributes become ObservationResult entries: numeric tags are
 * looked up in codeSystemConfig to fill the code and unit fields. Incoming OBX data is turned back
 * into alarm-setting and NIBP command objects. Remote query key/value lists are turned into
 * retrieval requests, passed to the GetSummaryInfor or GetDocumentInfor handlers, and the result
 * is returned as an HTTP response. The rest reads MSH header fields and routes HL7 field types to
 * per-type extractors by component position. Most failures are logged and reported as null or
 * false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using SolroRio.Net.Http;
using SolroRio.ParameterDefine;
using SolroRio.SystemConfigure;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Segment;
using NHapi.Base.Model;
using NHapi.Model.V25.Group;
using System.Linq;
namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        #region HL7转换接口
        /// <summary>
        /// 报警消息 DataExchanged
        /// </summary>
        /// <param name="paramAlarmInfor"></param>
        /// <returns></returns>
        private ObsDataInfo ParamAlarmDataExchanged(ParamAlarmInfor paramAlarmInfor)
        {
            // Builds one ObsDataInfo in a fixed order: an optional OBX naming the alarmed
            // parameter, then the alarm OBX, then the start/end status OBX, then one OBX per
            // attribute in ParaModuleList. The caller receives null instead of a partial result
            // whenever any step throws.
            ObsDataInfo outData;
            ObservationResult obxInfo;
            ObservationResult obxStatus;
            InitParamEntity paramEntity;
            try
            {

                outData = new ObsDataInfo();

                outData.PatientInfo = paramAlarmInfor.PatientInfor;
                outData.DeviceInfo = paramAlarmInfor.DeviceIpAndPort;
                outData.ObsInfo = paramAlarmInfor.paramOtherInfo;

                // A ParamType of zero only logs, so no parameter-identifying OBX is added. The
                // alarm and status entries below are still produced.
                if (paramAlarmInfor.paramAlarm.ParamAlarm.ParamType == 0)
                {
                    logger.DataLog(GatewayLogLevels.logInfo, " param alarm ParamType is zero...");
                }
                else
                {
                    // This result is added to the list only when the coding lookup succeeds. On a
                    // lookup failure it is discarded and the variable is reassigned below.
                    obxInfo = new ObservationResult();
                    paramEntity = GetCodingSystemParameterFromTag((uint)paramAlarmInfor.paramAlarm.ParamAlarm.ParamType);
                    if (paramEntity == null)
                    {
                        logger.DataLog(GatewayLogLevels.logInfo, " param alarm coding system error...");
                    }
                    else
                    {
                        obxInfo.ValueType = paramEntity.DataType;
                        obxInfo.ObservationCode.Id = paramEntity.EncodeTags;
                        obxInfo.ObservationCode.Test = paramEntity.ParameterLabel;
                        obxInfo.ObservationCode.CodingSystem = paramEntity.EncodeSystem;

                        outData.ObsResultList.Add(obxInfo);
                    }
                }
                
                // Both entries are added to the list further down whether or not the AlarmType
                // lookup succeeds. When AlarmType is zero or unknown, they go out with their
                // ObservationCode as constructed.
                obxInfo = new ObservationResult();
                obxStatus = new ObservationResult();
                if (paramAlarmInfor.paramAlarm.ParamAlarm.AlarmType == 0)
                {
                    logger.DataLog(GatewayLogLevels.logInfo, " param alarm AlarmType is zero...");
                }
                else
                {
                    paramEntity = GetCodingSystemParameterFromTag((uint)paramAlarmInfor.paramAlarm.ParamAlarm.AlarmType);
                    if (paramEntity == null)
                    {
                        logger.DataLog(GatewayLogLevels.logInfo, " param alarm coding system error...");
                    }
                    else
                    {
                        obxInfo.ValueType = paramEntity.DataType;
                        obxInfo.ObservationCode.Id = paramEntity.EncodeTags;
                        obxInfo.ObservationCode.Test = paramEntity.ParameterLabel;
                        obxInfo.ObservationCode.CodingSystem = paramEntity.EncodeSystem;

                        // The status entry carries the same code as the alarm entry. The two are
                        // told apart only by their values (alarm value versus "start"/"end") and
                        // by their order in ObsResultList.
                        obxStatus.ValueType = paramEntity.DataType;
                        obxStatus.ObservationCode.Id = paramEntity.EncodeTags;
                        obxStatus.ObservationCode.Test = paramEntity.ParameterLabel;
                        obxStatus.ObservationCode.CodingSystem = paramEntity.EncodeSystem;
                    }
                }
                // The alarm's measured value is the OBX value. The limit, level and time are
                // stored in other fields of the same entry.
                obxInfo.ObservationValue.Add(paramAlarmInfor.paramAlarm.ParamAlarm.Value.ToString());

                // The limit goes to the lower bound only for AlarmType 20971521 and to the upper
                // bound only for 20971522. For any other alarm type, the reference range stays
                // unset and Limit is not sent.
                if (paramAlarmInfor.paramAlarm.ParamAlarm.AlarmType == 20971521)
                {
                    obxInfo.ReferencesRange.LowerLimit = paramAlarmInfor.paramAlarm.ParamAlarm.Limit.ToString();
                }
                else if (paramAlarmInfor.paramAlarm.ParamAlarm.AlarmType == 20971522)
                {
                    obxInfo.ReferencesRange.UpperLimit = paramAlarmInfor.paramAlarm.ParamAlarm.Limit.ToString();
                }

                // AlarmLevel is carried in the result-status field of the alarm entry, as its
                // string form.
                obxInfo.ObservationResultStatus = paramAlarmInfor.paramAlarm.ParamAlarm.AlarmLevel.ToString();
                obxInfo.ObservationDataAsTime = paramAlarmInfor.paramAlarm.ParamAlarm.AlarmTime;
                
                outData.ObsResultList.Add(obxInfo);

                // AddOrRemove true marks the alarm as raised ("start"); false marks it as cleared
                // ("end").
                if (paramAlarmInfor.paramAlarm.AddOrRemove == true)
                {
                    obxStatus.ObservationValue.Add("start");
                }
                else
                {
                    obxStatus.ObservationValue.Add("end");
                }
                outData.ObsResultList.Add(obxStatus);

                //数字
                if(paramAlarmInfor.ParaModuleList.Count > 0)
                {
                    // Appends converted attributes after the three alarm entries. An exception
                    // here, such as a null ParamList, is caught by this method's handler, so the
                    // whole ObsDataInfo is lost.
                    GetObserveList(ref outData.ObsResultList, paramAlarmInfor.ParaModuleList);
                }

                return outData;
            }
            catch (Exception ex)
            {
                // Any exception, for example a null paramAlarm or ParamAlarm, is logged with its
                // stack trace. The method then returns null, so callers must check for null before
                // sending.
                logger.DataLog(GatewayLogLevels.errError,string.Format("Send param alarm error:{0}\n{1}", ex.Message, ex.StackTrace));
                return null;
            }
        }

        
        /// <summary>
        /// ParamAttibute data exchang
        /// </summary>
        /// <param name="paramInfo"></param>
        /// <returns></returns>
        private ObservationResult ParamAttributeDataExchange(ParamAttribute paramInfo)
        {
            // Converts one ParamAttribute into a single OBX. It returns null when Type is null,
            // when the configured entry has IsOpen set to "false", or on any exception. A tag
            // missing from the coding configuration still yields an OBX.
            ObservationResult obxInfo;
            InitParamEntity paramEntity;
            InitParamEntity paramEntityUnit;
            try
            {
                obxInfo = new ObservationResult();

                // Type is nullable, and its numeric value is needed both for the coding lookup and
                // for the unit lookup. Without it, no OBX can be identified.
                if(paramInfo.Type == null)
                {
                    logger.DataLog(GatewayLogLevels.logInfo, "ParamAttributeDataExchange paramInfo.Type == null...");
                    return null;
                }
               
                paramEntity = GetCodingSystemParameterFromTag(paramInfo.Type);
                if (paramEntity == null)
                {
                    // For a tag with no configuration entry, such as 150, the Id becomes "150" and
                    // the Test becomes "out of coding system". ValueType and CodingSystem are left
                    // unset.
                    obxInfo.ObservationCode.Id = paramInfo.Type.Value.ToString();
                    obxInfo.ObservationCode.Test = "out of coding system";
                }
                else
                {
                    // The comparison uses ToLower, so "False" and "FALSE" also suppress the
                    // parameter. Any other text lets it through. A null IsOpen throws, which the
                    // catch turns into a null result.
                    if(paramEntity.IsOpen.ToLower() == "false")
                    {
                        logger.DataLog(GatewayLogLevels.logInfo, string.Format("{0} switch set == False...", paramEntity.ParameterLabel));
                        return null;
                    }

                    obxInfo.ValueType = paramEntity.DataType;
                    obxInfo.ObservationCode.Id = paramEntity.EncodeTags;
                    obxInfo.ObservationCode.Test = paramEntity.ParameterLabel;
                    obxInfo.ObservationCode.CodingSystem = paramEntity.EncodeSystem;
                }

                // The unit is resolved separately from the parameter. The tag returned by
                // GetParaUnit_Fun is looked up in the same coding configuration. When no entry is
                // found, the Units fields keep their defaults and the OBX is still returned.
                paramEntityUnit = GetCodingSystemParameterFromTag(GetParaUnit_Fun(paramInfo.Type.Value));
                if (paramEntityUnit != null)
                {
                    //参数单位
                    obxInfo.Units.Id = paramEntityUnit.EncodeTags;
                    obxInfo.Units.Test = paramEntityUnit.ParameterLabel;
                    obxInfo.Units.CodingSystem = paramEntityUnit.EncodeSystem;
                }
               
                // The value, the limits and the switch are copied only when non-empty. Blank input
                // leaves those OBX fields at their defaults rather than setting empty strings.
                if (!string.IsNullOrEmpty(paramInfo.Val))
                {
                    obxInfo.ObservationValue.Add(paramInfo.Val);
                }

                if (!string.IsNullOrEmpty(paramInfo.Alarm.Lower))
                {
                    obxInfo.ReferencesRange.LowerLimit = paramInfo.Alarm.Lower;
                }

                if (!string.IsNullOrEmpty(paramInfo.Alarm.Upper))
                {
                    obxInfo.ReferencesRange.UpperLimit = paramInfo.Alarm.Upper;
                }
                
                if (!string.IsNullOrEmpty(paramInfo.Alarm.Switch))
                {
                    // The alarm switch is carried in AbnormalTest, while the alarm level goes to
                    // AbnormalFlags below.
                    obxInfo.AbnormalTest = paramInfo.Alarm.Switch;
                }

                // ResultStatus is always written, with no null check, as its string form.
                obxInfo.ObservationResultStatus = paramInfo.ResultStatus.ToString();

                if (paramInfo.TimeStamp != null)
                {
                    // TimeStamp is copied only when present. Otherwise ObservationDataAsTime keeps
                    // whatever the new ObservationResult started with.
                    obxInfo.ObservationDataAsTime = paramInfo.TimeStamp;
                }

                if (paramInfo.Alarm.Level != null)
                {
                    obxInfo.AbnormalFlags = paramInfo.Alarm.Level.ToString();
                }

                return obxInfo;
            }
            catch(Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("ParamAttributeDataExchange Function Error:{0}\n{1}", ex.Message, ex.StackTrace));
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 获取二次设置消息内容
        /// </summary>
        /// <param name="observInfor"></param>
        /// <param name="alarmdcInfor"></param>
        /// <param name="errInfo"></param>
        /// <returns></returns>
        public bool GetRemoteParameterCommandInfo(ObservationResult observInfor, ref DCAlarmParam alarmdcInfor, ref string errInfo)
        {
            // Reverses the outbound mapping for a remote alarm-setting request. The OBX code must
            // match a configured entry exactly before the numeric tag is known. Only then are the
            // other fields copied, without validation, into the caller's DCAlarmParam.
            bool bRst = true;
            try
            {
                uint? tagInfo = GetTagFromEntityInfo(observInfor.ObservationCode);
                // A null tag means the Id is empty, unknown, or its label or coding system differs
                // from the configuration. The caller gets a text reason in errInfo, and
                // alarmdcInfor is left untouched.
                if (tagInfo == null)
                {
                    errInfo = string.Format("Information error in the encoding system.");
                    logger.DataLog(GatewayLogLevels.logInfo, "Gateway double control get tag error");
                    return false;
                }
                alarmdcInfor.ParamType = tagInfo;
                // Field mapping: result status becomes Enable, the reference range becomes the
                // lower and upper limits, and AbnormalFlags becomes LevelOrVal.
                alarmdcInfor.Enable = observInfor.ObservationResultStatus;
                alarmdcInfor.LimitLower = observInfor.ReferencesRange.LowerLimit;
                alarmdcInfor.LimitUpper = observInfor.ReferencesRange.UpperLimit;
                alarmdcInfor.LevelOrVal = observInfor.AbnormalFlags;

            }
            catch (Exception ex)
            {
                // Reached for example when observInfor or one of its nested members is null. Any
                // fields already assigned to alarmdcInfor stay assigned.
                errInfo = string.Format("Error in the parse of parameters of remote control message.");
                logger.DataLog(GatewayLogLevels.errError, string.Format("parameter double control error:{0}\n{1}", ex.Message.ToString(), ex.StackTrace.ToString()));
                bRst = false;
            }

            return bRst;
        }

        /// <summary>
        /// Reads an NIBP command from an OBX whose code Id ("0" to "3") selects the measurement
        /// mode. The optional first OBX-5 value is the time interval. The result is written into
        /// the caller's SetNIBPMeasure, and errorInfo is set on failure.
        /// </summary>
        public bool GetNibpParameterCommandInfo(ObservationResult observInfor,ref SetNIBPMeasure setNIBP,ref string errorInfo)
        {
            bool bRst = true;
            try
            {
                // A missing OBX or an empty code Id is rejected before the switch, so the default
                // branch only sees non-empty Ids that match no mode.
                if (observInfor == null || string.IsNullOrEmpty(observInfor.ObservationCode.Id))
                {
                    errorInfo = string.Format("Unidentifiable information at the OBX-3-1 field. Please check.");
                    logger.DataLog(GatewayLogLevels.logInfo, "Gateway NIBP double control Id is null...");
                    return false;
                }

                switch (observInfor.ObservationCode.Id)
                {
                    case "0":
                        setNIBP.NibpMode = SetNIBPMethod.MEASUREMENT_MANUAL;
                        // In manual mode the interval is optional. Zero or several values leave
                        // TimeInterval unchanged, and the call still succeeds.
                        if (observInfor.ObservationValue.Count == 1)
                        {
                            setNIBP.TimeInterval = observInfor.ObservationValue[0];
                        }
                        break;
                    case "1":
                        setNIBP.NibpMode = SetNIBPMethod.MEASUREMENT_AUTO;
                        // Auto mode requires exactly one value. Otherwise the call fails, but
                        // NibpMode has already been set to MEASUREMENT_AUTO in the caller's
                        // object.
                        if (observInfor.ObservationValue.Count == 1)
                        {
                            setNIBP.TimeInterval = observInfor.ObservationValue[0];
                        }
                        else
                        {
                            errorInfo = string.Format("Unidentifiable information at the OBX-5 field. Please check.");
                            bRst = false;
                        }
                        break;
                    case "2":
                        // Continual and stop/start modes ignore OBX-5 entirely.
                        setNIBP.NibpMode = SetNIBPMethod.MEASUREMENT_CONTINUAL;
                        break;
                    case "3":
                        setNIBP.NibpMode = SetNIBPMethod.MEASUREMENT_STOP_START;
                        break;
                    default:
                        // Matching is exact string comparison, so values such as "4", "01" or " 1"
                        // all fail here.
                        errorInfo = string.Format("Unidentifiable information at the OBX-3-1 field. Please check");
                        bRst = false;
                        break;
                }


            }
            catch (Exception ex)
            {
                errorInfo = string.Format("Error in the parse of the message for NIBP setting.");
                logger.DataLog(GatewayLogLevels.errError, "Parse NIBP Double Control Error:" + ex.Message.ToString() + ex.StackTrace.ToString());
                bRst = false;
            }

            return bRst;
        }


        private void GetObserveList(ref List<ObservationResult> observeList, List<ParaModule> paraList)
        {
            // Flattens every module's ParamList into observeList, keeping module order and then
            // parameter order. Attributes that convert to null are skipped. Exceptions, such as a
            // null ParamList, propagate to the caller.
            foreach (var item in paraList)
            {
                foreach (var item2 in item.ParamList)
                {
                    ObservationResult obxInfo = ParamAttributeDataExchange(item2);
                    if (obxInfo != null)
                    {
                        observeList.Add(obxInfo);
                    }
                }
            }
        }
        /// <summary>
        /// get encode system para from tag info
        /// </summary>
        /// <param name="observationResult"></param>
        private void GetObservationCodeSystem(ObservationResult observationResult)
        {
            // Rewrites an OBX code in place: a numeric Id is replaced by its configured encode
            // tag, label and coding system. For example, Id "150" with a matching entry becomes
            // that entry's EncodeTags. A non-numeric Id leaves the whole result unchanged.
            if (!string.IsNullOrEmpty(observationResult.ObservationCode.Id))
            {
                uint keytag=0;
                if (UInt32.TryParse(observationResult.ObservationCode.Id, out keytag))
                {
                    InitParamEntity paramEntity = GetCodingSystemParameterFromTag(keytag);
                    if (paramEntity != null)
                    {
                        observationResult.ObservationCode.Id = paramEntity.EncodeTags;
                        observationResult.ObservationCode.Test = paramEntity.ParameterLabel;
                        observationResult.ObservationCode.CodingSystem = paramEntity.EncodeSystem;
                    }

                    // The unit lookup runs even when the parameter itself has no configuration
                    // entry, so Units can be filled while the code keeps its numeric Id.
                    InitParamEntity paramEntityUnit = GetCodingSystemParameterFromTag(GetParaUnit_Fun(keytag));
                    if (paramEntityUnit != null)
                    {
                        observationResult.Units.Id = paramEntityUnit.EncodeTags;
                        observationResult.Units.Test = paramEntityUnit.ParameterLabel;
                        observationResult.Units.CodingSystem = paramEntityUnit.EncodeSystem;
                    }
                }
                
            }
        }


        private InitParamEntity GetCodingSystemParameterFromTag(uint? tagInfo)
        {
            // Guards the configuration lookup so callers can pass a nullable tag directly and get
            // null back.
            if (tagInfo == null)
            {
                return null;
            }
            return codeSystemConfig.GetCodeSystemInfoByKeyTag(tagInfo);
        }

        private uint? GetTagFromEntityInfo(ObservationID observationInfo)
        {
            // Resolves an incoming OBX code to a numeric tag. The entry is found by encode tag,
            // and then its label and coding system must both equal the received Test and
            // CodingSystem by ordinal string equality.
            if (string.IsNullOrEmpty(observationInfo.Id))
            {
                return null;
            }
            
            InitParamEntity entityInfo = codeSystemConfig.GetCodeSystemInfoByEncodeTag(observationInfo.Id);
            if (entityInfo == null)
            {
                return null;
            }
            // For example, an Id that matches an entry but arrives with a different label text or
            // different letter case yields null, and the request is rejected.
            if( entityInfo.ParameterLabel == observationInfo.Test &&
                entityInfo.EncodeSystem == observationInfo.CodingSystem)
            {
                return entityInfo.Keytags;
            }

            return null;
        }

        
        /// <summary>
        /// 解析远程查询请求
        /// </summary>
        /// <param name="list"></param>
        private void GetSumaryRequestInfo(List<RequestInfo> list)
        {
            // Builds one RetrieveSpecificInfo from the request's key/value pairs. Unknown keys are
            // ignored, and a repeated key overwrites the earlier value.
            RetrieveSpecificInfo summaryInfo = new RetrieveSpecificInfo();
            foreach (RequestInfo info in list)
            {
                switch (info.Key)
                {
                    case "patientID":
                        // The value is split into ^ components, with the ID in the first and the
                        // assigning authority in the fourth, split by &. For example,
                        // "123^^^HOSP&1.2.3&ISO" gives Id "123", ID "HOSP", Info "1.2.3" and Type
                        // "ISO".
                        string[] items = info.Value.Split('^');
                        if (!string.IsNullOrEmpty(items[0]))
                        {
                            summaryInfo.patientID.Id = items[0];
                        }
                        if (items.Length >= 4)
                        {
                            if (!string.IsNullOrEmpty(items[3]))
                            {
                                string[] item = items[3].Split('&');
                                // One to three subcomponents are copied in order. Four or more
                                // leave the assigning authority unset.
                                if (item.Length == 1)
                                {
                                    summaryInfo.patientID.AssignAuthority.ID = item[0];
                                }
                                else if (item.Length == 2)
                                {
                                    summaryInfo.patientID.AssignAuthority.ID = item[0];
                                    summaryInfo.patientID.AssignAuthority.Info = item[1];
                                }
                                else if (item.Length == 3)
                                {
                                    summaryInfo.patientID.AssignAuthority.ID = item[0];
                                    summaryInfo.patientID.AssignAuthority.Info = item[1];
                                    summaryInfo.patientID.AssignAuthority.Type = item[2];
                                }
                            }
                        }
                        break;
                    case "lowerDateTime":
                        summaryInfo.lowerDateTime = DataExchangeToDataTimeFormString(info.Value);
                        break;
                    case "upperDateTime":
                        summaryInfo.upperDateTime = DataExchangeToDataTimeFormString(info.Value);
                        break;
                    case "mostRecentResults":
                        // int.Parse throws on non-numeric or out-of-range text. There is no catch
                        // in this method, so the exception reaches the caller and no response is
                        // sent.
                        summaryInfo.mostRecentResults =int.Parse(info.Value);
                        break;
                    default:
                        break;
                }
            }
            // When no summary handler is assigned, nothing is sent back, so the HTTP request gets
            // no response from this path.
            if (GetSummaryInfor != null)
            {
                SendRetrieveInformation(GetSummaryInfor(summaryInfo));
            }
        }

        /// <summary>
        /// 根据引用获取文档的内容
        /// </summary>
        /// <param name="list"></param>
        private void GetDocumentRequestInfo(List<RequestInfo> list)
        {
            // Only documentUID and preferredContentType are read. Other keys are ignored, and a
            // repeated key overwrites the earlier value.
            RetrieveDocumentInfo documentInfo = new RetrieveDocumentInfo();

            foreach (RequestInfo info in list)
            {
                switch (info.Key)
                {
                    case "documentUID":
                        documentInfo.documentUID =info.Value;
                        break;
                    case "preferredContentType":
                        documentInfo.preferredContentType = info.Value;
                        break;
                    default:
                        break;
                }
            }
            // As with the summary request, an unassigned handler means no response is sent from
            // here.
            if (GetDocumentInfor != null)
            {
                SendRetrieveInformation(GetDocumentInfor(documentInfo));
            }
        }

        /// <summary>
        /// 发送http response 响应信息
        /// </summary>
        /// <param name="messageInfo"></param>
        private void SendRetrieveInformation(string messageInfo)
        {
            // A null or empty handler result is answered with the fixed text "http server reject".
            // Any other text is sent unchanged as the response body.
            if (string.IsNullOrEmpty(messageInfo))
            {
                //发送回复信息
                serverHttp.SendHttpResponse("http server reject");
                
            }
            else
            {
                //发送回复信息
                serverHttp.SendHttpResponse(messageInfo);

            }
        }


        /// <summary>
        /// 解析消息头信息
        /// </summary>
        /// <param name="messageData">报文信息</param>
        /// <param name="msh">msh</param>
        /// <param name="destData">目的IP</param>
        private void GetMessageHeaderData(HL7BaseInfo messageData, MSH msh, string destData = null)
        {
            // Copies version, control ID, trigger event, sending application and facility, and the
            // first character set from MSH into messageData. Nothing is copied when either
            // argument is null. An exception is logged, and fields already set stay set.
            try
            {
                if (msh != null && messageData != null)
                {
                    messageData.msgVersion = msh.VersionID.VersionID.Value;
                    messageData.messageID = msh.MessageControlID.Value;
                    messageData.eventType = msh.MessageType.TriggerEvent.Value;

                    //发送者信息
                    messageData.ReveiveApp.ID = msh.SendingApplication.NamespaceID.Value;
                    messageData.ReveiveApp.Info = msh.SendingApplication.UniversalID.Value;
                    messageData.ReveiveApp.Type = msh.SendingApplication.UniversalIDType.Value;

                    messageData.ReceiveFacility.ID = msh.SendingFacility.NamespaceID.Value;
                    messageData.ReceiveFacility.Info = msh.SendingFacility.UniversalID.Value;
                    messageData.ReceiveFacility.Type = msh.SendingFacility.UniversalIDType.Value;

                    messageData.encode = msh.GetCharacterSet(0).Value;

                    // destData defaults to null, so callers that omit it clear any earlier
                    // destination value.
                    messageData.destination = destData;
                }
            }
            catch (Exception ex)
            {
                logger.logger.Error("Parse message header error,\r\n," + "{0}", ex.Message.ToString());
            }
        }

        /// <summary>
        /// 根据不同的字段类型获取字段内容
        /// </summary>
        /// <param name="field">字段类型接口 </param>
        /// <param name="position">字段位置</param>
        /// <param name="subposition">子字段位置</param>
        private object GetContentFromField(IType field, string position, string subposition)
        {
            // Dispatches on the HL7 data type name to the matching typed overload. When the
            // runtime object is a Varies, for example an OBX-5 value, the Varies overload is used
            // instead, because an `as` cast to the concrete type would give null. Only PL and XCN
            // use subposition, and TS takes no position.
            if (field != null)
            {
                switch (field.TypeName)
                {
                    case "SI":
                        return GetContentFromField(field as SI, position);
                    case "CE":
                        if (field.GetType().Equals(typeof(Varies)))
                        {
                            return GetContentFromField(field as Varies);
                        }
                        else
                        {
                            return GetContentFromField(field as CE, position);
                        }
                    case "ST":
                        if (field.GetType().Equals(typeof(Varies)))
                        {
                            return GetContentFromField(field as Varies);
                        }
                        else
                        {
                            return GetContentFromField(field as ST, position);
                        }
                    case "NM":
                        if (field.GetType().Equals(typeof(Varies)))
                        {
                            return GetContentFromField(field as Varies);
                        }
                        else
                        {
                            return GetContentFromField(field as NM, position);
                        }

                    case "TX":
                        if (field.GetType().Equals(typeof(Varies)))
                        {
                            return GetContentFromField(field as Varies);
                        }
                        else
                        {
                            return GetContentFromField(field as TX, position);
                        }
                    case "MA":
                        if (field.GetType().Equals(typeof(Varies)))
                        {
                            return GetContentFromField(field as Varies);
                        }
                        else
                        {
                            return GetContentFromField(field as MA, position);
                        }
                    case "WAV":
                        if (field.GetType().Equals(typeof(Varies)))
                        {
                            return GetContentFromField(field as Varies);
                        }
                        else
                        {
                            return GetContentFromField(field as WAV, position);
                        }
                    case "IS":
                        return GetContentFromField(field as IS, position);
                    case "TS":
                        return GetContentFromField(field as TS);
                    case "TQ":
                        return GetContentFromField(field as TQ, position);
                    case "CX":
                        return GetContentFromField(field as CX, position);
                    case "ID":
                        return GetContentFromField(field as ID, position);
                    case "DLN":
                        return GetContentFromField(field as DLN, position);
                    case "XPN":
                        return GetContentFromField(field as XPN, position);
                    case "XAD":
                        return GetContentFromField(field as XAD, position);
                    case "PL":
                        return GetContentFromField(field as PL, position, subposition);
                    case "FC":
                        return GetContentFromField(field as FC, position);
                    case "EI":
                        return GetContentFromField(field as EI, position);
                    case "XCN":
                        return GetContentFromField(field as XCN, position, subposition);
                    case "NDL":
                        return GetContentFromField(field as NDL, position);
                    case "XTN":
                        return GetContentFromField(field as XTN, position);
                    case "VR":
                        return GetContentFromField(field as VR, position);
                    case "SPS":
                        return GetContentFromField(field as SPS, position);
                    default:
                        break;
                }
            }
            // A null field, or a type name not listed above, yields null.
            return null;
        }

        private object GetContentFromField(SPS sps, string position)
        {
            // Position "" or "1" returns the specimen source identifier, "2" the additives
            // identifier and "3" the collection method. Any other position returns null.
            object ambiguousResult = null;
            if (sps != null)
            {
                switch (position)
                {
                    case "":
                    case "1":
                        ambiguousResult = sps.SpecimenSourceNameOrCode.Identifier.Value;
                        break;
                    case "2":
                       ambiguousResult = sps.Additives.Identifier.Value;
                        break;
                    case "3":
                        ambiguousResult = sps.SpecimenCollectionMethod.Value;
                        break;

                }
            }
            return ambiguousResult;
        }

        private object GetContentFromField(VR vr, string position)
        {
            // Position "" or "1" returns the first data code value and "2" the last. Any other
            // position returns null.
            object ambiguousResult = null;
            if (vr != null)
            {
                switch (position)
                {
                    case "":
                    case "1":
                        ambiguousResult = vr.FirstDataCodeValue.Value;
                        break;
                    case "2":
                        ambiguousResult = vr.LastDataCodeValue.Value;
                        break;

                }
            }
            return ambiguousResult;
        }
        /// <summary>
        /// SI value
        /// </summary>
        /// <param name="si"></param>
        /// <param name="position"></param>
        private object GetContentFromField(SI si, string position)
        {
            object ambiguousResult = null;
            if (si != null)
            {
                // SI has no components, so "", "0" and "1" all return the whole value. Any other
                // position returns null.
                switch (position)
                {
                    case "":
                    case "0":
                    case "1":
                        ambiguousResult = si.Value;
                        break;
                }
            }
            return ambiguousResult;
        }

        /// <summary>
        /// CE value
        /// </summary>
        /// <param name="ce"></param>
        /// <param name="position"></param>
        private object GetContentFromField(CE ce, string position)
        {
            object ambiguousResult = null;
            if (ce != null)
            {
                // Positions "1" to "6" select the CE components in order, and "" and "0" act like
                // "1". For example, "2" returns the text and "3" the coding system name. Other
                // positions return null.
                switch (position)
                {
                    case "":
                    case "0":
                    case "1":
                        ambiguousResult = ce.Identifier.Value;
                        break;
                    case "2":
                        ambiguousResult = ce.Text.Value;
                        break;
                    case "3":
                        ambiguousResult = ce.NameOfCodingSystem.Value;
                        break;
                    case "4":
                        ambiguousResult = ce.AlternateIdentifier.Value;
                        break;
                    case "5":
                        ambiguousResult = ce.AlternateText.Value;
                        break;
                    case "6":
                        ambiguousResult = ce.NameOfAlternateCodingSystem.Value;
                        break;
                }
            }
            return ambiguousResult;
        }

        /// <summary>
        /// WAV value
        /// </summary>
        /// <param name="wav"></param>
        /// <param name="position"></param>
        private object GetContentFromField(WAV wav, string position)
        {
            object ambiguousResult = null;

            return ambiguousResult;
           
        }
    }
}
