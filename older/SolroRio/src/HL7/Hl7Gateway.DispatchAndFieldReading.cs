/*
 * Turns incoming HL7 text into typed NHapi messages and answers each one, and also starts outgoing
 * reports, queries and admit messages. ParseData converts the text to the configured version and
 * parses it. It reads the control ID, message code and trigger event from MSH, hands the message
 * to a per-event parse method that returns an acknowledgement type, and then sends an
 * acknowledgement unless an early-return rule applies. The Send* overrides pick a sender from
 * configuration or an enum and run it on the thread pool, and CheckQueyTimeOut drops pending
 * queries that have waited too long. The GetContentFrom* overloads let callers read one component
 * of a segment field from a position string such as "AN.2-1".
 */
using System;
using System.Runtime.InteropServices;
using SolroRio;
using SolroRio.Net;

using System.Timers;
using System.Threading;
using System.Collections.Generic;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Util;

using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Segment;
using NHapi.Base;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Handles one inbound message from the peer given as "host:port". Returns false when
        /// parsing yields nothing, MSH-10 is empty, or anything throws, and in those cases no
        /// acknowledgement is sent. Otherwise it returns true, whether the content was accepted or
        /// rejected.
        /// </summary>
        public bool ParseData(string destInfor, String message)
        {
            try
            {
                // Starts as Reject, so an unknown trigger event or an `as` cast that finds a
                // different structure still ends in a Reject acknowledgement at the end of the
                // method.
                AcknownledgemenType AckType = AcknownledgemenType.Reject;
                // The version read here is the one the sender used, and it is kept after
                // conversion. It is passed to the ORR and ACK senders rather than the configured
                // version.
                string versionInMsg = _parser.GetVersion(message);
                if (!versionInMsg.Equals(_config.Parser_Version))
                {
                    // The text is converted before parsing, so every later lookup reads a message
                    // in the configured version. The V25 casts below and the "2.5" checks in
                    // GetTrigerEvent and GetMessageType depend on that version.
                    message = _parser.ChangeTheVersion(message, _config.Parser_Version);
                }
                // Logs the configured version, which can differ from versionInMsg.
                _logger.logger.Debug(string.Format("Message Version:{0}", _config.Parser_Version));
                IMessage msgIn = _parser.Parse(message, _config.Parser_Version);
                if (msgIn == null)
                {
                    _logger.logger.Error("msgIn is Null for ParseData Function!");
                    return false;
                }
                // MSH-10 is needed to tie the acknowledgement to this message, so a message
                // without it is dropped without any reply.
                string messageControlId = GetMessageControlId(msgIn);
                if (string.IsNullOrEmpty(messageControlId))
                {
                    _logger.logger.Error(string.Format("Can't Get MessageControl ID for Message\n{0}", message));
                    return false;
                }
                _logger.logger.Debug(string.Format("Message Control ID:{0}", messageControlId));

                // An incoming ACK gets no acknowledgement back. The connection to that peer is
                // removed and the method reports success. GetMessageType returns an empty string,
                // not null, when MSH cannot be read.
                if (GetMessageType(msgIn).ToUpper().Equals("ACK"))
                {
                    DisconnectFromHis(destInfor);
                    return true;
                }
                // Null when the parsed message is not version 2.5 or MSH cannot be read. A null
                // string matches no case in the switch, so such messages get a Reject
                // acknowledgement.
                string trigerEvent = GetTrigerEvent(msgIn);
                switch (trigerEvent)
                {
                    // S12, S13 and S15 all use the SIU_S12 structure and differ only in the order
                    // type: New, Modify or Cancel.
                    case "S12":
                        if (message != null)
                        {
                            SIU_S12 msg = msgIn as SIU_S12;
                            AckType = ParseSIU_S12(msg, OrderType.New);
                        }
                        break;
                    case "S13":
                        if (message != null)
                        {
                            SIU_S12 msg = msgIn as SIU_S12;
                            AckType = ParseSIU_S12(msg, OrderType.Modify);
                        }
                        break;
                    case "S15":
                        if (message != null)
                        {
                            SIU_S12 msg = msgIn as SIU_S12;
                            AckType = ParseSIU_S12(msg, OrderType.Cancel);
                        }
                        break;
                    // Orders differ from the other events. When exchangeType is Immediately, an
                    // ORR reply carrying the parse result is sent, and the early return skips the
                    // general acknowledgement at the end.
                    case "O01":
                        ORM_O01 msg1 = msgIn as ORM_O01;
                        if (message != null)
                        {
                            AckType = ParseORM_O01(msg1);
                        }
                        if (_config.exchangeType == ExchangeType.Immediately)
                        {
                            SendOrrMessage(destInfor, messageControlId, AckType, "", versionInMsg);
                            return true;
                        }
                        break;
                    case "O21":
                        OML_O21 msg2 = msgIn as OML_O21;
                        if (message != null)
                        {
                            AckType = ParseOML_O21(msg2);
                        }
                        break;
                    // A01 and A04 register new patients, while A08 and A13 modify them. All four
                    // are read through the ADT_A01 structure, and the inner switch chooses the
                    // order type from the trigger event in MSH.
                    case "A01":
                    case "A04":
                    case "A08":
                    case "A13":
                        ADT_A01 msgadtA01 = msgIn as ADT_A01;
                        if (null != msgadtA01)
                        {
                            switch (msgadtA01.MSH.MessageType.TriggerEvent.Value)
                            {
                                case "A01":
                                case "A04":
                                    AckType = ParseADT_A01(msgadtA01, OrderType.New);
                                    break;
                                case "A08":
                                case "A13":
                                    AckType = ParseADT_A01(msgadtA01, OrderType.Modify);
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case "A02":
                        ADT_A02 msgadtA02 = msgIn as ADT_A02;
                        if (msgadtA02 != null)
                        {
                            AckType = ParseADT_A02(msgadtA02);
                        }
                        break;
                    // An A05 can arrive as the ADT_A05 structure or be mapped onto ADT_A01, so the
                    // parsed structure name decides which parser reads it. Both paths use
                    // OrderType.New.
                    case "A05":
                        if (msgIn.GetStructureName().Equals("ADT_A05"))
                        {
                            ADT_A05 msgadtA05 = msgIn as ADT_A05;
                            if (msgadtA05 != null)
                            {
                                AckType = ParseADT_A05(msgadtA05, OrderType.New);
                            }
                        }
                        else
                        {
                            ADT_A01 msgadtA05A01 = msgIn as ADT_A01;
                            if (msgadtA05A01 != null)
                            {
                                AckType = ParseADT_A01(msgadtA05A01, OrderType.New);
                            }
                        }
                        break;
                    // A11 is read through the ADT_A09 structure and treated as a cancel.
                    case "A11":
                        ADT_A09 msgadtA09 = msgIn as ADT_A09;
                        if (msgadtA09 != null)
                        {
                            AckType = ParseADT_A09(msgadtA09, OrderType.Cancel);
                        }
                        break;
                    // A31 uses the ADT_A05 structure and is treated as a modify, while A05 on the
                    // same structure is treated as new.
                    case "A31":
                        ADT_A05 msgadtA06 = msgIn as ADT_A05;
                        if (msgadtA06 != null)
                        {
                            AckType = ParseADT_A05(msgadtA06, OrderType.Modify);
                        }
                        break;
                    case "A38":
                        ADT_A38 msgadtA38 = msgIn as ADT_A38;
                        if (msgadtA38 != null)
                        {
                            AckType = ParseADT_A38(msgadtA38);
                        }
                        break;
                    // Query responses. In Immediately mode, an accepted response closes the
                    // connection and returns without an acknowledgement. A rejected one falls
                    // through and gets an acknowledgement.
                    case "K21":
                    case "K22":
                        RSP_K21 msgrspK21 = msgIn as RSP_K21;
                        if (msgrspK21 != null)
                        {
                            AckType = ParseRSP_K21(msgrspK21);
                            if (_config.exchangeType == ExchangeType.Immediately)
                            {
                                if (AckType == AcknownledgemenType.Accept)
                                {
                                    DisconnectFromHis(destInfor);
                                    return true;
                                }
                            }
                        }
                        break;
                    // Inbound queries. In Immediately mode the method returns right after parsing,
                    // whatever the result, so no acknowledgement is sent from here.
                    case "Q21":
                    case "Q22":
                        QBP_Q21 msgQBP = msgIn as QBP_Q21;
                        if (msgQBP != null)
                        {
                            AckType = ParseQBP_Q21(msgQBP);
                            if (_config.exchangeType == ExchangeType.Immediately)
                            {
                                return true;
                            }
                        }
                        break;
                    // A19 is shared by the ADT and ADR message codes, so the code is read again to
                    // choose the structure. Any other code leaves AckType as Reject. Accepted
                    // results in Immediately mode disconnect and return early, as for K21.
                    case "A19":
                        string messageType = GetMessageType(msgIn);
                        switch (messageType)
                        {
                            case "ADT":
                                ADT_A19 msgA19 = msgIn as ADT_A19;
                                if (null != msgA19)
                                {
                                    AckType = ParseADT_A19(msgA19);
                                    if (_config.exchangeType == ExchangeType.Immediately)
                                    {
                                        if (AckType == AcknownledgemenType.Accept)
                                        {
                                            DisconnectFromHis(destInfor);
                                            return true;
                                        }
                                    }
                                }
                                break;
                            case "ADR":
                                ADR_A19 adrMsgA19 = msgIn as ADR_A19;
                                if (null != adrMsgA19)
                                {
                                    AckType = ParseADR_A19(adrMsgA19);
                                    if (_config.exchangeType == ExchangeType.Immediately)
                                    {
                                        if (AckType == AcknownledgemenType.Accept)
                                        {
                                            DisconnectFromHis(destInfor);
                                            return true;
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    case "Q03":
                        DSR_Q03 msg3 = msgIn as DSR_Q03;
                        if (null != msg3)
                        {
                            AckType = ParseDSR_Q03(msg3);
                        }
                        break;
                    default:
                        break;
                }

                // Every case that breaks out of the switch ends here, including unknown triggers
                // and failed casts. The acknowledgement carries the trigger event and the sender's
                // original version.
                SendAckMessage(destInfor, messageControlId, trigerEvent, AckType, versionInMsg);

            }
            catch (Exception e)
            {
                // Any exception from conversion, parsing, the event parsers or the acknowledgement
                // send is logged here, and the method returns false.
                _logger.logger.Error(string.Format("{0}\n{1}", e.Message, e.StackTrace));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects exactly one colon, as in "name:2575". Any other shape is ignored without error.
        /// A port that is not a number makes int.Parse throw FormatException, which is not caught
        /// here.
        /// </summary>
        void DisconnectFromHis(String destInfor)
        {
            var destInforStr = destInfor.Split(':');
            if (destInforStr.Length == 2)
                _serverSocket.removeFileCmd_newConnect(destInforStr[0], int.Parse(destInforStr[1]));
        }
        /// <summary>
        /// Returns the text before the first underscore. For example, "ABC_17" gives "ABC", and an
        /// ID with no underscore comes back whole. A null ID throws.
        /// </summary>
        string GetQuerySender(string messageControlId)
        {
            int index = messageControlId.IndexOf('_');
            if (index < 0) return messageControlId;
            return messageControlId.Substring(0, index);
        }
        /// <summary>
        /// Reads the first repetition of MSH field 10 through a Terser. Returns null when MSH or
        /// the field is missing. Failures are logged at Info level and also give null.
        /// </summary>
        string GetMessageControlId(IMessage message)
        {
            string result = null;
            try
            {
                Terser terMsg = new Terser(message);
                ISegment sender = terMsg.getSegment("MSH");
                if (sender != null)
                {
                    IType[] mscIdIType = sender.GetField(10);
                    if (mscIdIType.Length > 0)
                    {
                        result = mscIdIType[0].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                _logger.logger.Info(string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }

            return result;
        }

        /// <summary>
        /// The position string splits on both '.' and '-'. "AN.2-1" gives ["AN","2","1"], which
        /// reads field 2, component "1". "AN.2" reads field 2 with no component, and a bare "2"
        /// reads field 2. The leading segment name is ignored. Four or more parts, or an empty
        /// string, give null, and any parse or lookup failure is logged and also gives null.
        /// </summary>
        object GetContentFromSegment(ISegment segment, string postion)
        {
            if (null == segment) return null;
            //AN.2-1
            try
            {
                object result = null;
                if (null != segment)
                {
                    string[] strArray = postion.Split('.', '-');
                    if (strArray.Length == 3)
                    {
                        // Only the third part is passed as the component, so a deeper key such as
                        // CX's "4-1" cannot be reached through this overload. Its string would
                        // split into four parts and fall to null.
                        result = GetContentFromSegment(segment, int.Parse(strArray[1]), strArray[2]);
                    }
                    else if (strArray.Length == 2)
                    {
                        result = GetContentFromSegment(segment, int.Parse(strArray[1]));
                    }
                    else if (strArray.Length == 1&&postion.Length>0)
                    {

                        result = GetContentFromSegment(segment, int.Parse(postion));
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                _logger.logger.Info(string.Format("{0}\n{1}", e.Message, e.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Reads the first repetition with an empty component, which each typed reader treats as
        /// its default, usually component 1.
        /// </summary>
        object GetContentFromSegment(ISegment segment, int fieldIndex)
        {
            return GetContentFromSegment(segment, fieldIndex, 0, "");
        }

        object GetContentFromSegment(ISegment segment, int fieldIndex, String postion)
        {
            return GetContentFromSegment(segment, fieldIndex, 0, postion);
        }

        /// <summary>
        /// rep is the zero-based repetition index. Exceptions from GetField or from the typed
        /// readers are not caught here. They are caught only when the call comes from the
        /// string-position overload.
        /// </summary>
        object GetContentFromSegment(ISegment segment, int fieldIndex, int rep, String postion)
        {
            IType type = segment.GetField(fieldIndex, rep);
            object result = null;
            if (null != type)
            {
                result = GetContentFromField(type, postion);
                return result;
            }
            return null;
        }


        /// <summary>
        /// Returns MSH-9.2 only when the parsed message reports version "2.5". Any other version,
        /// or an exception (logged at Info), gives null.
        /// </summary>
        string GetTrigerEvent(IMessage message)
        {
            string result = null;
            try
            {
                Terser terMsg = new Terser(message);
                ISegment sender = terMsg.getSegment("MSH");
                switch (sender.Message.Version)
                {
                    case "2.5":
                        {
                            MSH mshIn = sender as MSH;
                            result = mshIn.MessageType.TriggerEvent.Value;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                _logger.logger.Info(string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// Same as GetTrigerEvent but returns MSH-9.1. It starts from an empty string, so an
        /// unsupported version or a failure gives "" rather than null.
        /// </summary>
        string GetMessageType(IMessage message)
        {
            String result = "";
            try
            {
                Terser terMsg = new Terser(message);
                ISegment sender = terMsg.getSegment("MSH");
                switch (sender.Message.Version)
                {
                    case "2.5":
                        {
                            MSH mshIn = sender as MSH;
                            result = mshIn.MessageType.MessageCode.Value;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                _logger.logger.Info(string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }
            return result;
        }


        /// <summary>
        /// The report type comes from configuration, not from the report. True means the send was
        /// queued on the thread pool, not that it was delivered. A null report or an unrecognised
        /// type returns false and queues nothing.
        /// </summary>
        public override bool SendReport(ReportInfor report)
        {
            bool result = false;
            if (report != null)
            {
                switch (_config.SendReportType)
                {
                    case "ORU_R01":
                        // The callback runs on a pool thread, so any exception inside the sender
                        // does not reach this caller.
                        ThreadPool.QueueUserWorkItem(callback => SendORU_R01Message(report));
                        break;
                    case "OUL_R21":
                        ThreadPool.QueueUserWorkItem(callback => SendOUL_R02Message(report));
                        break;
                    case "ORU_W01":
                        ThreadPool.QueueUserWorkItem(callback => SendORU_W01Message(report));
                        break;
                    default:
                        return false;
                }
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Chooses the query message form from configuration and queues it in the same way. A null
        /// condition or an unknown QueryType returns false.
        /// </summary>
        public override bool SendQueryInfor(QueryCondition condition)
        {
            bool result = false;
            if (condition != null)
            {
                switch (_config.QueryType)
                {
                    case "QBP":
                        ThreadPool.QueueUserWorkItem(callback => SendQBP_Q21Message(condition));
                        break;
                    case "QRY_A19":
                        ThreadPool.QueueUserWorkItem(callback => SendQRY_A19Message(condition));
                        break;
                    case "QRY_Q02":
                        ThreadPool.QueueUserWorkItem(callback => SendQRY_Q02Message(condition));
                        break;
                    case "QRY_Q01":
                        ThreadPool.QueueUserWorkItem(callback => SendQRY_Q01Message(condition));
                        break;
                    default:
                        return false;
                }


                result = true;
            }
            return result;
        }

        /// <summary>
        /// Unlike the two methods above, this one picks the ADT event from the admitType argument.
        /// A null patient or an unlisted enum value returns false and queues nothing.
        /// </summary>
        public override bool SendAdmitInfor(PatInfor patientInfor, SendAdmitType admitType)
        {
            bool result = false;
            if (patientInfor != null)
            {
                switch (admitType)
                {
                    case SendAdmitType.ADT_A01:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A01Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A02:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A02Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A04:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A04Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A05:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A05Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A08:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A08Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A11:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A11Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A13:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A13Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A31:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A31Message(patientInfor));
                        result = true;
                        break;
                    case SendAdmitType.ADT_A38:
                        ThreadPool.QueueUserWorkItem(callback => SendADT_A38Message(patientInfor));
                        result = true;
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Has the signature of a System.Timers.Timer Elapsed handler. A query expires when its
        /// QueryTime is earlier than UtcNow minus GateTimeOut seconds. For example, with
        /// GateTimeOut 30, a query made 31 s ago is removed and one made 29 s ago stays. QueryTime
        /// therefore has to be in UTC.
        /// </summary>
        public void CheckQueyTimeOut(object sender, ElapsedEventArgs e)
        {
            if (_queryList.Count > 0)
            {
                // Walks backwards, so removing the current entry does not shift entries that have
                // not been visited yet.
                for (int i = _queryList.Count - 1; i >= 0; i--)
                {
                    // Skips the index if the list has shrunk below it since the loop started.
                    if (_queryList.Count > i)
                    {
                        QueryCondition condition = _queryList[i];
                        if (condition.QueryTime.CompareTo(DateTime.UtcNow.AddSeconds(-_config.GateTimeOut)) < 0)
                        {
                            _queryList.Remove(condition);
                            // A null event means nobody is subscribed, so the query is dropped
                            // without any notification.
                            if (SendError != null)
                            {
                                SendError(ErrorType.QueryTimeOut, "", condition.queryId);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the sender and receiver identities and the control ID from an inbound MSH into
        /// the shared configuration. The sending side is stored as the HIS and the receiving side
        /// as the gateway. Empty values keep whatever was stored before. The method returns true or
        /// throws after logging, so it never returns false.
        /// </summary>
        bool GetContentFromMSH(MSH msh)
        {
            bool result = false;
            try
            {
                if (!string.IsNullOrEmpty(msh.SendingApplication.NamespaceID.Value))
                {
                    _config.His_hisID = msh.SendingApplication.NamespaceID.Value;
                }

                if (!string.IsNullOrEmpty(msh.SendingFacility.NamespaceID.Value))
                {
                    _config.His_hisFacility = msh.SendingFacility.NamespaceID.Value;
                }

                if (!string.IsNullOrEmpty(msh.ReceivingApplication.NamespaceID.Value))
                {
                    _config.His_gatewayID = msh.ReceivingApplication.NamespaceID.Value;
                }
                if (!string.IsNullOrEmpty(msh.ReceivingFacility.NamespaceID.Value))
                {
                    _config.His_gatewayFacility = msh.ReceivingFacility.NamespaceID.Value;
                }
                if (!string.IsNullOrEmpty(msh.MessageControlID.Value))
                {
                    _config.His_MessageControlID = msh.MessageControlID.Value;
                }
                _logger.logger.Debug("Pares MSH Success!");
                result = true;
            }
            catch (Exception e)
            {
                _logger.logger.Error(e.ToString());
                throw e;
            }
            return result;
        }

        //Get Content from Type
        object GetContentFromField(IType field, string position)
        {
            if (null != field)
            {
                switch (field.TypeName)
                {
                    case "CE":
                        return GetContentFromField(field as CE, position);
                    case "ST":
                        return GetContentFromField(field as ST, position);
                    case "IS":
                        return GetContentFromField(field as NHapi.Model.V25.Datatype.IS, position);
                    case "NM":
                        return GetContentFromField(field as NM, position);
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
                        return GetContentFromField(field as PL, position);
                    case "FC":
                        return GetContentFromField(field as FC, position);
                    case "EI":
                        return GetContentFromField(field as EI, position);
                    case "XCN":
                        return GetContentFromField(field as XCN, position);
                    case "NDL":
                        return GetContentFromField(field as NDL, position);
                    case "XTN":
                        return GetContentFromField(field as XTN, position);
                }

            }
            return null;
        }

        /// <summary>
        /// An empty position, "0" and "1" all read the identifier, and "2" to "6" read the other CE
        /// components. Any other position gives null.
        /// </summary>
        object GetContentFromField(CE ce, string position = "")
        {
            //CE.1, CE.2
            //Identifier, Text
            object result = null;
            if (ce != null)
            {
                switch (position)
                {
                    case "":
                    case "0":
                    case "1":
                        result = ce.Identifier.Value;
                        break;
                    case "2":
                        result = ce.Text.Value;
                        break;
                    case "3":
                        result = ce.NameOfCodingSystem.Value;
                        break;
                    case "4":
                        result = ce.AlternateIdentifier.Value;
                        break;
                    case "5":
                        result = ce.AlternateText.Value;
                        break;
                    case "6":
                        result = ce.NameOfAlternateCodingSystem.Value;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// With a non-empty position and a non-empty value, the value is split on '^' and the
        /// 1-based part is returned. For example, "A^B^C" with position "2" gives "B". A position
        /// of "0", one beyond the part count, or one that is not numeric throws, and nothing here
        /// catches it. An empty position or empty value returns the raw value.
        /// </summary>
        String GetContentFromField(ST st, string position = "")
        {
            String result = null;
            if (null != st)
            {
                if (position.Length > 0 && !string.IsNullOrEmpty(st.Value))
                {
                    String[] strArray = st.Value.Split('^');
                    result = strArray[int.Parse(position) - 1];
                }
                else
                {
                    result = st.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Only positions "1", "2", "4" and "7" are read. Any other position, including an empty
        /// one, gives null. Exceptions raise SendError with RecieveError, are logged, and give
        /// null.
        /// </summary>
        String GetContentFromField(NHapi.Model.V25.Datatype.XTN phoneNo, string postion = "")
        {
            PersonInforSetting personSet = PersonInforSetting.Default;
            String result = null;
            try
            {
                if (phoneNo != null)
                {
                    switch (postion)
                    {
                        case "1":
                            if (phoneNo.TelephoneNumber != null)
                            {
                                result = phoneNo.TelephoneNumber.Value;
                            }
                            break;
                        case "2":
                            if (phoneNo.TelecommunicationUseCode != null)
                            {
                                result = phoneNo.TelecommunicationUseCode.Value;
                            }
                            break;
                        case "4":
                            if (phoneNo.EmailAddress != null)
                            {
                                result = phoneNo.EmailAddress.Value;
                            }
                            break;
                        case "7":

                            if (phoneNo.LocalNumber != null)
                            {
                                // Joins country, area and local number with spaces, trims the
                                // ends, then turns the remaining spaces into hyphens. For example,
                                // "1","234","5678" gives "1-234-5678", an empty country gives
                                // "234-5678", and an empty area with both others present gives
                                // "1--5678".
                                result = string.Format("{0} {1} {2}", phoneNo.CountryCode.Value,
                                    phoneNo.AreaCityCode.Value, phoneNo.LocalNumber.Value).Trim().Replace(' ', '-');
                            }
                            break;
                    }

                }
            }
            catch (Exception e)
            {
                SendError(ErrorType.RecieveError, "", "GetContentFromField has error");
                _logger.logger.Info(string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// An empty position or "1" reads the entity identifier, and "2" to "4" read the namespace
        /// and universal ID parts. Any other position gives null.
        /// </summary>
        String GetContentFromField(EI ei, string position = "")
        {
            string result = null;
            if (ei != null)
            {
                switch (position)
                {
                    case "":
                    case "1":
                        if (ei.EntityIdentifier != null) result = ei.EntityIdentifier.Value;
                        break;
                    case "2":
                        if (ei.NamespaceID != null) result = ei.NamespaceID.Value;
                        break;
                    case "3":
                        if (ei.UniversalID != null) result = ei.UniversalID.Value;
                        break;
                    case "4":
                        if (ei.UniversalIDType != null) result = ei.UniversalIDType.Value;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Hyphenated keys such as "4-2" or "6-3" pick a component inside the assigning authority
        /// or facility, and plain "4" or "6" means its namespace ID. Unknown keys give null.
        /// </summary>
        object GetContentFromField(CX cx, string position = "")
        {
            object result = null;
            if (null != cx)
            {
                switch (position)
                {
                    case "":
                    case "0":
                    case "1":
                        result = cx.IDNumber.Value;
                        break;
                    case "2":
                        result = cx.CheckDigit.Value;
                        break;
                    case "3":
                        result = cx.CheckDigitScheme.Value;
                        break;
                    case "4":
                    case "4-1":
                        result = cx.AssigningAuthority.NamespaceID.Value;
                        break;
                    case "4-2":
                        result = cx.AssigningAuthority.UniversalID.Value;
                        break;
                    case "4-3":
                        result = cx.AssigningAuthority.UniversalIDType.Value;
                        break;
                    case "5":
                        result = cx.IdentifierTypeCode.Value;
                        break;
                    case "6":
                    case "6-1":
                        result = cx.AssigningFacility.NamespaceID.Value;
                        break;
                    case "6-2":
                        result = cx.AssigningFacility.UniversalID.Value;
                        break;
                    case "6-3":
                        result = cx.AssigningFacility.UniversalIDType.Value;
                        break;
                    case "7":
                        result = cx.EffectiveDate.Value;
                        break;
                    case "8":
                        result = cx.ExpirationDate.Value;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the ST reader, but with no check for an empty value. A non-empty position
        /// needs a non-null value and a 1-based index within the '^'-separated parts, otherwise it
        /// throws to the caller.
        /// </summary>
        object GetContentFromField(NM nm, string position = "")
        {
            object result = null;
            if (null != nm)
            {
                result = nm.Value;
                if (position.Length > 0)
                {
                    String[] strArray = nm.Value.Split('^');
                    result = strArray[int.Parse(position) - 1];
                }
            }
            return result;
        }

        /// <summary>
        /// "1" or an empty position reads the class code. "2" returns the effective date as a
        /// DateTime, not a string, so callers get either type back as an object.
        /// </summary>
        object GetContentFromField(NHapi.Model.V25.Datatype.FC fc, string position = "")
        {
            object result = null;
            if (null != fc)
            {
                switch (position)
                {
                    case "":
                    case "1":
                        if (fc.FinancialClassCode != null)
                        {
                            result = fc.FinancialClassCode.Value;
                        }
                        break;
                    case "2":
                        if (fc.EffectiveDate != null && fc.EffectiveDate.Time != null)
                        {
                            result = fc.EffectiveDate.Time.GetAsDate();
                        }
                        break;

                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same split rule as the NM reader. With a non-empty position, the value is split on '^'
        /// and the 1-based part is returned, and a null value or an index out of range throws to
        /// the caller.
        /// </summary>
        object GetContentFromField(NHapi.Model.V25.Datatype.IS isType, string position = "")
        {
            object result = null;
            if (null != isType)
            {
                if (position.Length > 0)
                {
                    String[] strArray = isType.Value.Split('^');
                    result = strArray[int.Parse(position) - 1];
                }
                else
                {
                    result = isType.Value;
                }
            }
            return result;
        }
    }
}
