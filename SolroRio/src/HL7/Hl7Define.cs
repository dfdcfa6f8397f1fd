/*
 * Builds the HL7 gateway configuration once, in the constructor, from the shared settings object
 * SystemSettings.Default. Each setting is read and checked for presence or an allowed value, then
 * either copied into a public field or replaced by a built-in default. After construction every
 * field holds a value except the His_ fields, httpUrl and the message Address values. Settings
 * that hold several values are '|'-separated lists, split into LocalPort, InboundHisList and
 * OutboundHisDic, and duplicates are skipped for the two HIS lists. Nine MessageProperty objects
 * are created, one per outgoing message kind, each with a type name, an HL7 version defaulting to
 * "2.5" and an optional address.
 */
using SolroRio.ParameterDefine;
using System;
using System.Collections.Generic;

namespace SolroRio.HL7
{
    /// <summary>
    /// HL7网关配置信息的解析与管理
    /// </summary>
    public class Hl7Define
    {
        /// <summary>
        /// 编码方式
        /// </summary>
        public string Encode;
        /// <summary>
        /// 发送体征数据的模式，client默认值，server为项目特殊需求另开发的服务器模式监听
        /// </summary>
        public NetMode SendReportMode;
        /// <summary>
        /// 病人查询等待时间
        /// </summary>
        public int GateTimeOut;
        /// <summary>
        /// 是否立即返回ACK消息
        /// </summary>
        public bool IsRetAck;
        /// <summary>
        /// 是否自动连接HIS，在保发送模式下不生效，用来控制发送缓存队列中的消息是否自动补发
        /// </summary>
        public bool IsCheckHis;
        /// <summary>
        /// 网关系统消息中心开关
        /// </summary>
        public bool WebServiceOpen;
        /// <summary>
        /// 协议解析类型
        /// </summary>
        public ParserType parserType;
        /// <summary>
        /// 数据交互方式
        /// </summary>
        public ExchangeType exchangeType;
        /// <summary>
        /// 指定协议的时区信息
        /// </summary>
        public string TimeZone;
        /// <summary>
        /// webService消息发送协议里的http地址
        /// </summary>
        public string[] httpUrl;

        /// <summary>
        /// 查询患者消息类型
        /// </summary>
        public MessageProperty SendQueryPatient;
        /// <summary>
        /// 发送体征数据消息类型
        /// </summary>
        public MessageProperty SendReportData;
        /// <summary>
        /// 发送修改患者信息消息类型
        /// </summary>
        public MessageProperty SendModifyPatient;
        /// <summary>
        /// 发送新增患者信息消息类型
        /// </summary>
        public MessageProperty SendNewPatient;
        /// <summary>
        /// 发送取消患者信息消息类型
        /// </summary>
        public MessageProperty SendCancelPatient;
        /// <summary>
        /// 发送预申请通知消息类型
        /// </summary>
        public MessageProperty SendOrderManagement;
        /// <summary>
        /// 发送预约通知消息类型
        /// </summary>
        public MessageProperty SendProcedureScheduled;
        /// <summary>
        /// 发送实时波形数据消息类型
        /// </summary>
        public MessageProperty SendRealTimeData;
        /// <summary>
        /// 发送波形报警数据消息类型
        /// </summary>
        public MessageProperty SendAlarmData;

        #region 只读区
        /// <summary>
        /// Fixed HL7 version label; it matches the "2.5" default that every MessageProperty below
        /// gets when no version setting is given.
        /// </summary>
        public readonly string gwVersion = "2.5";
        public readonly string FieldCharacter = "|";
        /// <summary>
        /// These are the HL7 v2 encoding characters: component ^, repetition ~, escape \ and
        /// subcomponent &amp;. The backslash is doubled only in the C# literal, so the string is
        /// four characters long.
        /// </summary>
        public readonly string EncodingCharacters = "^~\\&";
        public readonly string PipeSeparator = "|^&";
        public readonly int CheckHisPeriod = 60;

        #endregion

        /// <summary>
        /// 监控信息
        /// </summary>
        public List<string> InboundHisList = new List<string>();
        /// <summary>
        /// HIS服务监听信息
        /// </summary>
        public Dictionary<string, string> OutboundHisDic = new Dictionary<string, string>();
        /// <summary>
        /// Ports the gateway listens on, kept as strings. The constructor either replaces this list
        /// with the parsed GatewayPort setting or adds "9100" to it, so it is never empty after
        /// construction.
        /// </summary>
        public List<string> LocalPort = new List<string>();

        /// <summary>
        /// 网关编号
        /// </summary>
        public string GatewayID;
        /// <summary>
        /// 网关机构
        /// </summary>
        public string GatewayFacility;
        /// <summary>
        /// HIS编号
        /// </summary>
        public string HisID;
        /// <summary>
        /// 手术室信息系统编号
        /// </summary>
        public string ProcessingID;
        /// <summary>
        /// HIS机构
        /// </summary>
        public string HisFacility;
        /// <summary>
        /// The constructor assigns none of these six His_ fields, so they remain null unless
        /// assigned after construction.
        /// </summary>
        public string His_gatewayFacility;
        public string His_gatewayID;
        public string His_hisFacility;
        public string His_hisID;
        public string His_MessageControlID;
        public string His_messageEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Hl7Define()
        {
            // The settings read below are strings, which is why flags are compared with text and
            // the timeout is parsed.
            SystemSettings setting = SystemSettings.Default;

            #region webServer和webClient开关
            // Only the exact text "Server" selects server mode. "Client", any other value and
            // differently cased text such as "server" all give client mode. Equals is an instance
            // call, so a null ReportNetType would throw NullReferenceException here.
            if (setting.ReportNetType.Equals("Server"))
            {
                this.SendReportMode = NetMode.server;
            }
            else if (setting.ReportNetType.Equals("Client"))
            {
                this.SendReportMode = NetMode.client;
            }
            else
            {
                this.SendReportMode = NetMode.client;
            }
            #endregion

            #region 协议解析方式
            // Same pattern as the report mode: only "XML" selects the XML parser, and every other
            // value, including "Pipe", gives Pipe.
            if (setting.ParserType.Equals("Pipe"))
            {
                parserType = ParserType.Pipe;
            }
            else if (setting.ParserType.Equals("XML"))
            {
                parserType = ParserType.XML;
            }
            else
            {
                parserType = ParserType.Pipe;
            }
            #endregion

            #region 编码方式
            // IfEncodingValid accepts only names from its fixed list, with exact case, so values
            // such as "utf-8" or "GB18030" fall back to "UNICODE UTF-8".
            if (IfEncodingValid(setting.Encoding))
            {
                this.Encode = setting.Encoding;
            }
            else
            {
                this.Encode = "UNICODE UTF-8";
            }
            #endregion

            #region 自动返回ACK消息
            // String == is an ordinal, case-sensitive match against "False". ACK is disabled only
            // by exactly "False"; "false", "0" or an empty value leave IsRetAck true.
            if (setting.IsAutoAck == bool.FalseString)
            {
                this.IsRetAck = false;
            }
            else
            {
                this.IsRetAck = true;
            }
            #endregion

            #region 自动连接医院报告服务器
            // Same rule as IsAutoAck: only exactly "False" turns automatic HIS reconnection off,
            // and every other value leaves it on.
            if (setting.IsAutoConnectHis == bool.FalseString)
            {
                this.IsCheckHis = false;
            }
            else
            {
                this.IsCheckHis = true;
            }
            #endregion

            #region 是否开启WebService XML通信模式
            // This flag has the opposite default. Only exactly "True" opens WebService mode;
            // anything else, including "true", leaves it off.
            if (setting.WebServiceOpen == bool.TrueString)
            {
                this.WebServiceOpen = true;
            }
            else
            {
                this.WebServiceOpen = false;
            }
            #endregion

            #region 指定网关时区
            if (!string.IsNullOrEmpty(setting.GatewayTimeZone))
            {
                this.TimeZone = setting.GatewayTimeZone;
            }
            else
            {
                // When no zone is configured, the literal "LocalTime" is stored instead of a zone
                // name.
                this.TimeZone = "LocalTime";
            }
            #endregion

            #region HIS服务监听端口
            // LocalPortToList drops empty segments, so "9100||9200|" yields two ports. It returns
            // an empty list for an empty setting and null only if splitting throws, and both cases
            // lead to the single default port 9100. Duplicate ports are not removed here.
            List<string> listenList = LocalPortToList(setting.GatewayPort);
            if (listenList != null && listenList.Count > 0)
            {
                LocalPort = listenList;
            }
            else
            {
                this.LocalPort.Add("9100");
            }
            #endregion

            #region 医院对端机地址信息
            if (!string.IsNullOrEmpty(setting.InboundHisInfor))
            {
                // Inbound entries are taken whole, with no port split, and a repeated entry is
                // skipped, so "A|B|A" gives [A, B]. Empty segments are not filtered, so "A||B"
                // adds one empty string. The loopback default applies only when the setting itself
                // is empty.
                string[] hisList = setting.InboundHisInfor.Split('|');
                foreach (string item in hisList)
                {
                    if (InboundHisList.Contains(item))
                    {
                        continue;
                    }
                    InboundHisList.Add(item);
                }
            }
            else
            {
                InboundHisList.Add("127.0.0.1");
            }
            if (!string.IsNullOrEmpty(setting.OutboundHisInfor))
            {
                string[] hisAddList = setting.OutboundHisInfor.Split('|');
                foreach (string item in hisAddList)
                {
                    // Each outbound entry must be host:port with exactly one colon. Entries with
                    // no colon or more than one are silently dropped, and a host seen before keeps
                    // its first port, so "A:1|A:2|B" gives {A: 1}. If every entry is dropped the
                    // dictionary stays empty, because the default in the else branch is not used.
                    string[] strIPList = item.Split(':');
                    if (strIPList.Length == 2)
                    {
                        if (OutboundHisDic.ContainsKey(strIPList[0]))
                        {
                            continue;
                        }
                        OutboundHisDic.Add(strIPList[0], strIPList[1]);
                    }
                }
            }
            else
            {
                // The loopback default with port 3360 is used only when the outbound setting is
                // null or empty.
                OutboundHisDic.Add("127.0.0.1", "3360");
            }
            #endregion

            #region 网关编号
            // This and the identification fields below (gateway facility, HIS id, processing id,
            // HIS facility) use their defaults only when the setting is null or empty.
            // Whitespace-only values are kept as they are.
            if (!string.IsNullOrEmpty(setting.GatewayID))
            {
                this.GatewayID = setting.GatewayID;
            }
            else
            {
                this.GatewayID = "BRALETIA";
            }
            #endregion

            #region 网关机构
            if (!string.IsNullOrEmpty(setting.GatewayFacility))
            {
                this.GatewayFacility = setting.GatewayFacility;
            }
            else
            {
                this.GatewayFacility = "Gateway";
            }
            #endregion

            #region HIS编号
            if (!string.IsNullOrEmpty(setting.HisID))
            {
                this.HisID = setting.HisID;
            }
            else
            {
                this.HisID = "HIS";
            }
            #endregion

            #region 手术室、心电图室、检验科、病理科等信息管理系统的手术室编码
            if (!string.IsNullOrEmpty(setting.ProcessingID))
            {
                this.ProcessingID = setting.ProcessingID;
            }
            else
            {
                this.ProcessingID = "P";
            }
            #endregion

            #region HIS机构
            if (!string.IsNullOrEmpty(setting.HisFacility))
            {
                this.HisFacility = setting.HisFacility;
            }
            else
            {
                this.HisFacility = "HIS System";
            }
            #endregion

            #region 设置病人查询等待时间
            if (!string.IsNullOrEmpty(setting.QueryTimeOut))
            {
                // int.Parse throws FormatException for non-numeric text and OverflowException
                // beyond the Int32 range, and that exception leaves the constructor. The default
                // of 30 applies only when the setting is empty.
                this.GateTimeOut = int.Parse(setting.QueryTimeOut);
            }
            else
            {
                this.GateTimeOut = 30;
            }
            #endregion

            #region 数据交互方式
            // Not read from settings: every instance uses Immediately.
            exchangeType = ExchangeType.Immediately;
            #endregion

            // Each MessageProperty below follows the same three steps. Type comes from its setting
            // or a default name, and Version from its setting or "2.5". Address is assigned only
            // when a setting is given; otherwise it keeps whatever MessageProperty initializes it
            // to.
            SendQueryPatient = new MessageProperty();

            #region QBP^Q21(默认值) 查询消息类型设置及IP设置
            if (!string.IsNullOrEmpty(setting.QueryMessage))
            {
                SendQueryPatient.Type = setting.QueryMessage;
            }
            else
            {
                // The query default is "QBP" with no event part, while the other defaults below
                // use the Type_Event form, such as "ORU_R01".
                SendQueryPatient.Type = "QBP";
            }
            if (!string.IsNullOrEmpty(setting.QueryPatientVersion))
            {
                SendQueryPatient.Version = setting.QueryPatientVersion;
            }
            else
            {
                SendQueryPatient.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.QueryPatientNet))
            {
                SendQueryPatient.Address = setting.QueryPatientNet;
            }
            #endregion

            SendReportData = new MessageProperty();

            #region ORU^R01(默认值) 上传体征信息
            if (!string.IsNullOrEmpty(setting.ReportMessage))
            {
                SendReportData.Type = setting.ReportMessage;
            }
            else
            {
                SendReportData.Type = "ORU_R01";
            }
            if (!string.IsNullOrEmpty(setting.ReportVersion))
            {
                SendReportData.Version = setting.ReportVersion;
            }
            else
            {
                SendReportData.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.ReportNet))
            {
                SendReportData.Address = setting.ReportNet;
            }
            #endregion

            SendNewPatient = new MessageProperty();

            #region ADT^A01(默认值) 发送新增患者信息消息名称及IP设置
            if (!string.IsNullOrEmpty(setting.NewPatientMessage))
            {
                SendNewPatient.Type = setting.NewPatientMessage;
            }
            else
            {
                SendNewPatient.Type = "ADT_A01";
            }
            if (!string.IsNullOrEmpty(setting.NewPatientVersion))
            {
                SendNewPatient.Version = setting.NewPatientVersion;
            }
            else
            {
                SendNewPatient.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.NewPatientNet))
            {
                SendNewPatient.Address = setting.NewPatientNet;
            }
            #endregion

            SendModifyPatient = new MessageProperty();
            #region ADT^A08(默认值) 修改消息
            // The Type of the modify message comes from NotifyPatientMessage, while its version
            // and address come from ModifyPatientVersion and ModifyPatientNet.
            if (!string.IsNullOrEmpty(setting.NotifyPatientMessage))
            {
                SendModifyPatient.Type = setting.NotifyPatientMessage;
            }
            else
            {
                SendModifyPatient.Type = "ADT_A08";
            }
            if (!string.IsNullOrEmpty(setting.ModifyPatientVersion))
            {
                SendModifyPatient.Version = setting.ModifyPatientVersion;
            }
            else
            {
                SendModifyPatient.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.ModifyPatientNet))
            {
                SendModifyPatient.Address = setting.ModifyPatientNet;
            }
            #endregion

            SendCancelPatient = new MessageProperty();
            #region ADT^A11(默认值) 取消消息
            if (!string.IsNullOrEmpty(setting.CancelPatientMessage))
            {
                SendCancelPatient.Type = setting.CancelPatientMessage;
            }
            else
            {
                SendCancelPatient.Type = "ADT_A11";
            }
            if (!string.IsNullOrEmpty(setting.CancelPatientVersion))
            {
                SendCancelPatient.Version = setting.CancelPatientVersion;
            }
            else
            {
                SendCancelPatient.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.CancelPatientNet))
            {
                SendCancelPatient.Address = setting.CancelPatientNet;
            }
            #endregion

            SendOrderManagement = new MessageProperty();
            #region  消息(默认值)
            if (!string.IsNullOrEmpty(setting.OrderManagementMessage))
            {
                SendOrderManagement.Type = setting.OrderManagementMessage;
            }
            else
            {
                SendOrderManagement.Type = "ORM_O01";
            }
            if (!string.IsNullOrEmpty(setting.OrderManagementVersion))
            {
                SendOrderManagement.Version = setting.OrderManagementVersion;
            }
            else
            {
                SendOrderManagement.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.OrderManagementNet))
            {
                SendOrderManagement.Address = setting.OrderManagementNet;
            }
            #endregion

            SendProcedureScheduled = new MessageProperty();
            #region  消息(默认值)
            if (!string.IsNullOrEmpty(setting.ProcedureScheduledMessage))
            {
                SendProcedureScheduled.Type = setting.ProcedureScheduledMessage;
            }
            else
            {
                // This has the same default type as SendOrderManagement, so both kinds use ORM_O01
                // unless one of their settings overrides it.
                SendProcedureScheduled.Type = "ORM_O01";
            }
            // The version setting is named ProcedureScheduleVersion, without the "d" used by this
            // message's other two settings.
            if (!string.IsNullOrEmpty(setting.ProcedureScheduleVersion))
            {
                SendProcedureScheduled.Version = setting.ProcedureScheduleVersion;
            }
            else
            {
                SendProcedureScheduled.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.ProcedureScheduledNet))
            {
                SendProcedureScheduled.Address = setting.ProcedureScheduledNet;
            }
            #endregion

            SendRealTimeData = new MessageProperty();
            #region ORU_R01(默认值)
            if (!string.IsNullOrEmpty(setting.RealTimeDataMessage))
            {
                SendRealTimeData.Type = setting.RealTimeDataMessage;
            }
            else
            {
                // Real-time data shares the ORU_R01 default with SendReportData; the two differ
                // only when their settings set them apart.
                SendRealTimeData.Type = "ORU_R01";
            }
            if (!string.IsNullOrEmpty(setting.RealTimeDataVersion))
            {
                SendRealTimeData.Version = setting.RealTimeDataVersion;
            }
            else
            {
                SendRealTimeData.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.RealTimeDataNet))
            {
                SendRealTimeData.Address = setting.RealTimeDataNet;
            }
            #endregion

            SendAlarmData = new MessageProperty();
            #region ORU_R40(默认值)
            if (!string.IsNullOrEmpty(setting.AlarmMessage))
            {
                SendAlarmData.Type = setting.AlarmMessage;
            }
            else
            {
                SendAlarmData.Type = "ORU_R40";
            }
            if (!string.IsNullOrEmpty(setting.AlarmVersion))
            {
                SendAlarmData.Version = setting.AlarmVersion;
            }
            else
            {
                SendAlarmData.Version = "2.5";
            }
            if (!string.IsNullOrEmpty(setting.AlarmNet))
            {
                SendAlarmData.Address = setting.AlarmNet;
            }
            #endregion
            // httpUrl stays null when no URL setting exists. Otherwise every '|'-separated piece,
            // empty ones included, becomes an entry.
            if (!string.IsNullOrEmpty(setting.httpUrl))
            {
                this.httpUrl = setting.httpUrl.Split('|');
            }
        }

        /// <summary>
        /// 将接收方监听的端口字符串以“|”为分隔符存在容器中
        /// </summary>
        /// <param name="gatewayPort"></param>
        /// <returns></returns>
        List<string> LocalPortToList(string gatewayPort)
        {
            // Starting with an empty list means an empty input returns an empty list rather than
            // null.
            List<string> portList = new List<string>();
            if (!string.IsNullOrEmpty(gatewayPort))
            {
                try
                {
                    string[] sTrArray = gatewayPort.Split('|');
                    for (int i = 0; i < sTrArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(sTrArray[i]))
                        {
                            portList.Add(sTrArray[i]);
                        }
                    }
                }
                catch
                {
                    // Null tells the caller that splitting failed; the constructor then falls back
                    // to the default port.
                    portList = null;
                }
            }
            return portList;
        }
        /// <summary>
        /// 插入监听端口
        /// </summary>
        /// <param name="subPort"></param>
        void InsertLocalListenPort(string subPort)
        {
            // The loop scans the whole list rather than stopping at the first match, and the port
            // is appended only when no equal string is found. Through this method each value is
            // therefore kept once. The comparison is exact text, so "09100" and "9100" count as
            // different.
            bool isFind = false;
            foreach (string item in LocalPort)
            {
                if (subPort == item)
                {
                    isFind = true;
                }
            }
            if (!isFind)
            {
                LocalPort.Add(subPort);
            }
        }
        /// <summary>
        /// 验证编码字符串是否符合规定
        /// </summary>
        /// <param name="encodeType"></param>
        /// <returns></returns>
        bool IfEncodingValid(string encodeType)
        {
            // Matching is exact and case-sensitive. Null or empty input returns false without
            // reaching the switch.
            bool valid = false;
            if (!string.IsNullOrEmpty(encodeType))
            {
                switch (encodeType)
                {
                    case "UNICODE":
                    case "ASCII":
                    case "UNICODE UTF-8":
                    case "UTF7":
                    case "UNICODE UTF-32":
                    case "BigEndianUnicode":
                    case "8859/1":
                    case "8859/2":
                    case "8859/3":
                    case "8859/4":
                    case "8859/5":
                    case "8859/6":
                    case "8859/7":
                    case "8859/8":
                    case "8859/9":
                    case "8859/15":
                    case "big5":
                    case "GB 18030-2000":
                        valid = true;
                        break;
                }
            }
            return valid;
        }
    }
}
