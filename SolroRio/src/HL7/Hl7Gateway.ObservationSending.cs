/*
 * Builds outgoing HL7 v2.5 messages with NHapi and hands the encoded bytes to the gateway's
 * transport methods. The messages are ORU^W01 report results, ORF^R04 and QSB query responses, and
 * ORU^R01/R40 observation messages. Each sender fills a new message in a fixed order: MSH header,
 * then PID/PV1 via SetPatientInfo and SetDeviceBaseInfor, then order or observation content. It
 * then encodes with the shared parser and turns the text into bytes with messagEncoding.
 * SetMessageHeaderInfo reads the message code and trigger event to build the control ID, so
 * callers set MessageType before calling it. Each failure is logged or reported and ends the send
 * with false.
 */
using SolroRio.ParameterDefine;
using NHapi.Base.Parser;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using System;
using System.Text;
using NHapi.Base.Model;
using NHapi.Model.V25.Group;
using NHapi.Base.Util;
using NLog;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Sends a report as ORU^W01 to assignAddress, returning false if any segment fails to fill
        /// or the encode throws; otherwise it returns the transport's result.
        /// </summary>
        public bool SendORU_W01(ReportInfor report, string version, string assignAddress)
        {
            bool result = true;
            string str = null;
            string msgCtrlId = null;
            string errorStr = null;

            ORU_W01 oru_W01 = new ORU_W01();
            try
            {
                if (oru_W01.MSH != null)
                {
                    oru_W01.MSH.MessageType.MessageCode.Value = "ORU";
                    oru_W01.MSH.MessageType.TriggerEvent.Value = "W01";
                    oru_W01.MSH.MessageType.MessageStructure.Value = "ORU_W01";

                    // MessageType must already be set here, because the header method builds the
                    // control ID from the message code and trigger event.
                    result = SetMessageHeaderInfo(oru_W01.MSH, version, ref errorStr);
                    if (!result)
                    {
                        return false;
                    }

                    // Kept for error notifications and for the send call; it stays null if MSH is
                    // absent.
                    msgCtrlId = oru_W01.MSH.MessageControlID.Value;
                }

                //set patient info
                if (oru_W01.GetPATIENT_RESULT(0).PATIENT != null)
                {
                    // NHapi creates the PATIENT_RESULT repetition on first access, so index 0 is
                    // filled here and reused in the following calls.
                    result = SetPatientInfo(report.PatientInfor, oru_W01.GetPATIENT_RESULT(0).PATIENT.PID, oru_W01.GetPATIENT_RESULT(0).PATIENT.VISIT.PV1);
                    if (!result)
                    {
                        logger.DataLog(GatewayLogLevels.errError, "Set patient info error.");
                        return false;
                    }
                }

                // Only the first ORDER_OBSERVATION is used; one OBR carries the request, and every
                // result goes into OBX segments under it.
                if (oru_W01.GetPATIENT_RESULT(0).GetORDER_OBSERVATION(0) != null)
                {
                    ORU_W01_ORDER_OBSERVATION order_info = oru_W01.GetPATIENT_RESULT(0).GetORDER_OBSERVATION(0);

                    //set request Info
                    result = SetObservReportRequest(report.ReportRequest, order_info.OBR, ref errorStr);
                    if (!result)
                    {
                        // A request failure raises a SendMessageFailed notification, while a
                        // result failure below is only logged.
                        SendExceptionErrorNotify(ErrorType.SendMessageFailed, msgCtrlId, errorStr);
                        return false;
                    }

                    //set result info
                    if (report.ResultList.Count > 0)
                    {
                        // NHapi creates group repetitions in index order, so results must be
                        // visited sequentially from 0 to map one-to-one onto OBSERVATION
                        // repetitions.
                        for (int obirIndex = 0; obirIndex < report.ResultList.Count; obirIndex++)
                        {
                            result = SetObservReportResult(report.ResultList[obirIndex], order_info.GetOBSERVATION(obirIndex).OBX, ref errorStr);
                            if (!result)
                            {
                                logger.DataLog(GatewayLogLevels.errError, errorStr);
                                return false;
                            }

                            // Numbers any OBX left without a set ID by its 1-based position; for
                            // example, the third result (index 2) gets "3".
                            if (string.IsNullOrEmpty(order_info.GetOBSERVATION(obirIndex).OBX.SetIDOBX.Value))
                            {
                                order_info.GetOBSERVATION(obirIndex).OBX.SetIDOBX.Value = Convert.ToString(obirIndex + 1);
                            }
                        }
                    }
                }

                // Encoding happens inside the try so an encoder exception takes the
                // notify-and-return-false path.
                str = parser.Encode(oru_W01); 
                logger.DataLog(GatewayLogLevels.logTrace, string.Format("Send Data:\n{0}", str));

                oru_W01 = null;
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, ex.ToString());
                // The notification text is the message structure name rather than the exception
                // text; the full exception is logged just above.
                SendExceptionErrorNotify(ErrorType.SendMessageFailed, msgCtrlId, "ORU_W01");
                return false;
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("send{0}to his system...", msgCtrlId));
            // Reached only after a successful encode, so str is non-null here.
            return SendHl7Message(messagEncoding.GetBytes(str), msgCtrlId, assignAddress);
        }

        /// <summary>
        /// Answers a query with ORF^R04, copying query details from the incoming QRD/QRF and
        /// acknowledging with ackType, which defaults to Accept.
        /// </summary>
        private bool SendORF_R04(string destInfor, QRD qrd, QRF qrf, DeviceInforList deviceInforList, AcknownledgemenType ackType = AcknownledgemenType.Accept)
        {
            string encodeMsg = null;
            ORF_R04 orfMsg = new ORF_R04();

            orfMsg.MSH.MessageType.MessageCode.Value = "ORF";
            orfMsg.MSH.MessageType.TriggerEvent.Value = "R04";
            orfMsg.MSH.MessageType.MessageStructure.Value = "ORF_R04";
            // Uses SetContentInforToMSH instead of SetMessageHeaderInfo; the control ID it may set
            // is then replaced by the incoming message ID.
            SetContentInforToMSH(orfMsg.MSH, deviceInforList.otherInfor.msgVersion, true);
            orfMsg.MSH.MessageControlID.Value = deviceInforList.otherInfor.messageID;

            // MSA echoes the same message ID as MSH so the receiver can match this response to its
            // query.
            orfMsg.MSA.AcknowledgmentCode.Value = GetACKCode(ackType);
            orfMsg.MSA.MessageControlID.Value = deviceInforList.otherInfor.messageID;

            //set QRD data
            if (qrd != null)
            {
                // When qrd is null, the QRD fields are left unset and the message is still sent.
                orfMsg.QRD.QueryDateTime.Time.Value = qrd.QueryDateTime.Time.Value;
                orfMsg.QRD.QueryFormatCode.Value = qrd.QueryFormatCode.Value;
                orfMsg.QRD.QueryPriority.Value = qrd.QueryPriority.Value;
                orfMsg.QRD.QueryID.Value = qrd.QueryID.Value;
                // Only the first what-subject filter repetition is copied, and only if the query
                // carried at least one.
                if (qrd.WhatSubjectFilterRepetitionsUsed > 0)
                {
                    orfMsg.QRD.GetWhatSubjectFilter(0).Identifier.Value = qrd.GetWhatSubjectFilter(0).Identifier.Value;
                }
            }

            //set QRF data
            if (qrf != null)
            {
                // The first where-subject filter is always copied, and every other-query subject
                // filter repetition is copied in order.
                orfMsg.GetQRF(0).GetWhereSubjectFilter(0).Value = qrf.GetWhereSubjectFilter(0).Value;
                for (int i = 0; i < qrf.OtherQRYSubjectFilterRepetitionsUsed; i++)
                {
                    orfMsg.GetQRF(0).GetOtherQRYSubjectFilter(i).Data = qrf.GetOtherQRYSubjectFilter(i).Data;
                }
            }

            //Set device info
            for (int i = 0; i < deviceInforList.lstDevice.Count; i++)
            {
                // Each device gets its own QUERY_RESPONSE repetition at the same index, created on
                // access in order 0, 1, 2 and so on.
                PID pid = orfMsg.GetQUERY_RESPONSE(i).PATIENT.PID;
                PV1 pv1 = orfMsg.GetQUERY_RESPONSE(i).PATIENT.PV1;

                /// 设置病人信息
                if (!SetPatientInfo(deviceInforList.lstDevice[i].patientInfor, pid, pv1))
                {
                    logger.DataLog(GatewayLogLevels.errError,
                        string.Format("Encode ORF_R04 patient info error"));
                    return false;
                }

                //设置设备信息
                if (!SetDeviceBaseInfor(deviceInforList.lstDevice[i].deviceBaseInfor, pv1, pid))
                {
                    logger.DataLog(GatewayLogLevels.errError,
                        string.Format("Encode ORF_R04 patient info error"));
                    return false;
                }
            }

            //Set observ data
            if (deviceInforList.lstDevice.Count > 0 && deviceInforList.lstDevice[0].ParaModules.Count > 0)
            {
                ObsDataInfo obsDataInfo = new ObsDataInfo();
                // The first device's parameter time becomes the observation time for every
                // converted parameter below.
                obsDataInfo.ObsInfo.ObservDataOrTime = deviceInforList.lstDevice[0].GetPhyParaTime;
                foreach (var paraModule in deviceInforList.lstDevice[0].ParaModules)
                {
                    foreach (var paraAttri in paraModule.ParamList)
                    {
                        obsDataInfo.ObsResultList.Add(ParamAttributeDataExchange(paraAttri));
                    }
                }
                // Observation content is added by DoEncodeORF_R04, which returns the final encoded
                // text.
                encodeMsg = DoEncodeORF_R04(orfMsg, obsDataInfo, deviceInforList.otherInfor.msgVersion);
            }
            else
            {
                encodeMsg = parser.Encode(orfMsg);
            }

            logger.DataLog(GatewayLogLevels.logInfo, string.Format("Send ORF_R04:{0}", destInfor));
            // The response goes back to destInfor through ResponseMessage, not through
            // SendHl7Message.
            return ResponseMessage(messagEncoding.GetBytes(encodeMsg), destInfor);
        }

        /// <summary>
        /// Builds a QSB_Q12 query response with one QUERY_RESPONSE per device. MSH gets only its
        /// message type here, and no header defaults or control ID are set.
        /// </summary>
        public bool SendQSB_Q12(DeviceInforList deviceInforList)
        {
            QSB_Q12 qsbMsg = new QSB_Q12();

            //设置头信息
            qsbMsg.MSH.MessageType.MessageCode.Value = "QSB";
            qsbMsg.MSH.MessageType.TriggerEvent.Value = "Z12";
            qsbMsg.MSH.MessageType.MessageStructure.Value = "QSB_Q12";

            // The query tag echoes the caller's query ID so the answer can be matched to the
            // query.
            qsbMsg.QAK.QueryTag.Value = deviceInforList.QueryId;

            if (deviceInforList.lstDevice.Count > 0)
            {
                // The method returns from inside this loop as soon as one encode yields text. With
                // two devices, device 0 is filled, encoded and sent, and device 1 is reached only
                // if that encode came back empty.
                for (int i = 0; i < deviceInforList.lstDevice.Count; i++)
                {
                    QSB_Q12_QUERY_RESPONSE rspInstance = qsbMsg.GetQUERY_RESPONSE(i);

                    /// 设置患者信息
                    if (!SetPatientInfo(deviceInforList.lstDevice[i].patientInfor, 
                        rspInstance.PATIENT.PID, 
                        rspInstance.PATIENT.VISIT.PV1))
                    {
                        return false;
                    }

                    //设置设备信息
                    if (!SetDeviceBaseInfor(deviceInforList.lstDevice[i].deviceBaseInfor, 
                        rspInstance.PATIENT.VISIT.PV1, 
                        rspInstance.PATIENT.PID))
                    {
                        return false;
                    }

                    //设置参数数据信息
                    ObsDataInfo obsDataInfo = new ObsDataInfo();
                    // A null parameter time leaves the ObsDataInfo default in place instead of
                    // overwriting it.
                    if (deviceInforList.lstDevice[i].GetPhyParaTime != null)
                    {
                        obsDataInfo.ObsInfo.ObservDataOrTime = deviceInforList.lstDevice[i].GetPhyParaTime;
                    }

                    // Every parameter of every module on this device is converted into one
                    // observation result, in module then parameter order.
                    foreach (var paraModule in deviceInforList.lstDevice[i].ParaModules)
                    {
                        foreach (var para in paraModule.ParamList)
                        {
                            obsDataInfo.ObsResultList.Add(ParamAttributeDataExchange(para));
                        }
                    }

                    string encodeMsg = DoEncodeQSB_Q12(qsbMsg, obsDataInfo, deviceInforList.otherInfor.msgVersion);
                    if (!string.IsNullOrEmpty(encodeMsg))
                    {
                        return ResponseMessage(messagEncoding.GetBytes(encodeMsg), deviceInforList.otherInfor.destination);
                    }
                }
            }

            // Reached when there are no devices or every encode produced empty text.
            return false;
        }

        /// <summary>
        /// Sends observation data as ORU^R01 through SendRealTimeDataToNet, using the caller's
        /// message control ID instead of a generated one.
        /// </summary>
        public bool SendORU_R01(ObsDataInfo obsDataInfo, string version, string address)
        {
            bool result = true;
            String encodeMsg = null;
            String gwCtrlId = String.Empty;

            try
            {
                ORU_R01 oru_R01 = new ORU_R01();
                oru_R01.MSH.MessageType.MessageCode.Value = "ORU";
                oru_R01.MSH.MessageType.TriggerEvent.Value = "R01";
                oru_R01.MSH.MessageType.MessageStructure.Value = "ORU_R01";

                // The ref argument receives error text on failure; the name gwCtrlId does not mean
                // it holds a control ID.
                result = SetMessageHeaderInfo(oru_R01.MSH, version, ref gwCtrlId);
                if (!result)
                {
                    return false;
                }
                // Replaces the control ID generated in the header with the one carried in the
                // observation data, so the sent ID matches HeadInfo.
                oru_R01.MSH.MessageControlID.Value = obsDataInfo.HeadInfo.MessageControlID;

                //set patient info
                result = SetPatientInfo(obsDataInfo.PatientInfo, oru_R01.GetPATIENT_RESULT().PATIENT.PID, oru_R01.GetPATIENT_RESULT().PATIENT.VISIT.PV1);
                if (!result)
                {
                    logger.DataLog(GatewayLogLevels.errError, "Encode patient info error");
                    return false;
                }

                //set device infomation
                result = SetDeviceBaseInfor(obsDataInfo.DeviceInfo, oru_R01.GetPATIENT_RESULT().PATIENT.VISIT.PV1, oru_R01.GetPATIENT_RESULT().PATIENT.PID);
                if (!result)
                {
                    logger.DataLog(GatewayLogLevels.errError, "Encode device info error");
                    return false;
                }

                // The no-argument accessor returns the first ORDER_OBSERVATION repetition. The
                // skeleton is encoded first, and DoEncodeORUMessage then works on that text
                // through the ref string.
                if (oru_R01.GetPATIENT_RESULT().GetORDER_OBSERVATION() != null)
                {
                    encodeMsg = parser.Encode(oru_R01);
                    result = DoEncodeORUMessage(obsDataInfo, version, ref encodeMsg);
                    if (!result)
                    {
                        logger.DataLog(GatewayLogLevels.errError, string.Format("Encode ORU_R40 with Error"));
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, together with the caller's control ID.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Encode ORU_R01 with Error:{0},\n{1}", obsDataInfo.HeadInfo.MessageControlID, ex.Message.ToString()));
                return false;
            }

            return SendRealTimeDataToNet(messagEncoding.GetBytes(encodeMsg), obsDataInfo.HeadInfo.MessageControlID, address);
        }

        /// <summary>
        /// Same build steps as SendORU_R01 but for ORU^R40. It keeps the generated control ID and
        /// sends through SendHl7Message.
        /// </summary>
        public bool SendORU_R40(ObsDataInfo obsDataInfo, string version, string address)
        {
            bool result = true;
            String encodeMsg = null;

            string gwCtrlId = string.Empty;
            string msgCtrlId = null;

            ORU_R40 oru_R40 = new ORU_R40();
            try
            {
                // Set msh
                oru_R40.MSH.MessageType.MessageCode.Value = "ORU";
                oru_R40.MSH.MessageType.TriggerEvent.Value = "R40";
                oru_R40.MSH.MessageType.MessageStructure.Value = "ORU_R40";
                result = SetMessageHeaderInfo(oru_R40.MSH, version, ref gwCtrlId);
                if (!result)
                {
                    return false;
                }
                // Captured after the header succeeds; it is the ID passed to the transport at the
                // end.
                msgCtrlId = oru_R40.MSH.MessageControlID.Value;

                //set patient info
                result = SetPatientInfo(obsDataInfo.PatientInfo, oru_R40.GetPATIENT_RESULT().PATIENT.PID, oru_R40.GetPATIENT_RESULT().PATIENT.VISIT.PV1);
                if (!result)
                {
                    logger.DataLog(GatewayLogLevels.errError, "Encode patient info error");
                    return false;
                }

                //set device infomation
                result = SetDeviceBaseInfor(obsDataInfo.DeviceInfo, oru_R40.GetPATIENT_RESULT().PATIENT.VISIT.PV1, oru_R40.GetPATIENT_RESULT().PATIENT.PID);
                if (!result)
                {
                    logger.DataLog(GatewayLogLevels.errError, "Encode device info error");
                    return false;
                }

                if (oru_R40.GetPATIENT_RESULT().GetORDER_OBSERVATION() != null)
                {
                    encodeMsg = parser.Encode(oru_R40);

                    result = DoEncodeORUMessage(obsDataInfo, version, ref encodeMsg);
                    if (!result)
                    {
                        logger.DataLog(GatewayLogLevels.errError, string.Format("Encode ORU_R40 with Error"));
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, "Encode ORU_R40 with Error:" + ex.Message.ToString());
                return false;
            }

            return SendHl7Message(messagEncoding.GetBytes(encodeMsg), msgCtrlId, address);
        }

        /// <summary>
        /// Writes the device ID and info into PID or PV1 at locations given by the default
        /// PersonInforSetting. It returns false for a null device or an exception, and true
        /// otherwise, even when both values are empty.
        /// </summary>
        private bool SetDeviceBaseInfor(DeviceData deviceBaseInfor, PV1 pv1, PID pid)
        {
            bool result = true;

            try
            {
                if (deviceBaseInfor == null)
                {
                    // Returns without logging, so callers' own log lines are the only record of
                    // this case.
                    return false;
                }

                PersonInforSetting hl7DataSetting = PersonInforSetting.Default;

                //设置设备的ID信息
                if (!string.IsNullOrEmpty(deviceBaseInfor.ID))
                {
                    // SetContentToPIDOrPV1 takes both segments and the configured target, so the
                    // setting decides which segment gets the value.
                    SetContentToPIDOrPV1(deviceBaseInfor.ID, hl7DataSetting.MonitorID, pid, pv1);
                }

                //设置设备的Infor
                if (!string.IsNullOrEmpty(deviceBaseInfor.Info))
                {
                    SetContentToPIDOrPV1(deviceBaseInfor.Info, hl7DataSetting.MonitorInfo, pid, pv1);
                }

                result = true;
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("SetDeviceInfor Function Error,\n{0}", ex.Message.ToString()));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Fills MSH from gateway configuration. Each empty config value falls back to a fixed
        /// default, and errors are reported through errorInfo and a false return.
        /// </summary>
        private bool SetMessageHeaderInfo(MSH msh, string version, ref string errorInfo)
        {
            bool result = true;
            if (msh == null)
            {
                // A null header is reported only through errorInfo, without a log entry.
                errorInfo = string.Format("Set hl7 message header msh is Null!");
                return false;
            }
            try
            {
                if (string.IsNullOrEmpty(config.FieldCharacter))
                {
                    msh.FieldSeparator.Value = "|";
                }
                else
                {
                    msh.FieldSeparator.Value = config.FieldCharacter;
                }

                if (string.IsNullOrEmpty(config.EncodingCharacters))
                {
                    msh.EncodingCharacters.Value = "^~\\&";
                }
                else
                {
                    msh.EncodingCharacters.Value = config.EncodingCharacters;
                }

                if (string.IsNullOrEmpty(config.GatewayID))
                {
                    msh.SendingApplication.NamespaceID.Value = "BRALETIA";
                }
                else
                {
                    msh.SendingApplication.NamespaceID.Value = config.GatewayID;
                }

                if (string.IsNullOrEmpty(config.GatewayFacility))
                {
                    msh.SendingFacility.NamespaceID.Value = "Gateway";
                }
                else
                {
                    msh.SendingFacility.NamespaceID.Value = config.GatewayFacility;
                }

                if (string.IsNullOrEmpty(config.HisID))
                {
                    msh.ReceivingApplication.NamespaceID.Value = "HIS";
                }
                else
                {
                    msh.ReceivingApplication.NamespaceID.Value = config.HisID;
                }

                if (string.IsNullOrEmpty(config.HisFacility))
                {
                    msh.ReceivingFacility.NamespaceID.Value = "HIS System";
                }
                else
                {
                    msh.ReceivingFacility.NamespaceID.Value = config.HisFacility;
                }

                // Message time is local time at second precision.
                msh.DateTimeOfMessage.Time.SetLongDateWithSecond(DateTime.Now);

                // The control ID is built from the message code and trigger event, which is why
                // callers set MessageType before calling this method.
                string msgCtrlIdStr = CreateGatewayControlId(msh.MessageType.MessageCode.Value, msh.MessageType.TriggerEvent.Value);
                if (string.IsNullOrEmpty(msgCtrlIdStr))
                {
                    // Fallback ID joins code, trigger and the current time, such as
                    // ORU-W01-<time>. DateTime.ToString uses the current culture, so the time
                    // part's format varies by system.
                    msh.MessageControlID.Value = string.Format("{0}-{1}-{2}", msh.MessageType.MessageCode.Value, msh.MessageType.TriggerEvent.Value, DateTime.Now.ToString());
                }
                else
                {
                    msh.MessageControlID.Value = msgCtrlIdStr;
                }

                if (string.IsNullOrEmpty(config.ProcessingID))
                {
                    msh.ProcessingID.ProcessingID.Value = "P";
                }
                else
                {
                    msh.ProcessingID.ProcessingID.Value = config.ProcessingID;
                }

                if (string.IsNullOrEmpty(version))
                {
                    // An empty version argument defaults to 2.5, matching the NHapi V25 model used
                    // for these messages.
                    msh.VersionID.VersionID.Value = "2.5";
                }
                else
                {
                    msh.VersionID.VersionID.Value = version;
                }

                if (string.IsNullOrEmpty(config.Encode))
                {
                    // Only the first character-set repetition is set.
                    msh.GetCharacterSet(0).Value = "UNICODE UTF-8";
                }
                else
                {
                    msh.GetCharacterSet(0).Value = config.Encode;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; errorInfo carries a fixed summary back to
                // the caller.
                errorInfo = "Set hl7 message header error.";
                logger.DataLog(GatewayLogLevels.errError,
                    string.Format("{0},\n{1}", errorInfo, ex.Message.ToString()));
                return false;
            }

            return result;
        }
    }
}
