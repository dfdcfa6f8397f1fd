/*
 * Connects an HL7 gateway to hospital systems over sockets, in both directions. Incoming frames
 * are unwrapped from MLLP framing, or read as raw XML, parsed with NHapi and dispatched by message
 * code and trigger event. Depending on configuration, each message is answered with an ACK, an ORR
 * or nothing. Outgoing messages take one of two routes: as a client, opening connections to
 * configured HIS addresses; or as a server, replying over connections already accepted on the
 * listen ports. Those peers are filtered by an allow-list of IP addresses. The public overrides
 * check their input and the connection flag, then send at once or queue the send on the thread
 * pool.
 */
using SolroRio.ParameterDefine;
using SolroRio.SystemConfigure;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using ServerSocket = SolroRio.Net.ServerSocket;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Timers;
using System.Net.Sockets;
using SolroRio.Net;
using SolroRio.Const;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Outbound-to-HIS flag for server mode. Init clears it when reports go out in client mode,
        /// so SendRealTimeData then depends on the client flag or the web service instead.
        /// </summary>
        private bool connStateInServ = true;//this sever to HIS client
        /// <summary>
        /// Client-side connection flag. Every public send method refuses to run while it is false,
        /// and GetConnectStatus reports it.
        /// </summary>
        private bool connStateInClient = true;   //HIS to this server client
        private static int staticId = 0;
        private int counter = 0;
        private readonly object cckListLock = new object();
        private readonly object webSrvDataCacheLock = new object();
        private readonly object controlIdLock = new object();

        /// <summary>
        /// HL7 Server
        /// </summary>
        public Hl7Gateway()
        {
            // Order matters here: the system configuration is initialised before Hl7Define is
            // built, and the parser choice below reads config.parserType, so config must exist
            // first.
            this.logger = GatewayLog.Instance;
            HL7ModuleSysConfig.InitGatewaySysConfig();
            this.queryList = new List<QueryCondition>();
            this.webSrvSDataCache = new Dictionary<string, byte[]>();
            this.config = new Hl7Define();

            // XML configuration selects the NHapi XML parser; any other value falls back to the
            // pipe-delimited (ER7) parser.
            if (this.config.parserType.Equals(ParserType.XML))
            {
                this.parser = new DefaultXMLParser();
            }
            else
            {
                this.parser = new PipeParser();
            }
            // Sets messagEncoding, which both the receive path and ParseProcessData input rely on
            // to turn bytes into text.
            this.SetEncoding(this.config.Encode);

            this.codeSystemConfig = InitCodeSysConfig.GetInstance();

            this.logger.DataLog(GatewayLogLevels.logInfo, "HL7Gateway init sucess!");
        }

        /// <summary>
        /// Init HL7Gateway
        /// </summary>
        public override void Init()
        {
            // The network is started before the timeout timer, so the first CheckTimeOut tick
            // already has a live socket layer to inspect.
            this.StartNet();

            this.checkTimer = new System.Timers.Timer();
            // AutoReset true makes CheckTimeOut fire every 1000 ms until Stop, not just once.
            this.checkTimer.AutoReset = true;
            this.checkTimer.Interval = 1000;
            this.checkTimer.Elapsed += new ElapsedEventHandler(CheckTimeOut);
            this.checkTimer.Start();

            // In client mode this gateway does not serve HIS connections for reports, so the
            // server-side flag is marked closed.
            if (this.config.SendReportMode == NetMode.client)
            {
                this.connStateInServ = false;
            }
        }

        /// <summary>
        /// Stop HL7Gateway
        /// </summary>
        public override void Stop()
        {
            // The timer is stopped before the sockets, so CheckTimeOut does not run against
            // connections that are being torn down.
            if (this.checkTimer != null)
            {
                this.checkTimer.Stop();
            }

            if (serverSocket != null)
            {
                serverSocket.StopAllConnects();
            }

            // Nulling serverSocket makes SendMessage return false and ResponseMessage skip the
            // send for any call made after Stop.
            serverSocket = null;

            this.logger.DataLog(GatewayLogLevels.logInfo, "HL7Gateway stop!");
        }

        /// <summary>
        /// Socket callback for both delivery failures and received data. ResultCode 1 marks a
        /// failed send; ClientIP then carries the destination in "ip:port:messageId" form, which
        /// SendMessageToHisFailed splits into three parts.
        /// </summary>
        private void _serverSocket_OnCmdResponse(DataInfo rcvData)
        {
            if (rcvData == null)
            {
                return;
            }
            else
            {
                if (rcvData.ResultCode == 1)
                {
                    this.SendMessageToHisFailed(rcvData.ClientIP);
                }
                else
                {
                    if (rcvData != null && rcvData.Original_Buff != null)
                    {
                        this.logger.DataLog(GatewayLogLevels.logInfo, string.Format("Recieved new request:{0},buffer length{1}", rcvData.ClientIP, rcvData.Original_Buff.Length));
                        // Raw XML (MLLP switched off) is decoded as a whole buffer. Every other
                        // case must be a complete MLLP frame.
                        if (this.config.parserType == ParserType.XML && SystemSettings.Default.XmlUseMllp.ToLower() != "true")
                        {
                            string response = this.messagEncoding.GetString(rcvData.Original_Buff);
                            this.ParseProcessData(rcvData.ClientIP, response);
                        }
                        else
                        {
                            // A frame counts only if it starts with VT and ends with FS followed
                            // by CR. Buffers without this envelope are dropped with no reply.
                            if (rcvData.Original_Buff[0] == Hl7ConstData.VT && rcvData.Original_Buff[rcvData.Original_Buff.Length - 2] == Hl7ConstData.FS && rcvData.Original_Buff[rcvData.Original_Buff.Length - 1] == Hl7ConstData.CR)
                            {
                                // Strips the start byte and the two trailer bytes. For example, a
                                // 10-byte frame yields 7 payload bytes, read from index 1 through
                                // 7.
                                string response = this.messagEncoding.GetString(rcvData.Original_Buff, 1, rcvData.Original_Buff.Length - 3);
                                this.ParseProcessData(rcvData.ClientIP, response);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// send message,from HCS to other system only from HCS server connect to other client
        /// </summary>
        private bool SendHL7Message(byte[] dataBuffer)
        {
            // Server-mode send. It collects the allowed HIS peers currently connected on the
            // configured listen ports and replies over those connections.
            List<string> sendList = new List<string>();
            if (this.config.LocalPort.Count == 1)
            {
                sendList = this.CheckOtherSystemTheLink(this.config.LocalPort[0]);
            }
            else if (this.config.LocalPort.Count > 1)
            {
                sendList = this.CheckOtherSystemLinks(this.config.LocalPort);
            }
            // With one peer, that send's result is returned. With several, each is sent and true
            // is returned whatever the individual results. With no peer, or no listen port
            // configured, the result is false.
            if (sendList.Count == 1)
            {
                return this.ResponseMessage(dataBuffer, sendList[0]);
            }
            else if (sendList.Count > 1)
            {
                foreach (string item in sendList)
                {
                    this.ResponseMessage(dataBuffer, item);
                }
                return true;
            }

            return false;
        }


        /// <summary>
        /// Send RealTimeData to His,msgId only work for the _config.SendReportMode == NetMode.client
        /// </summary>
        private bool SendRealTimeDataToNet(byte[] data, string msgId, string port)
        {
            // In client mode msgId tags the outgoing request and port is used as a fixed "ip:port"
            // target. In server mode both are ignored.
            if (this.config.SendReportMode == NetMode.client)
            {
                return this.SendHl7Message(data, msgId, port);
            }
            else
            {
                return this.SendHL7Message(data);
            }

        }
        /// <summary>
        /// Gateway as client,send message to His or other Server
        /// </summary>
        private bool SendHl7Message(byte[] messageBuffer, string strCmdId, string fixAddress = "")
        {
            // An empty fixAddress broadcasts to every OutboundHisDic entry, building "host:port"
            // from key and value, and returns true even when individual sends fail.
            if (string.IsNullOrEmpty(fixAddress))
            {
                foreach (string Ipstring in this.config.OutboundHisDic.Keys)
                {
                    this.SendMessage(messageBuffer, strCmdId,
                       string.Format("{0}:{1}", Ipstring, this.config.OutboundHisDic[Ipstring]));
                }
                return true;
            }
            else
            {
                return this.SendMessage(messageBuffer, strCmdId, fixAddress);
            }
        }

        /// <summary>
        /// wrap the message with VT, FS and CR, and send it to the Ip and port
        /// </summary>  
        private bool SendMessage(byte[] messageData, string strCmdId, string serInfo)
        {
            // Returns false only when the message, the socket or the target is missing. Once past
            // this check it returns true, even if no send is issued.
            if (messageData != null && serverSocket != null && !string.IsNullOrEmpty(serInfo))
            {
                if (this.config.parserType == ParserType.XML && SystemSettings.Default.XmlUseMllp.ToLower() != "true")
                {
                    // serInfo must be "host:port"; the port part is parsed as an integer and
                    // handed, with strCmdId, to a new outgoing connection.
                    string[] strArray = serInfo.Split(':');
                    if (!string.IsNullOrEmpty(strArray[1]))
                    {
                        serverSocket.SendCMDgetData_newConnect(strArray[0], int.Parse(strArray[1]), strCmdId, messageData);
                    }
                }
                else
                {
                    // MLLP envelope adds three bytes. A 5-byte message becomes 8 bytes: VT at
                    // index 0, the message at 1–5, FS at 6 and CR at 7.
                    byte[] tempBuff = new byte[messageData.Length + 3];
                    tempBuff[0] = Hl7ConstData.VT;
                    for (int i = 0; i < messageData.Length; i++)
                    {
                        tempBuff[i + 1] = messageData[i];
                    }
                    tempBuff[tempBuff.Length - 2] = Hl7ConstData.FS;
                    tempBuff[tempBuff.Length - 1] = Hl7ConstData.CR;
                    string[] strArray = serInfo.Split(':');
                    if (!string.IsNullOrEmpty(strArray[1]))
                    {
                        serverSocket.SendCMDgetData_newConnect(strArray[0], int.Parse(strArray[1]), strCmdId, tempBuff);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 添加前缀，作为ACK回应信息
        /// </summary>
        /// <param name="messageData">最原始的消息</param>
        /// <param name="destInfor">指定要发送的目标</param>
        private bool ResponseMessage(byte[] messageData, string destInfor)
        {
            // Unlike SendMessage, this writes to an existing connection identified by destInfor,
            // so it only reaches peers that are already connected to this server.
            if (this.config.parserType == ParserType.XML && SystemSettings.Default.XmlUseMllp.ToLower() != "true")
            {
                if (serverSocket != null)
                {
                    serverSocket.SendCmdFixIPmachine_SelfConnect(destInfor, messageData);
                }
            }
            else
            {
                // Same VT … FS CR wrapping as SendMessage, so replies match the framing that
                // _serverSocket_OnCmdResponse expects on input.
                byte[] tempBuff = new byte[messageData.Length + 3];
                tempBuff[0] = Hl7ConstData.VT;
                for (int i = 0; i < messageData.Length; i++)
                {
                    tempBuff[i + 1] = messageData[i];
                }
                tempBuff[tempBuff.Length - 2] = Hl7ConstData.FS;
                tempBuff[tempBuff.Length - 1] = Hl7ConstData.CR;

                if (serverSocket != null)
                {
                    serverSocket.SendCmdFixIPmachine_SelfConnect(destInfor, tempBuff);
                }
            }

            messageData = null;

            // Returns true even when serverSocket is null and nothing is sent.
            return true;
        }

        private void _serverSocket_OnSoceketDisConnect(string socketIP)
        {
            //suppose that HIS no assict of disconnect message
        }


        /// <summary>
        /// Probes the outbound HIS entries in dictionary order and stops at the first reachable
        /// one. An empty dictionary gives false, and a non-numeric port value throws from
        /// int.Parse.
        /// </summary>
        private bool IsCanConnectHisServer()
        {
            foreach (string Ipstring in this.config.OutboundHisDic.Keys)
            {
                if (ClientSocket.CanConnectToServer(Ipstring, int.Parse(this.config.OutboundHisDic[Ipstring])))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get the HIS connected to the HL7 module
        /// </summary>
        /// <param name="listenPort"></param>
        /// <returns></returns>
        private List<string> CheckOtherSystemTheLink(string listenPort)
        {
            List<string> hisSystem = new List<string>();

            // Connections are listed per listen port. Each entry is expected as "ip:port" so that
            // IsEnableHisIpConnect can split off the IP.
            String[] strArr = serverSocket.GetConnectsByFixPort(int.Parse(listenPort));

            if (strArr != null && strArr.Length > 0)
            {
                foreach (var sk in strArr)
                {
                    // Peers whose IP is not allowed are skipped, so an unknown client connected on
                    // the port never receives outbound data.
                    if (IsEnableHisIpConnect(sk))
                    {
                        hisSystem.Add(sk);
                    }
                }
            }
            return hisSystem;
        }
        /// <summary>
        /// Get the HIS connected to the HL7 module
        /// </summary>
        /// <param name="listenPortList"></param>
        /// <returns></returns>
        private List<string> CheckOtherSystemLinks(List<string> listenPortList)
        {
            List<string> hisSystem = new List<string>();
            // Same filter as CheckOtherSystemTheLink, applied to each listen port in turn. The
            // results are appended in port order.
            foreach (string port in listenPortList)
            {
                String[] strArr = serverSocket.GetConnectsByFixPort(int.Parse(port));

                if (strArr != null && strArr.Length > 0)
                {
                    foreach (var sk in strArr)
                    {
                        if (IsEnableHisIpConnect(sk))
                        {
                            hisSystem.Add(sk);
                        }
                    }
                }

            }

            return hisSystem;
        }



        /// <summary>
        /// HIS 127.0.0.1:hisport
        /// </summary>
        /// <param name="hisAddress"> HIS IP address info</param>
        /// <returns></returns>
        private bool IsEnableHisIpConnect(string hisAddress)
        {
            // Only the part before the first ':' is compared, so the peer's port plays no role in
            // the decision.
            string[] hisInfo = hisAddress.Split(':');
            if (this.config.InboundHisList.Contains(hisInfo[0]))
            {
                return true;
            }
            else if (IsMatchHisIpFromConfig(hisInfo[0]))
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// check whether the HIS IP is a local host IP and a local host IP is configured
        /// </summary>
        /// <param name="hisIp"></param>
        /// <returns></returns>
        private bool IsMatchHisIpFromConfig(string hisIp)
        {
            // Both conditions must hold: the peer IP belongs to this host, and at least one of
            // this host's addresses (loopback included) appears in InboundHisList.
            List<string> hostIpAddressList = this.GetHostAddressList();
            if (hostIpAddressList.Contains(hisIp))
            {
                foreach (string item in hostIpAddressList)
                {
                    if (this.config.InboundHisList.Contains(item))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Obtain the local IP address
        /// </summary>
        /// <returns></returns>
        private List<string> GetHostAddressList()
        {
            List<string> hostAddressList = new List<string>();
            // Resolves this machine's own host name through DNS on every call, so each allow-list
            // check that reaches this point performs a lookup.
            IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (IPAddress ip in addressList)
            {
                hostAddressList.Add(ip.ToString());
            }
            if (!hostAddressList.Contains("127.0.0.1"))
            {
                hostAddressList.Add("127.0.0.1");
            }
            return hostAddressList;
        }

        /// <summary>
        /// remove the connection of the message sent to HIS (ip:port:messageId)
        /// </summary>
        /// <param name="destInfor"></param>
        private void DisconnectFromHis(string destInfor)
        {
            try
            {
                string[] strArr = destInfor.Split(':');
                // Acts only on the three-part "ip:port:messageId" form with no empty part. Other
                // shapes, such as a plain "ip:port", are ignored without error.
                if (strArr.Length == 3)
                {
                    if (!string.IsNullOrEmpty(strArr[0]) && !string.IsNullOrEmpty(strArr[1]) && !string.IsNullOrEmpty(strArr[2]))
                    {
                        serverSocket.removeFileCmd_newConnect(strArr[0], int.Parse(strArr[1]), strArr[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example a non-numeric port, is logged and swallowed, so
                // callers continue regardless.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Disconnect From His error,{0}", ex.Message.ToString()));
            }
        }

        /// <summary>
        /// send the massge to the his failed
        /// </summary>
        /// <param name="hisInfo"></param>
        private void SendMessageToHisFailed(string hisInfo)
        {
            try
            {
                //delete map which not find reponse in limited time
                DisconnectFromHis(hisInfo);

                string[] strArr = hisInfo.Split(':');
                // Only client-side sends carry a message id. The id is used to find the pending
                // query so the host can be told that this query failed.
                if (strArr.Length == 3)//send to the his,send messageId
                {
                    if (GetQueryConditionFromMsgId(strArr[2]) != null)
                    {
                        QueryCondition condition = GetQueryConditionFromMsgId(strArr[2]);
                        //to show patin list failed or null
                        if(SendError != null)
                        {
                            // The host receives the query's own queryId, not the HL7 message id,
                            // so it can match the failure to the request it made.
                            SendError(ErrorType.SendMessageFailed, condition.queryId, "Failed to send the HL7 message to HIS.");
                        }
                    }
                    else
                    {
                        // A failed send that belongs to no pending query (a report or
                        // notification, for instance) is only logged.
                        logger.DataLog(GatewayLogLevels.errError, string.Format("Failed to send the HL7 message to HIS:{0}", hisInfo));
                    }
                }
            }
            catch(Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("SendMessageToHisFailed Function Exception,\n{0}", ex.Message.ToString()));
            }
        }

        /// <summary>
        /// Parse the recieved message
        /// </summary>
        /// <param name="destInfor">port:case client:host address port</param>
        /// <param name="message">receive data</param>
        public bool ParseProcessData(string destInfor, string message)
        {
            try
            {
                // msgType starts as Reject, so message codes with no matching case, and messages
                // whose typed cast fails, fall through to a rejecting ACK.
                string errorInfor = null;
                AcknownledgemenType msgType = AcknownledgemenType.Reject;

                //analysis the data frame to MESSAGE
                GatewayLog.Instance.logger.Info("net:{0};\r\n info:{1}", destInfor, message);
                //Parse message
                IMessage msgIn = parser.Parse(message, this.config.gwVersion);
                if (msgIn == null)
                {
                    GatewayLog.Instance.logger.Error("net:{0},info: msgIn is Null for ParseProcessData Function!", destInfor);
                    return false;
                }

                // Header information is captured before dispatch because SendAckMessage and
                // SendOrrMessage need it to address the reply.
                HL7BaseInfo baseMsg = this.GetMessageInfo(msgIn, destInfor);

                switch (this.GetMessageCode(msgIn).ToUpper())
                {
                    // ACK messages answer this gateway's own sends. They are handed on for
                    // processing and never acknowledged in turn.
                    case "ACK":
                        NHapi.Model.V25.Message.ACK ackIn = (msgIn as NHapi.Model.V25.Message.ACK);
                        if (ackIn != null) 
                        {
                            this.DoParseAckMessageInfo(ackIn, destInfor);
                            GatewayLog.Instance.logger.Info("Disconnect connection from {0},messageID:{1}",baseMsg.destination,baseMsg.messageID);
                        }
                        return true;
                    // SIU, OML, ADT (other than A19), QSB/QRY and ORU share one rule. When
                    // accepted and IsRetAck is off, no reply is sent; otherwise an ACK carrying
                    // msgType and errorInfor goes back, and a rejection is always acknowledged.
                    case "SIU":
                        msgType = this.DoParseAppointNotification(msgIn, destInfor, ref errorInfor);
                        if (msgType == AcknownledgemenType.Accept)
                        {
                            if (!this.config.IsRetAck)
                            {
                                return true;
                            }
                        }
                        break;

                    // Accepted orders are answered with an ORR instead of a generic ACK, and only
                    // when IsRetAck is set. Rejected orders fall through to a normal ACK.
                    case "ORM":
                    case "OMG":
                        msgType = this.DoParseOrderManagment(msgIn, destInfor, ref errorInfor);
                        if (msgType == AcknownledgemenType.Accept)
                        {
                            if (this.config.IsRetAck)
                            {
                                SendOrrMessage(baseMsg, msgType, errorInfor);

                            }
                            return true;
                        }
                        break;
                    case "OML":
                        msgType = this.DoParseOrderManageLab(msgIn, destInfor, ref errorInfor);
                        if (msgType == AcknownledgemenType.Accept)
                        {
                            if (!this.config.IsRetAck)
                            {
                                return true;
                            }
                        }
                        break;
                    case "ADT":
                        string triggerEvent = GetTrigerEvent(msgIn);
                        // ADT_A19 is the reply to this gateway's own patient query, so it is
                        // handled like the query responses below rather than as an admit or visit
                        // event.
                        if (triggerEvent.Equals("A19"))
                        {
                            NHapi.Model.V25.Message.ADT_A19 adtA19 = msgIn as NHapi.Model.V25.Message.ADT_A19;
                            if (adtA19 != null)
                            {
                                msgType = this.ParseAdtA19(adtA19, ref errorInfor);
                                if (msgType == AcknownledgemenType.Accept)
                                {
                                    // With the Immediately exchange type, an accepted reply closes
                                    // the pending request connection and no ACK is sent. In other
                                    // exchange modes the ACK path is still taken.
                                    if (this.config.exchangeType == ExchangeType.Immediately)
                                    {
                                        this.DisconnectFromHis(destInfor);
                                        return true;
                                    }
                                }

                            }
                        }
                        else
                        {
                            msgType = this.DoParseAdmitVisit(msgIn, destInfor, ref errorInfor);
                            if (msgType == AcknownledgemenType.Accept)
                            {
                                if (!this.config.IsRetAck)
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case "RSP":
                    case "ADR":
                    case "DSR":
                        msgType = this.DoParseQueryResult(msgIn, ref errorInfor);
                        if (msgType == AcknownledgemenType.Accept)
                        {
                            if (this.config.exchangeType == ExchangeType.Immediately)
                            {
                                this.DisconnectFromHis(destInfor);
                                return true;
                            }
                        }
                        break;
                    case "QRY":
                    case "QSB":
                        msgType = this.DoParseQueryDeviceData(msgIn, destInfor, ref errorInfor);
                        if (msgType == AcknownledgemenType.Accept)
                        {
                            if (!this.config.IsRetAck)
                            {
                                return true;
                            }
                        }
                        break;
                    case "ORU":
                        msgType = this.DoParseObservationData(msgIn, destInfor, ref errorInfor);
                        if (msgType == AcknownledgemenType.Accept)
                        {
                            if (!this.config.IsRetAck)
                            {
                                return true;
                            }
                        }
                        break;
                }
                // Reached by every rejection and by every acceptance that wants an
                // acknowledgement. The result of the ACK send becomes the method's return value.
                return this.SendAckMessage(baseMsg, msgType, errorInfor);
            }
            catch (Exception ex)
            {
                // Parse errors and handler exceptions are logged with their stack trace and
                // reported as false. No ACK is sent in that case.
                GatewayLog.Instance.logger.Error(string.Format("{0}\n{1}",ex.Message, ex.StackTrace));
                return false;
            }
        }



        /// <summary>
        /// Inbound queries from other systems. Z02 and Z12 arrive as QSB_Q16 and R02 as QRY_R02;
        /// any other trigger is rejected.
        /// </summary>
        private AcknownledgemenType DoParseQueryDeviceData(IMessage msgIn, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType msgType = AcknownledgemenType.Reject;
            switch (this.GetTrigerEvent(msgIn))
            {
                case "Z02":
                case "Z12":
                    NHapi.Model.V25.Message.QSB_Q16 qsbQ16 = msgIn as NHapi.Model.V25.Message.QSB_Q16;
                    if (qsbQ16 != null)
                    {
                        msgType = this.ParseQsbQ16(qsbQ16, destInfor);
                    }
                    break;
                case "R02":
                    NHapi.Model.V25.Message.QRY_R02 qryR02 = msgIn as NHapi.Model.V25.Message.QRY_R02;
                    if (qryR02 != null)
                    {
                        msgType = this.ParseQRY_R02(destInfor, qryR02, ref errorInfor);
                    }
                    break;
            }
            return msgType;
        }
        /// <summary>
        /// Responses to queries this gateway sent. For K21, K22, K23 and ZV2 the concrete class is
        /// chosen from the message structure name, not the trigger, so each structure goes to its
        /// own parser.
        /// </summary>
        private AcknownledgemenType DoParseQueryResult(IMessage msgIn, ref string errorInfor)
        {
            AcknownledgemenType msgType = AcknownledgemenType.Reject;
            switch (this.GetTrigerEvent(msgIn))
            {
                case "K21":
                case "K22":
                case "K23":
                case "ZV2":
                    switch (GetMessageStructure(msgIn))
                    {
                        case "RSP_K21":
                            NHapi.Model.V25.Message.RSP_K21 rspK21 = msgIn as NHapi.Model.V25.Message.RSP_K21;
                            if (rspK21 != null)
                            {
                                msgType = this.ParseRspK21(rspK21, ref errorInfor);
                            }
                            break;
                        case "RSP_K22":
                            NHapi.Model.V25.Message.RSP_K22 rspK22 = msgIn as NHapi.Model.V25.Message.RSP_K22;
                            if (rspK22 != null)
                            {
                                msgType = this.ParseRspK22(rspK22, ref errorInfor);
                            }
                            break;
                        case "RSP_K23":
                            NHapi.Model.V25.Message.RSP_K23 rspK23 = msgIn as NHapi.Model.V25.Message.RSP_K23;
                            if (rspK23 != null)
                            {
                                msgType = this.ParseRspK23(rspK23, ref errorInfor);
                            }
                            break;
                        case "RSP_ZV2":
                            NHapi.Model.V25.Message.RSP_ZV2 rspZv2 = msgIn as NHapi.Model.V25.Message.RSP_ZV2;
                            if (rspZv2 != null)
                            {
                                msgType = this.ParseRspZV2(rspZv2, ref errorInfor);
                            }
                            break;
                    }
                    break;
                case "A19":
                    NHapi.Model.V25.Message.ADR_A19 adrA19 = msgIn as NHapi.Model.V25.Message.ADR_A19;
                    if (adrA19 != null)
                    {
                        msgType = this.ParseAdrA19(adrA19, ref errorInfor);
                    }
                    break;
                case "Q03":
                    NHapi.Model.V25.Message.DSR_Q03 dsrQ03 = msgIn as NHapi.Model.V25.Message.DSR_Q03;
                    if (dsrQ03 != null)
                    {
                        msgType = this.ParseDsrQ03(dsrQ03, ref errorInfor);
                    }
                    break;
            }
            return msgType;
        }

        /// <summary>
        /// Only ORU^R01 is handled; any other ORU trigger event stays Reject and is answered with a
        /// rejecting ACK.
        /// </summary>
        private AcknownledgemenType DoParseObservationData(IMessage msgIn, string destInfor, ref string errorInfor)
        {
            AcknownledgemenType msgType = AcknownledgemenType.Reject;
            switch (this.GetTrigerEvent(msgIn))
            {
                case "R01":
                    NHapi.Model.V25.Message.ORU_R01 oru_R01 = msgIn as NHapi.Model.V25.Message.ORU_R01;
                    if (oru_R01 != null) 
                    {
                        msgType = this.ParseOruR01(oru_R01,destInfor,ref errorInfor);
                    }
                    break;
            }
            return msgType;
        }

        #region Implementation of the abstract Method
        /// <summary>
        /// Send the Observations Data 
        /// </summary>
        /// <param name="report">The Report you wanted to Send</param>
        /// <returns></returns>
        public override bool SendReport(ReportInfor report)
        {
            if (report == null)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendReport Error,report is Null!");
                return false;
            }

            // Only the client-side flag is checked, because reports go out through the configured
            // outbound message type and address.
            if (!this.connStateInClient)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendReport Error,_ClientHisOpen == false");
                return false;
            }

            switch (config.SendReportData.Type)
            {
                case "ORU_R01":
                    // The send is queued on the thread pool, so true means only that it was
                    // scheduled. Errors during the actual send do not reach this return value.
                    ThreadPool.QueueUserWorkItem(c =>
                    {
                        SendORU_R01(report, config.SendReportData.Version, config.SendReportData.Address);
                    });
                    break;
                case "OUL_R21":
                    ThreadPool.QueueUserWorkItem(c =>
                    {
                        SendOUL_R21(report, config.SendReportData.Version, config.SendReportData.Address);
                    });
                    break;               
                case "ORU_W01":
                    ThreadPool.QueueUserWorkItem(c =>
                    {
                        SendORU_W01(report, config.SendReportData.Version, config.SendReportData.Address);
                    });
                    break;
                default:
                    logger.DataLog(GatewayLogLevels.errError, "SendReport Error, _config.SendReportMessage invalid!");
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Send the RealTime Data 
        /// </summary>
        /// <param name="dataInfor">The RealTime Data you wanted to Send</param>
        /// <returns></returns>
        public override bool SendRealTimeData(RTParamInfor dataInfor)
        {
            if (dataInfor == null)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendRealTimeData Error,RTInfor is Null!");
                return false;
            }

            // Rejected only when all three channels are closed: client, server and web service.
            // Any one open channel lets the data through.
            if (!this.connStateInClient && !this.connStateInServ && !this.config.WebServiceOpen)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("SendRealTimeData Failed,_ClientHisOpen=={0},_ServHisOpen=={1},_config.WSOpen == {2}", this.connStateInClient, this.connStateInServ, this.config.WebServiceOpen));
                return false;
            }

            return this.SendRealTimeMessage(dataInfor);
        }
        /// <summary>
        /// Send the Alarm Data 
        /// </summary>
        /// <typeparam name="T">
        /// 1.AlarmLimit list &lt;AlarmLimit&gt;
        /// 2.AlarmInfo
        /// </typeparam>
        /// <param name="alarmData">The Alarm Data which want to send</param>
        /// <returns></returns>
        public override bool SendAlarmData<T>(T alarmData)
        {
            if (alarmData == null)
            {
                this.logger.DataLog(GatewayLogLevels.errError, "SendAlarmData Error,alarmData is Null!");
                return false;
            }

            if (!this.connStateInClient)
            {
                this.logger.DataLog(GatewayLogLevels.errError, "SendAlarmData Error,_ClientHisOpen == false");
                return false;
            }

            return this.SendAlarmMessage<T>(alarmData);
        }
        /// <summary>
        /// Send Querry infor command 
        /// Query Command: query the patient demograph information 
        /// Return the patient demograph information 
        /// </summary>
        /// <param name="condition">the query condition</param>
        public override bool SendQueryInfor(QueryCondition condition)
        {
            if (condition == null)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendQueryInfor Error,condition is Null!");
                return false;
            }

            if (!this.connStateInClient)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendQueryInfor Error,_ClientHisOpen == false");
                return false;
            }

            // Query types are configured as "MSG^EVENT" strings, unlike the "MSG_EVENT" form used
            // for reports. A value that matches neither returns false without queueing anything.
            switch (config.SendQueryPatient.Type)
            {
                case "QBP^Q22":
                    ThreadPool.QueueUserWorkItem(c =>
                    {
                        SendQBP_Q22(condition);
                    });
                    break;
                case "QBP^ZV1":
                    ThreadPool.QueueUserWorkItem(c =>
                    {
                        SendQBP_ZV1(condition);
                    });
                    break;
                case "QBP^Q23":
                    ThreadPool.QueueUserWorkItem(c =>
                    {
                        SendQBP_Q23(condition);
                    });
                    break;
                case "QRY^Q01":
                    ThreadPool.QueueUserWorkItem(c =>
                    {
                        SendQRY_Q01(condition);
                    });
                    break;
                default:
                    logger.DataLog(GatewayLogLevels.errError, "SendQueryInfor Error, _config.SendQueryPatientMessage invalid!");
                    return false;

            }

            return true;
        }

        /// <summary>
        /// Send Patient Infor Modify
        /// </summary>
        /// <param name="admitInfor">The patient message which want to send</param>
        /// <returns></returns>
        public override bool SendPatientInfo(AdmitInfor admitInfor)
        {
            if (admitInfor == null)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendPatientInfo Error,admitInfor is Null!");
                return false;
            }

            if (!this.connStateInClient)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendPatientInfo Error,_ClientHisOpen == false");
                return false;
            }

            // Type, version and address come from configuration, and SendPatientMessage chooses
            // the message from them. The call returns true as soon as the work is queued.
            ThreadPool.QueueUserWorkItem((c) =>
            {
                this.SendPatientMessage(admitInfor, this.config.SendModifyPatient.Type, this.config.SendModifyPatient.Version, this.config.SendModifyPatient.Address);
            });

            return true;
        }

        public override bool SendAppointOrderResponse(OrderResponseInfor orderResponseInfor)
        {
            return false;
        }

        public override bool SendAppointmentNotification(AppointInfor appointInfo)
        {
            if (appointInfo == null)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendAppointmentNotification Error,appointInfo is Null!");
                return false;
            }

            if (!this.connStateInClient)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendAppointmentNotification Error,_ClientHisOpen == false");
                return false;
            }

            // Runs synchronously, unlike the report and query sends. The order type maps New to
            // S12, Modify to S13 and Cancel to S15; any other value returns false.
            switch (appointInfo.OrderType)
            {
                case OrderType.New:
                    return SendSIU_S12(appointInfo);

                case OrderType.Modify:
                    return SendSIU_S13(appointInfo);

                case OrderType.Cancel:
                    return SendSIU_S15(appointInfo);
            }
            return false;
        }

        public override bool SendOrderManagement(AppointInfor appointInfo)
        {
            if (appointInfo == null)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendOrderManagement Error,appointInfo is Null!");
                return false;
            }

            if (!this.connStateInClient)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendOrderManagement Error,_ClientHisOpen == false");
                return false;
            }

            // Sent synchronously, with the message chosen from the configured type name. An
            // unrecognised name returns false.
            switch (this.config.SendOrderManagement.Type)
            {
                case "OMG_O19":
                    return this.SendOMG_O19(appointInfo);
                case "ORM_O01":
                    return this.SendOrderManagement_ORM_O01(appointInfo);
            }
            return false;
        }

        public override bool SendProcedureScheduled(AppointInfor appointInfo)
        {
            if (appointInfo == null)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendProcedureScheduled Error,appointInfo is Null!");
                return false;
            }

            if (!this.connStateInClient)
            {
                logger.DataLog(GatewayLogLevels.errError, "SendProcedureScheduled Error,_ClientHisOpen == false");
                return false;
            }

            // Chooses the outbound procedure message by configured type name; names other than the
            // two listed return false.
            switch (this.config.SendProcedureScheduled.Type)
            {
                case "OMI_O23":
                    return this.SendOMI_O23(appointInfo);
                case "ORM_R01":
                    return this.SendProcedureScheduled_ORM_O01(appointInfo);
            }
            return false;
        }

        public override bool SendChargePosted()
        {


            return false;
        }

        /// <summary>
        /// Lets the host acknowledge a message it processed itself, through the same path
        /// ParseProcessData uses for its automatic ACKs.
        /// </summary>
        public override bool SendAcknowledgeInfo(HL7BaseInfo message, AcknownledgemenType ackType, string textMessage)
        {
            return SendAckMessage(message, ackType, textMessage);
        }

        public override void SendFailedDisConnected(){}

        public override bool ChangeServerSetting(Dictionary<string, string> hisInfo)
        {
            return false;
        }

        public override bool DisplayServerSetting(Dictionary<string, string> hisInfo)
        {
            return false;
        }
        /// <summary>
        /// if exception,notify host,maily for send massage failed
        /// </summary>
        /// <param name="errorType"></param>
        /// <param name="msgId"></param>
        /// <param name="errorInfo"></param>
        public void SendExceptionErrorNotify(ErrorType errorType, string msgId, string errorInfo)
        {
            // Does nothing when no handler is subscribed to SendError, so calling this method is
            // harmless without one.
            if(SendError != null)
            {
                SendError(errorType, msgId, errorInfo);
            }
        }

        /// <summary>
        ///  get the client connect state
        /// </summary>
        public override bool GetConnectStatus()
        {
            // Reflects only the client-side flag; the server-side state is not part of this
            // result.
            return this.connStateInClient;
        }
        #endregion

    }

    /// <summary>
    /// Holds a message type name, HL7 version and destination address as plain settable strings.
    /// The send methods here read triples of exactly this shape from configuration to choose the
    /// message kind and target.
    /// </summary>
    public class MessageProperty
    {
        public string Type { get; set; }
        public string Version { get; set; }
        public string Address { get; set; }

        public MessageProperty()
        {

        }
    }
}
