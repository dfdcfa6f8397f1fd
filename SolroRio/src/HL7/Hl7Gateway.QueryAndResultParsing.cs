/*
 * Decodes incoming HL7 v2.5 messages, already parsed by NHapi, into the gateway's own data objects
 * and hands them to event callbacks. Each parser returns an AcknownledgemenType of Accept, Reject
 * or Error for the caller to answer with. The response parsers for RSP_K21, RSP_K22, RSP_K23,
 * RSP_ZV2, ADR_A19 and ADT_A19 build a QueryResult of patients, then find the matching pending
 * entry in the shared queryList by rebuilding its query tag, remove it, and pass the result to
 * GetQueryResult; DSR_Q03 passes its result on without that lookup. QSB_Q16 and QRY_R02 are
 * inbound requests that are checked field by field and forwarded to GetDataSubscribeOrQuery or the
 * device-list callbacks, and QRY_R02 replies through SendORF_R04. ORU_R01 builds a ReportInfor and
 * raises ReceiveReportData, and every event is null-checked first, so an unsubscribed event leaves
 * the default result in place.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using NLog;
using NHapi.Base.Model;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using NHapi.Model.V25.Datatype;
using SolroRio.ParameterDefine;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        #region Events
 
        /// <summary>
        /// Turns an RSP_K21 query response into a QueryResult and delivers it to the pending query
        /// it answers. Patients come from every QUERY_RESPONSE group, each decoded by
        /// ParsePatientInfor from its PID and PV1, and the first failure aborts the whole message.
        /// The result becomes Accept or Reject only when a queryList entry matches the QPD query
        /// tag and GetQueryResult is subscribed. Otherwise it stays Error even when every patient
        /// parsed. errorInfor is handed through to ParsePatientInfor and overwritten in the catch.
        /// </summary>
        AcknownledgemenType ParseRspK21(RSP_K21 message,ref string errorInfor)
        {
            // Error is the starting value, so a response that matches no pending query, or arrives
            // with no GetQueryResult subscriber, is reported as Error.
            AcknownledgemenType ret = AcknownledgemenType.Error;
            try
            {
                QueryResult queryResult = new QueryResult();
                // Header data is copied only when MSH is present; without it messageData stays as
                // the QueryResult constructor left it.
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryResult.messageData, message.MSH);
                }
                //get queryId
                queryResult.queryId = GetQuerySender(message.QPD.QueryTag.Value);//uid
                //get patient data
                for (int i = 0; i < message.QUERY_RESPONSERepetitionsUsed; ++i)
                {
                    PatInfor patientInfor = new PatInfor();
                    // A single undecodable patient fails the message: no partial result is
                    // delivered, SendError is raised with the query id, and the pending query is
                    // dropped so it is not left waiting.
                    if (!ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(i).PID, message.GetQUERY_RESPONSE(i).PV1, ref errorInfor))
                    {
                        if (SendError != null)
                        {
                            SendError(ErrorType.ReceiveMessageFailed, queryResult.queryId, GetParseExceptionInfo("RSP_K22"));
                        }
                        ret = AcknownledgemenType.Error;
                        // The lookup runs once to test and again to remove. If it finds nothing,
                        // the list is untouched and Error is still returned.
                        if (GetQueryConditionFromQueryId(queryResult.queryId) != null)
                        {
                            queryList.Remove(GetQueryConditionFromQueryId(queryResult.queryId));
                        }
                        return ret;
                    }

                    // Patients keep the order of their QUERY_RESPONSE groups.
                    queryResult.patientInfor.Add(patientInfor);

                }
                // Logged before matching, so the count appears even when no pending query matches.
                logger.DataLog(GatewayLogLevels.logInfo, string.Format("Data Decodede Patient count:{0}", queryResult.patientInfor.Count));
                //发送queryResult
                for (int i = queryList.Count - 1; i >= 0; --i)
                {
                    // The key is the pending queryId, an underscore, then QueryTime as 17 digits:
                    // 4 for year, 2 each for month, day, hour, minute and second, and 3 for
                    // milliseconds. A queryId of 7 gives "7_" followed by those 17 digits. It must
                    // equal the QPD query tag exactly, because the comparison is ordinal and
                    // case-sensitive.
                    string parsequery = string.Format("{0}_{1}", queryList[i].queryId, queryList[i].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    if (message.QPD.QueryTag.Value == parsequery)
                    {
                        // Walking the list from the end lets RemoveAt(i) drop an entry without
                        // shifting the ones still to be visited. Every matching entry is removed,
                        // and each match calls GetQueryResult again with the same result; the last
                        // call decides ret.
                        queryList.RemoveAt(i);
                        if (GetQueryResult != null)
                        {
                            // A false return from the subscriber is reported as Reject, and true
                            // as Accept.
                            if (!GetQueryResult(queryResult))
                            {
                                ret = AcknownledgemenType.Reject;
                            }
                            else
                            {
                                ret = AcknownledgemenType.Accept;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while decoding or inside a subscriber lands here. The
                // result becomes Error, errorInfor is replaced with the text from
                // GetParseExceptionInfo, SendError is raised with a fixed source name, and the
                // stack trace is logged. The pending query is not removed on this path.
                ret = AcknownledgemenType.Error;
                errorInfor = GetParseExceptionInfo("RSP_K22");
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseRSP_K22", errorInfor);
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return ret;
        }

        /// <summary>
        /// Decodes an RSP_K22 query response with the same steps and outcomes as ParseRspK21. It
        /// collects patients from each QUERY_RESPONSE group and aborts on the first failed patient.
        /// It answers Accept or Reject only after matching a pending query by its QPD tag and
        /// finding GetQueryResult subscribed.
        /// </summary>
        AcknownledgemenType ParseRspK22(RSP_K22 message, ref string errorInfor)
        {
            AcknownledgemenType ret = AcknownledgemenType.Error;
            try
            {
                QueryResult queryResult = new QueryResult();
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryResult.messageData, message.MSH);
                }
                //get queryId
                queryResult.queryId = GetQuerySender(message.QPD.QueryTag.Value);//uid
                //get patient data
                for (int i = 0; i < message.QUERY_RESPONSERepetitionsUsed; ++i)
                {
                    PatInfor patientInfor = new PatInfor();
                    // Failure here discards the patients gathered so far; nothing is delivered for
                    // this query.
                    if (!ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(i).PID, message.GetQUERY_RESPONSE(i).PV1, ref errorInfor))
                    {
                        if (SendError != null)
                        {
                            SendError(ErrorType.ReceiveMessageFailed, queryResult.queryId, GetParseExceptionInfo("RSP_K22"));
                        }
                        ret = AcknownledgemenType.Error;
                        if (GetQueryConditionFromQueryId(queryResult.queryId) != null)
                        {
                            // Removes the pending entry found from the GetQuerySender value, not
                            // from the full tag compared in the matching loop below.
                            queryList.Remove(GetQueryConditionFromQueryId(queryResult.queryId));
                        }
                        return ret;
                    }

                    queryResult.patientInfor.Add(patientInfor);

                }
                logger.DataLog(GatewayLogLevels.logInfo, string.Format("Data Decodede Patient count:{0}", queryResult.patientInfor.Count));
                //发送queryResult
                for (int i = queryList.Count - 1; i >= 0; --i)
                {
                    // The same 17-digit timestamp key as in the other QPD-based parsers, so a
                    // query time that loses its milliseconds will never match.
                    string parsequery = string.Format("{0}_{1}", queryList[i].queryId, queryList[i].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    if (message.QPD.QueryTag.Value == parsequery)
                    {
                        // Removal happens before the callback, so the entry is gone even when the
                        // subscriber returns false.
                        queryList.RemoveAt(i);
                        if (GetQueryResult != null)
                        {
                            if (!GetQueryResult(queryResult))
                            {
                                ret = AcknownledgemenType.Reject;
                            }
                            else
                            {
                                ret = AcknownledgemenType.Accept;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The result becomes Error, the fixed RSP_K22 text is reported, and the stack
                // trace is logged; queryList is left as it was.
                ret = AcknownledgemenType.Error;
                errorInfor = GetParseExceptionInfo("RSP_K22");
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseRSP_K22", errorInfor);
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return ret;
        }

        /// <summary>
        /// Decodes an RSP_K23 query response with the same QUERY_RESPONSE loop, QPD tag match and
        /// Accept, Reject or Error outcome as ParseRspK21. Error texts are built for RSP_K23.
        /// </summary>
        AcknownledgemenType ParseRspK23(RSP_K23 message, ref string errorInfor)
        {
            AcknownledgemenType ret = AcknownledgemenType.Error;
            try
            {
                QueryResult queryResult = new QueryResult();
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryResult.messageData, message.MSH);
                }
                //get queryId
                queryResult.queryId = GetQuerySender(message.QPD.QueryTag.Value);//uid
                //get patient data
                for (int i = 0; i < message.QUERY_RESPONSERepetitionsUsed; ++i)
                {
                    PatInfor patientInfor = new PatInfor();
                    // Each group's PID and PV1 go to ParsePatientInfor together; a false return
                    // stops the loop immediately.
                    if (!ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(i).PID, message.GetQUERY_RESPONSE(i).PV1, ref errorInfor))
                    {
                        if (SendError != null)
                        {
                            SendError(ErrorType.ReceiveMessageFailed, queryResult.queryId, GetParseExceptionInfo("RSP_K23"));
                        }
                        ret = AcknownledgemenType.Error;
                        if (GetQueryConditionFromQueryId(queryResult.queryId) != null)
                        {
                            queryList.Remove(GetQueryConditionFromQueryId(queryResult.queryId));
                        }
                        return ret;
                    }

                    queryResult.patientInfor.Add(patientInfor);

                }
                logger.DataLog(GatewayLogLevels.logInfo, string.Format("Data Decodede Patient count:{0}", queryResult.patientInfor.Count));
                //发送queryResult
                for (int i = queryList.Count - 1; i >= 0; --i)
                {
                    // The pending key is rebuilt per entry, so two entries with the same queryId
                    // but different QueryTime values never collide.
                    string parsequery = string.Format("{0}_{1}", queryList[i].queryId, queryList[i].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    if (message.QPD.QueryTag.Value == parsequery)
                    {
                        queryList.RemoveAt(i);
                        if (GetQueryResult != null)
                        {
                            if (!GetQueryResult(queryResult))
                            {
                                ret = AcknownledgemenType.Reject;
                            }
                            else
                            {
                                // Only reached when a pending query matched and GetQueryResult is
                                // subscribed.
                                ret = AcknownledgemenType.Accept;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch leaves queryList unchanged, so a query whose response threw stays
                // pending.
                ret = AcknownledgemenType.Error;
                errorInfor = GetParseExceptionInfo("RSP_K23");
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseRSP_K23", errorInfor);
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return ret;

        }

        /// <summary>
        /// Decodes the RSP_ZV2 query response with the same patient loop, QPD tag match and
        /// outcomes as ParseRspK21. Error texts and the SendError source name are built for
        /// RSP_ZV2.
        /// </summary>
        AcknownledgemenType ParseRspZV2(RSP_ZV2 message, ref string errorInfor)
        {
            AcknownledgemenType ret = AcknownledgemenType.Error;
            try
            {
                QueryResult queryResult = new QueryResult();
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryResult.messageData, message.MSH);
                }
                //get queryId
                queryResult.queryId = GetQuerySender(message.QPD.QueryTag.Value);//uid
                //get patient data
                for (int i = 0; i < message.QUERY_RESPONSERepetitionsUsed; ++i)
                {
                    PatInfor patientInfor = new PatInfor();
                    // Unlike the ADR_A19 and ADT_A19 parsers, the PID is not checked for null
                    // before decoding.
                    if (!ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(i).PID, message.GetQUERY_RESPONSE(i).PV1, ref errorInfor))
                    {
                        if (SendError != null)
                        {
                            SendError(ErrorType.ReceiveMessageFailed, queryResult.queryId, GetParseExceptionInfo("RSP_ZV2"));
                        }
                        ret = AcknownledgemenType.Error;
                        if (GetQueryConditionFromQueryId(queryResult.queryId) != null)
                        {
                            queryList.Remove(GetQueryConditionFromQueryId(queryResult.queryId));
                        }
                        return ret;
                    }

                    queryResult.patientInfor.Add(patientInfor);

                }
                logger.DataLog(GatewayLogLevels.logInfo, string.Format("Data Decodede Patient count:{0}", queryResult.patientInfor.Count));
                //发送queryResult
                for (int i = queryList.Count - 1; i >= 0; --i)
                {
                    string parsequery = string.Format("{0}_{1}", queryList[i].queryId, queryList[i].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    // The raw QPD tag is compared here, while the value returned by GetQuerySender
                    // is used only for queryId and removal on failure.
                    if (message.QPD.QueryTag.Value == parsequery)
                    {
                        queryList.RemoveAt(i);
                        if (GetQueryResult != null)
                        {
                            if (!GetQueryResult(queryResult))
                            {
                                ret = AcknownledgemenType.Reject;
                            }
                            else
                            {
                                ret = AcknownledgemenType.Accept;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ret = AcknownledgemenType.Error;
                errorInfor = GetParseExceptionInfo("RSP_ZV2");
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, "ParseRSP_ZV2", errorInfor);
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return ret;
        }


        /// <summary>
        /// Decodes an ADR_A19 patient query response and matches the pending query by the QRD query
        /// ID instead of a QPD tag. It accepts QUERY_RESPONSE groups with no PID. A patient that
        /// fails to decode ends the call quietly: Error is returned with no SendError, no log entry
        /// and no removal of the pending query.
        /// </summary>
        AcknownledgemenType ParseAdrA19(ADR_A19 message, ref string errorInfor)
        {
            AcknownledgemenType ret = AcknownledgemenType.Error;
            try
            {
                QueryResult queryResult = new QueryResult();
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryResult.messageData, message.MSH);
                }
                //get queryId
                queryResult.queryId = GetQuerySender(message.QRD.QueryID.Value);//uid
                //get patient data
                for (int i = 0; i < message.QUERY_RESPONSERepetitionsUsed; ++i)

                {
                    PatInfor patientInfor = new PatInfor();
                    // A group whose PID is null still adds an empty PatInfor, so the patient count
                    // equals the number of groups.
                    if (message.GetQUERY_RESPONSE(i).PID != null)
                    {
                        if (!ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(i).PID, message.GetQUERY_RESPONSE(i).PV1, ref errorInfor))
                        {
                            // ret still holds its initial Error here.
                            return ret;
                        }

                    }
                    queryResult.patientInfor.Add(patientInfor);

                }
                //发送queryResult
                for (int i = queryList.Count - 1; i >= 0; --i)
                {
                    string parsequery = string.Format("{0}_{1}", queryList[i].queryId, queryList[i].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    // The QRD query ID must equal queryId, an underscore and the 17-digit
                    // QueryTime, the same key the QPD parsers use.
                    if (message.QRD.QueryID.Value == parsequery)
                    {
                        queryList.RemoveAt(i);
                        if (GetQueryResult != null)
                        {
                            // The Accept and Reject branches are written in the reverse order of
                            // the RSP parsers but map true to Accept and false to Reject in the
                            // same way.
                            if (GetQueryResult(queryResult))
                            {
                                ret = AcknownledgemenType.Accept;
                            }
                            else
                            {
                                ret = AcknownledgemenType.Reject;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // The exception path raises SendError with an empty query id and the message name
                // as its text. errorInfor is left untouched.
                ret = AcknownledgemenType.Error;
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, string.Empty, "ADR_A19");
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return ret;
        }

        /// <summary>
        /// Decodes an ADT_A19 patient query response exactly as ParseAdrA19 does. Groups without a
        /// PID still add an empty PatInfor. A failed patient returns Error silently, and the match
        /// uses the QRD query ID.
        /// </summary>
        AcknownledgemenType ParseAdtA19(ADT_A19 message, ref string errorInfor)
        {
            AcknownledgemenType ret = AcknownledgemenType.Error;
            try
            {
                QueryResult queryResult = new QueryResult();
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryResult.messageData, message.MSH);
                }
                //get queryId
                queryResult.queryId = GetQuerySender(message.QRD.QueryID.Value);//uid
                //get patient data
                for (int i = 0; i < message.QUERY_RESPONSERepetitionsUsed; ++i)

                {
                    PatInfor patientInfor = new PatInfor();
                    // The null check means a group carrying only other segments does not reach
                    // ParsePatientInfor.
                    if (message.GetQUERY_RESPONSE(i).PID != null)
                    {
                        if (!ParsePatientInfor(patientInfor, message.GetQUERY_RESPONSE(i).PID, message.GetQUERY_RESPONSE(i).PV1, ref errorInfor))
                        {
                            // Returns without removing the pending query, so a later response
                            // carrying the same query ID can still match it.
                            return ret;
                        }

                    }
                    queryResult.patientInfor.Add(patientInfor);
                }
                //发送queryResult
                 for (int i = queryList.Count - 1; i >= 0; --i)
                {
                    string parsequery = string.Format("{0}_{1}", queryList[i].queryId, queryList[i].QueryTime.ToString("yyyyMMddHHmmssfff"));
                    if (message.QRD.QueryID.Value == parsequery)
                    {
                        // Removing the entry before the callback keeps a second response with the
                        // same ID from being delivered twice.
                        queryList.RemoveAt(i);
                        if (GetQueryResult != null)
                        {
                            if (GetQueryResult(queryResult))
                            {
                                ret = AcknownledgemenType.Accept;
                            }
                            else
                            {
                                ret = AcknownledgemenType.Reject;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                ret = AcknownledgemenType.Error;
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, string.Empty, "ADR_A19");
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return ret;
        }


        /// <summary>
        /// Decodes a DSR_Q03 display response into at most one patient built from all DSP segments,
        /// then hands it straight to GetQueryResult. No pending query is matched or removed. The
        /// result is Accept whenever a subscriber exists, whatever it returns, and Error when none
        /// is subscribed or an exception occurs.
        /// </summary>
        AcknownledgemenType ParseDsrQ03(DSR_Q03 message, ref string errorInfor)
        {
            AcknownledgemenType ret = AcknownledgemenType.Error;
            try
            {
                QueryResult queryResult = new QueryResult();
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryResult.messageData, message.MSH);
                }
                //get queryId
                queryResult.queryId = GetQuerySender(message.QRD.QueryID.Value);//uid
                //get PID
                if (message.DSPRepetitionsUsed > 0)
                {
                    // Created only when at least one DSP exists, so a message without DSP delivers
                    // a QueryResult with an empty patient list.
                    PatInfor patientInfor = new PatInfor();
                    for (int i = 0; i < message.DSPRepetitionsUsed; ++i)
                    {
                        // Every DSP segment is passed by reference to GetContentFromField with the
                        // same PatInfor, so all segments accumulate into the one object.
                        GetContentFromField(ref patientInfor, message.GetDSP(i));
                    }
                    queryResult.patientInfor.Add(patientInfor);
                }
                //发送queryResult
                if (GetQueryResult != null)
                {
                    // The subscriber's return value is ignored, so DSR_Q03 is never answered with
                    // Reject.
                    GetQueryResult(queryResult);
                    ret = AcknownledgemenType.Accept;
                }
            }
            catch (Exception ex)
            {
                // ret is still Error here, because Accept is assigned only after the callback
                // returns normally.
                if (SendError != null)
                {
                    SendError(ErrorType.ReceiveMessageFailed, string.Empty, "DSR_Q03");
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return ret;
        }

        /// <summary>
        /// Handles a QSB_Q16 subscription or query request. The MSH header, including destInfor,
        /// and the QPD parameters go into a QueryParameter, which GetDataSubscribeOrQuery accepts
        /// or refuses. A bad QPD or RCP gives Error, with no SendError raised.
        /// </summary>
        AcknownledgemenType ParseQsbQ16(QSB_Q16 message, string destInfor)
        {
            // Reject is the default, so a request with no GetDataSubscribeOrQuery subscriber is
            // refused rather than failed.
            AcknownledgemenType ret = AcknownledgemenType.Reject;
            QueryParameter queryParameter = new QueryParameter();
            try
            {
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryParameter.messageData, message.MSH, destInfor);
                }
                // When ParseQPDSegmentInfo returns false, the request fails before RCP is looked
                // at.
                if (!ParseQPDSegmentInfo(message.QPD, queryParameter))
                {
                    ret = AcknownledgemenType.Error;
                    return ret;
                }
                if (message.RCP != null)
                {
                    //计划订阅/查询
                    if (message.RCP.QueryPriority.Value != "I")
                    {
                        // RCP is optional, but when present its query priority must be exactly
                        // "I"; any other value, including empty, gives Error.
                        ret = AcknownledgemenType.Error;
                        return ret;
                    }
                    // The response modality identifier must be exactly "R"; this check runs only
                    // after the priority passed.
                    if (message.RCP.ResponseModality.Identifier.Value != "R")
                    {
                        ret = AcknownledgemenType.Error;
                        return ret;
                    }
                }
                // The subscriber receives the filled QueryParameter, and its boolean decides
                // between Accept and Reject.
                if (GetDataSubscribeOrQuery != null)
                {
                    if (GetDataSubscribeOrQuery(queryParameter))
                    {
                        ret = AcknownledgemenType.Accept;
                    }
                    else
                    {
                        ret = AcknownledgemenType.Reject;
                    }
                }

            }
            catch (Exception ex)
            {

                // Only the exception message is logged, with no stack trace and no SendError, and
                // the result is Error.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Parse QSB_Q16 message error,\n{0}", ex.Message.ToString()));
                ret = AcknownledgemenType.Error;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Handles a QRY_R02 device query. QRD fields 1, 2, 3 and 9 are validated in turn, then the
        /// QRF count picks a mode: none means every connected device, one means the devices named
        /// in its filter, and more is Error. A non-empty device list is answered with SendORF_R04.
        /// errorMessage is filled for the caller on several error paths, though the QRD checks fill
        /// it only when SendError is subscribed.
        /// </summary>
        AcknownledgemenType ParseQRY_R02(string destInfor, QRY_R02 message, ref string errorMessage)
        {
            // Reject is the default, so a failed SendORF_R04 reply, or a missing device-list
            // subscriber, leaves the request rejected rather than in error.
            AcknownledgemenType ret = AcknownledgemenType.Reject;

            try
            {
                DeviceQueryList queryParameter = new DeviceQueryList();
                if (message.MSH != null)
                {
                    GetMessageHeaderData(queryParameter.messageData, message.MSH, destInfor);
                }
                try
                {
                    // QRD-1 must decode to a date and time; a null result and an exception from
                    // GetContentFromField are both treated as an invalid format.
                    if (GetContentFromField(message.QRD.QueryDateTime) == null)
                    {
                        ret = AcknownledgemenType.Error;
                        if (SendError != null)
                        {
                            errorMessage = "Incorrect information at the QRD-1 field of QRY_R02 message,it should be in a valid time format.";
                            SendError(ErrorType.ReceiveMessageFailed, "ParseQRY_R02", GetParseExceptionInfo("QRY_R02"));
                        }
                        return ret;
                    }
                }
                catch
                {
                    ret = AcknownledgemenType.Error;
                    if (SendError != null)
                    {
                        errorMessage = "Incorrect information at the QRD-1 field of QRY_R02 message,it should be in a valid time format.";
                        SendError(ErrorType.ReceiveMessageFailed, "ParseQRY_R02", GetParseExceptionInfo("QRY_R02"));
                    }
                    return ret;
                }
                // QRD-2, the query format code, must be exactly "R".
                if (message.QRD.QueryFormatCode.Value != "R")
                {
                    ret = AcknownledgemenType.Error;
                    if (SendError != null)
                    {
                        ret = AcknownledgemenType.Error;
                        errorMessage = "Incorrect information at the QRD-2 field of QRY_R02 message. It should be R.";
                        SendError(ErrorType.ReceiveMessageFailed, "ParseQRY_R02", GetParseExceptionInfo("QRY_R02"));
                    }
                    return ret;
                }

                string queryPrio = message.QRD.QueryPriority.Value;
                // QRD-3, the query priority, must be exactly "I".
                if (queryPrio != "I")
                {
                    ret = AcknownledgemenType.Error;
                    if (SendError != null)
                    {
                        ret = AcknownledgemenType.Error;
                        errorMessage = "Incorrect information at the QRD-3 field of QRY_R02 message. It should be I. ";
                        SendError(ErrorType.ReceiveMessageFailed, "ParseQRY_R02", GetParseExceptionInfo("QRY_R02"));
                    }
                    return ret;
                }
                // Only the first QRD-9 what-subject filter is checked, and its identifier must be
                // "RES".
                if (message.QRD.GetWhatSubjectFilter(0).Identifier.Value != "RES")
                {
                    ret = AcknownledgemenType.Error;
                    if (SendError != null)
                    {
                        ret = AcknownledgemenType.Error;
                        errorMessage = "Incorrect information at the QRD-9 field of QRY_R02 message. It should be RES";
                        SendError(ErrorType.ReceiveMessageFailed, "ParseQRY_R02", GetParseExceptionInfo("QRY_R02"));
                    }
                    return ret;
                }
              
                // With no QRF segment, every device QueryDevicList reports is answered;
                // queryParameter.lstDeviceNo stays empty on this path.
                if (message.QRFRepetitionsUsed == 0)
                {
                    queryParameter.queryPriority = true;
                    if (QueryDevicList != null)
                    {
                        DeviceInforList deviceInforList = QueryDevicList();
                        // An empty device list is answered with an error message saying the device
                        // is not connected; SendError is not raised.
                        if (deviceInforList.lstDevice.Count > 0)
                        {
                            deviceInforList.otherInfor = queryParameter.messageData;
                            // The reply is built from the QRD, the first QRF and the device list.
                            // Only a true return turns the default Reject into Accept.
                            if (SendORF_R04(destInfor, message.QRD, message.GetQRF(0), deviceInforList))
                            {
                                ret = AcknownledgemenType.Accept;
                            }
                        }
                        else
                        {
                            ret = AcknownledgemenType.Error;
                            errorMessage = "The device you are querying is not connected to Gateway. Please confirm.";
                            return ret;
                        }
                    }
                }
                else if (message.QRFRepetitionsUsed == 1)
                {
                    // With one QRF segment, its first where-subject filter must be "MON".
                    if ("MON" != message.GetQRF(0).GetWhereSubjectFilter(0).Value)
                    {
                        ret = AcknownledgemenType.Error;
                        if (SendError != null)
                        {
                            ret = AcknownledgemenType.Error;
                            errorMessage = "Incorrect information at the QRF-1 field of QRY_R02 message. It should be MON.";
                            SendError(ErrorType.ReceiveMessageFailed,"ParseQRY_R02",GetParseExceptionInfo("QRY_R02"));
                        }
                        return ret;
                    }


                    // The loop breaks after its first pass, so only the first other-subject filter
                    // is read. A QRF with none leaves lstDeviceNo empty.
                    for (int i = 0; i < message.GetQRF(0).OtherQRYSubjectFilterRepetitionsUsed; ++i)
                    {
                        Varies varies = message.GetQRF(0).GetOtherQRYSubjectFilter(i);
                        // The Varies field is given ST data so GetContentFromField reads it as
                        // plain string content.
                        varies.Data = new ST(varies.Message);
                        List<string> lstDevice = GetContentFromField(varies);
                        if (lstDevice.Count > 0)
                        {
                            string[] devices = lstDevice[0].Split('-');
                            // The device number is the text after the last dash: "BED-12" gives
                            // "12", "A-B-3" gives "3", and a string without a dash is kept whole.
                            queryParameter.lstDeviceNo.Add(devices[devices.Length - 1]);
                        }
                        break;
                    }
                    if (QueryDevicDataList != null)
                    {
                        queryParameter.queryPriority = true;
                        if (QueryDevicDataList != null)
                        {
                            // The callback returns the devices matching lstDeviceNo. Devices
                            // without parameter modules are filtered out next, because they have
                            // nothing to report.
                            DeviceInforList deviceInforList = QueryDevicDataList(queryParameter);
                            if (deviceInforList.lstDevice.Count > 0)
                            {
                                int count = deviceInforList.lstDevice.Count;
                                for (int i = 0; i < count;++i)
                                {
                                    // After a removal, --count and --i keep the index on the
                                    // element that slid into place. With [A (0 modules), B (2)], i
                                    // = 0 removes A, count becomes 1, and i returns to -1, so the
                                    // loop's ++i checks B at index 0.
                                    if (deviceInforList.lstDevice[i].ParaModules.Count == 0)
                                    {
                                        deviceInforList.lstDevice.Remove(deviceInforList.lstDevice[i]);
                                        --count;
                                        --i;
                                    }
                                }
                                // If every device had zero modules, the list is now empty and the
                                // request fails with a "no data" message instead of being sent.
                                if (deviceInforList.lstDevice.Count > 0)
                                {
                                    deviceInforList.otherInfor = queryParameter.messageData;
                                    if (SendORF_R04(destInfor, message.QRD, message.GetQRF(0), deviceInforList))
                                    {
                                        ret = AcknownledgemenType.Accept;
                                    }
                                }
                                else
                                {
                                    ret = AcknownledgemenType.Error;
                                    errorMessage = string.Format("The device you are querying is connected but has no data. Please query later.");
                                    return ret;
                                }

                            }
                            else
                            {
                                // Names are joined with a trailing space each. Device "12" gives
                                // "The Device 12 Is Not Connected", and "12" and "15" give "These
                                // Devices 12 15 Are Not Connected". An empty lstDeviceNo falls
                                // into the plural wording with no names.
                                string deviceNameInfor = string.Empty;
                                foreach(string name in queryParameter.lstDeviceNo)
                                {
                                    deviceNameInfor = deviceNameInfor + name + " ";
                                }
                                if(queryParameter.lstDeviceNo.Count==1)
                                {
                                    errorMessage = "The Device " + deviceNameInfor + "Is Not Connected";
                                }else
                                {
                                    errorMessage = "These Devices " + deviceNameInfor + "Are Not Connected";
                                }
                                ret = AcknownledgemenType.Error;
                                return ret;
                            }
                        }
                    }
                }
                else
                {
                    // Two or more QRF segments give Error; errorMessage is not set on this path.
                    ret = AcknownledgemenType.Error;
                    if(SendError!=null)
                    {
                        SendError(ErrorType.ReceiveMessageFailed,"ParseQRY_R02", GetParseExceptionInfo("QRY_R02"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised during validation or device lookup gives Error, raises
                // SendError and logs the stack trace; errorMessage keeps whatever was set before.
                ret = AcknownledgemenType.Error;
                if(SendError!=null)
                {
                    SendError(ErrorType.ReceiveMessageFailed,"ParseQRY_R02", GetParseExceptionInfo("QRY_R02"));
                }
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
           
            return ret;
        }

        /// <summary>
        /// Decodes an ORU_R01 observation report into a ReportInfor of patient, request and
        /// filtered results, then raises ReceiveReportData. There is no try block, so decoding or
        /// callback exceptions propagate to the caller. The result is Accept only when the first
        /// order group holds at least one OBSERVATION and all of them parse. It is Error on any
        /// failed step and Reject when there is nothing to report.
        /// </summary>
        AcknownledgemenType ParseOruR01(ORU_R01 message,string destInfor, ref string errorInfo)
        {

            // bRet holds the outcome of the most recent parsing step.
            bool bRet = false;
            AcknownledgemenType ret = AcknownledgemenType.Reject;
            ReportInfor reportInfor = new ReportInfor();
            if (message.MSH != null)
            {
                // MSH-16, the application acknowledgment type, carries the report-type code here:
                // "0" to "4" select a ReportType. An empty or other value leaves
                // reportInfor.reportType at its default.
                string value = message.MSH.ApplicationAcknowledgmentType.Value;
                if (!string.IsNullOrEmpty(value))
                {
                    switch (value)
                    {
                        case "0":
                            reportInfor.reportType = ReportType.SampleResult;
                            break;
                        case "1":
                            reportInfor.reportType = ReportType.DailyQC;
                            break;
                        case "2":
                            reportInfor.reportType = ReportType.LinearityQC;
                            break;
                        case "3":
                            reportInfor.reportType = ReportType.TeleControl_NIBP;
                            break;
                        case "4":
                            reportInfor.reportType = ReportType.TeleControl_PARAM;
                            break;
                    }
                }
                // The report type is chosen before the header is copied, and both happen only when
                // MSH exists.
                GetMessageHeaderData(reportInfor.MessageData, message.MSH,destInfor);
            }
            if (message.PATIENT_RESULTRepetitionsUsed > 0)
            {
                ORU_R01_PATIENT patient;
                // GetPATIENT_RESULT() without an index reads the first repetition, so later
                // PATIENT_RESULT groups are ignored. A missing PATIENT group skips patient
                // decoding without failing.
                if (message.GetPATIENT_RESULT().PATIENT != null)
                {
                    patient = message.GetPATIENT_RESULT().PATIENT;
                    // PV1 is taken from the patient's VISIT group and passed with the PID.
                    bRet = ParsePatientInfor(reportInfor.PatientInfor, patient.PID, patient.VISIT.PV1, ref errorInfo);
                    if (bRet == false)
                    {
                        ret = AcknownledgemenType.Error;
                        return ret;
                    }
                }
                if (message.GetPATIENT_RESULT().ORDER_OBSERVATIONRepetitionsUsed > 0)
                {
                    // Only the first ORDER_OBSERVATION group is read; further orders in the same
                    // patient result are ignored.
                    ORU_R01_ORDER_OBSERVATION observation = message.GetPATIENT_RESULT().GetORDER_OBSERVATION();
                    if (observation.OBR != null)
                    {
                        // A present OBR that fails to decode aborts the report with Error before
                        // any OBX is read.
                        bRet = GetObservationsRequest(reportInfor.ReportRequest, observation.OBR);
                        if (bRet == false)
                        {
                            ret = AcknownledgemenType.Error;
                            return ret;
                        }
                    }
                    // An order without OBSERVATION groups leaves ret at Reject, so no
                    // ReceiveReportData is raised.
                    if (observation.OBSERVATIONRepetitionsUsed > 0)
                    {
                        for (int i = 0; i < observation.OBSERVATIONRepetitionsUsed; ++i)
                        {
                            ReportResult reportResult = new ReportResult();
                            // Each OBX fills a fresh ReportResult, and one failed OBX aborts the
                            // whole report with Error, discarding results already collected.
                            bRet = GetObservationsResult(reportResult, observation.GetOBSERVATION(i).OBX);
                            if (bRet == false)
                            {
                                ret = AcknownledgemenType.Error;
                                return ret;
                            }
                            // Results that ReportTypeForMatch refuses for the report type are
                            // dropped without failing the message, so Accept is still returned if
                            // every result is filtered out.
                            if (ReportTypeForMatch(reportInfor.reportType, reportResult))
                            {
                                reportInfor.ResultList.Add(reportResult);
                            }
                        }
                        ret = AcknownledgemenType.Accept;
                    }
                }
            }
            // The event is raised only for an accepted report; Error and Reject paths deliver
            // nothing.
            if (ret == AcknownledgemenType.Accept)
            {
                if (ReceiveReportData != null)
                {
                    ReceiveReportData(reportInfor);
                }
            }
            return ret;
        }
        #endregion
    }
}
