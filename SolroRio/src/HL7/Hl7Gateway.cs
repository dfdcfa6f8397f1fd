/*
 * Supplies the helper layer of an HL7 v2.5 gateway built on NHapi. It reads header fields from the
 * MSH segment of parsed messages and maps short HL7 codes to and from the program's patient,
 * gender, blood and pacing enums. It also fills ORC order control and status codes, and it formats
 * and parses timestamps against the time zone held in config. Control IDs come from a counter
 * incremented under a lock. Report results have their reference range split into limits before a
 * tag lookup, and MSH read failures are logged and returned as null or empty text.
 */
using NHapi.Model.V25.Message;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Segment;
using SolroRio.SystemConfigure;
using SolroRio.ParameterDefine;
using SolroRio.Net;
using SolroRio.Net.Http;

namespace SolroRio.HL7
{
    /// <summary>
    /// 内容描述：HL7网关通讯实现<br/>
    /// </summary>
    public partial class Hl7Gateway : Gateway
    {
        #region 字段

        /// <summary>
        /// Static, so one socket server instance is shared by every Hl7Gateway in the process; the
        /// same holds for serverHttp below.
        /// </summary>
        private static ServerSocket serverSocket;
        private static ServerHttp serverHttp;
        /// <summary>
        /// Gateway settings: TimeZone selects the branch in EncodeChangeDateTime, and
        /// WebServiceOpen is read by StartWS.
        /// </summary>
        private readonly Hl7Define config;
        /// <summary>
        /// Receives every error caught in this file through DataLog at the errError level, from the
        /// MSH readers, IsDateTime and the report-range steps alike.
        /// </summary>
        private readonly GatewayLog logger;
        private readonly ParserBase parser;
        private readonly List<QueryCondition> queryList = new List<QueryCondition>();
        private readonly InitCodeSysConfig codeSystemConfig;
        private readonly Dictionary<string, byte[]> webSrvSDataCache = new Dictionary<string, byte[]>(); // 已回复的WebService的结果集合
        private System.Timers.Timer checkTimer;
        /// <summary>
        /// Null until SetEncoding runs; after that it holds the encoding matched from a
        /// character-set name, or Encoding.Default for any name that method does not list.
        /// </summary>
        private Encoding messagEncoding;
       
        #endregion

        /// <summary>
        /// 解析失败信息
        /// </summary>
        /// <param name="messageType">报文类型</param>
        /// <returns>解析错误信息</returns>
        private string GetParseExceptionInfo(string messageType)
        {
            // Only the message type varies; e.g. "ADT" yields "Error in the parse of ADT message
            // syntax".
            string errInfo = String.Format("Error in the parse of {0} message syntax", messageType);
            return errInfo;
        }

        /// <summary>
        /// 编码失败信息
        /// </summary>
        /// <param name="messageType">报文类型</param>
        /// <returns>编码错误信息</returns>
        private string GetEncodeExceptionInfo(string messageType)
        {
            string errInfo = String.Format("Error in {0} message encoding，please confirm.", messageType);
            return errInfo;
        }

        /// <summary>
        /// 具体错误信息
        /// </summary>
        /// <param name="errPos">位置</param>
        /// <param name="errFun">过程</param>
        /// <param name="errInfo">信息</param>
        /// <returns>全部信息</returns>
        private string GetConcreteErrorInfo(string errPos, string errFun, string errInfo)
        {
            // Joins the three parts behind fixed labels, e.g. ("Parser", "Decode", "bad MSH")
            // gives "Position:Parser;Process:Decode;Information:bad MSH"; a null part becomes
            // empty text in String.Format.
            string result = String.Format("Position:{0};Process:{1};Information:{2}", errPos, errFun, errInfo);
            return result;
        }

        /// <summary>
        /// 获取查询发送者
        /// </summary>
        /// <param name="messageControlId">报文控制ID</param>
        /// <returns>发送者</returns>
        private string GetQuerySender(string messageControlId)
        {
            // Everything before the first underscore is the sender: "WARD3_0042" gives "WARD3",
            // and an ID with no underscore comes back whole. A null ID throws here, since IndexOf
            // is called on it directly.
            int index = messageControlId.IndexOf('_');
            if (index == -1)
            {
                return messageControlId;
            }
            else
            {
                return messageControlId.Substring(0, index);
            }
        }

        /// <summary>
        /// 获得报文ID
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>报文ID</returns>
        private string GetMessageControlId(IMessage message)
        {
            // Stays null when there is no MSH segment, MSH-10 has no repetition, or reading fails;
            // GetTrigerEvent and GetMessageStructure also fall back to null, while the other MSH
            // readers fall back to an empty string.
            string messageControlID = null;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                if (mshSegment != null)
                {
                    // Field 10 of MSH is the message control ID; only its first repetition is
                    // read.
                    IType[] iTypes = mshSegment.GetField(10);
                    if (iTypes.Length > 0)
                    {
                        messageControlID = iTypes[0].ToString();
                    }
                }
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return messageControlID;
        }

        /// <summary>
        /// 获得触发事件
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>触发事件</returns>
        private string GetTrigerEvent(IMessage message)
        {
            string trigerEvent = null;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                // The as cast yields null when the segment is not the v2.5 MSH class, and the
                // property access on the next line then throws; the catch turns that into a logged
                // error and the fallback result. The readers below work the same way.
                MSH segMsh = mshSegment as MSH;
                // MSH-9 component 2, e.g. "A01" in ADT^A01.
                trigerEvent = segMsh.MessageType.TriggerEvent.Value;
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return trigerEvent;
        }

        /// <summary>
        /// 获得消息结构
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>消息结构</returns>
        private string GetMessageStructure(IMessage message)
        {
            string messageStructure = null;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                MSH segMsh = mshSegment as MSH;
                // MSH-9 component 3, e.g. "ADT_A01" in ADT^A01^ADT_A01.
                messageStructure = segMsh.MessageType.MessageStructure.Value;
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return messageStructure;
        }

        /// <summary>
        /// 获得消息编码
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>消息编码</returns>
        private string GetMessageCode(IMessage message)
        {
            // Starts as empty rather than null, so a failed read and an absent code look the same
            // to the caller.
            string result = string.Empty;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                MSH segMsh = mshSegment as MSH;
                // MSH-9 component 1, e.g. "ORU" in ORU^R01.
                result = segMsh.MessageType.MessageCode.Value;
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// 获得消息发送应用
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>应用</returns>
        private string GetMessageSendApp(IMessage message)
        {
            string result = string.Empty;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                MSH segMsh = mshSegment as MSH;
                // MSH-3, first component (namespace ID) of the sending application.
                result = segMsh.SendingApplication.NamespaceID.Value;
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// 获得消息发送机构
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>机构</returns>
        private string GetMessageSendFacility(IMessage message)
        {
            string result = string.Empty;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                MSH segMsh = mshSegment as MSH;
                // MSH-4, first component (namespace ID) of the sending facility.
                result = segMsh.SendingFacility.NamespaceID.Value;
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// 获得消息内容编码
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>内容编码</returns>
        private string GetMessageEncode(IMessage message)
        {
            string result = string.Empty;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                MSH segMsh = mshSegment as MSH;
                // MSH-18 can repeat; only the first character set (index 0) is read, giving a name
                // of the kind SetEncoding matches, such as "UNICODE UTF-8" or "8859/1".
                result = segMsh.GetCharacterSet(0).Value;
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// 获得消息版本
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>版本</returns>
        private string GetMessageVersion(IMessage message)
        {
            string result = string.Empty;
            try
            {
                Terser terser = new Terser(message);
                ISegment mshSegment = terser.getSegment("MSH");
                MSH segMsh = mshSegment as MSH;
                // MSH-12 version ID, e.g. "2.5".
                result = segMsh.VersionID.VersionID.Value;
            }
            catch (Exception exc)
            {
                logger.DataLog(GatewayLogLevels.errError, String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// DHCP的IP地址转换成数字
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <returns>转换后的数值</returns>
        private string IPToInt(string ip)
        {
            string[] arr = ip.Split('.');  //以.进行分割IP地址
            uint num = 0;   // num为最终结果
            string ipToInt;
            try
            {
                foreach (string tmp in arr)
                {
                    //把num按256进制左移一位，右边用ip的子项加上，反复操作
                    num = num * 256 + uint.Parse(tmp);
                }
                ipToInt = num.ToString();
            }
            catch
            {
                // Any part uint.Parse rejects, such as the empty part in "10..1" or a letter,
                // makes the method return the input text unchanged instead of throwing.
                ipToInt = ip;
            }
            return ipToInt;
        }

        /// <summary>
        /// 长时间格式字符串
        /// </summary>
        protected virtual string LongDateTimeFormat => "yyyyMMddHHmm";

        /// <summary>
        /// 带秒的长时间格式字符串
        /// </summary>
        protected virtual string LongDateTimeFormatWithSecond => "yyyyMMddHHmmss";

        /// <summary>
        /// 带秒的长时间格式字符串
        /// </summary>
        protected virtual string LongDateTimeFormatWithSecondT => "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// 带秒的毫秒格式字符串
        /// </summary>
        protected virtual string LongDateTimeFormatWithFactionOfSecond => "yyyyMMddHHmmss.FFFF"; 

        /// <summary>
        /// 时间短格式化字符串
        /// </summary>
        protected virtual string ShortDateTimeFormat => "yyyyMMdd";

        /// <summary>
        /// 把一个.NET的日期类型转化成DataExchange的字符串格式
        /// </summary>
        /// <param name="value">传入的值</param>
        /// <returns>DataExchange格式的字符串</returns>
        private string DateTimeToString(DateTime value)
        {
            // Converts through EncodeChangeDateTime first, so the 14 digits are local or UTC time
            // according to config.TimeZone. The pattern here is a literal, so overriding the
            // virtual format properties does not change this output.
            return EncodeChangeDateTime(value).ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 把一个字符串转化成DataExchange 格式的日期类型
        /// </summary>
        /// <param name="ts">传入的值</param>
        /// <returns>DataExchange格式的日期类型</returns>
        private DateTime DataExchangeToDataTimeFormString(string ts)
        {
            // All five patterns come from the virtual format properties, so a subclass override
            // changes what is accepted. The whole string must match one of them: 8 digits match
            // yyyyMMdd, 12 digits yyyyMMddHHmm and 14 digits yyyyMMddHHmmss. The T in the last
            // pattern is not a format specifier and is matched literally.
            string[] formats = new string[] { LongDateTimeFormat, ShortDateTimeFormat, LongDateTimeFormatWithSecond, LongDateTimeFormatWithFactionOfSecond, LongDateTimeFormatWithSecondT }; 
            // Null or empty input returns this MinValue instead of throwing, so callers have to
            // treat DateTime.MinValue as no value.
            DateTime date = DateTime.MinValue;             
            CultureInfo provider = Thread.CurrentThread.CurrentCulture;            

            if (null != ts && ts.Length > 0)
            {
                // Text that matches none of the patterns throws FormatException out of this
                // method, since nothing here catches it. With DateTimeStyles.None the result has
                // Kind Unspecified.
                date = DateTime.ParseExact(ts, formats, provider, DateTimeStyles.None);
            }
            return date;
        }

        /// <summary>
        /// 把一个字符串转化成DataExchange 格式的日期类型
        /// </summary>
        /// <param name="ts">传入的值</param>
        /// <returns>DataExchange格式的日期类型</returns>
        private DateTime GetDateAssumeUniversal(string ts)
        {
            // The same patterns as DataExchangeToDataTimeFormString minus the one with T, so text
            // like yyyy-MM-ddTHH:mm:ss throws FormatException here.
            string[] formats = new string[] { LongDateTimeFormat, ShortDateTimeFormat, LongDateTimeFormatWithSecond, LongDateTimeFormatWithFactionOfSecond };

            DateTime date = DateTime.MinValue;
            CultureInfo provider = Thread.CurrentThread.CurrentCulture;
            if (null != ts && ts.Length > 0)
            {
                // AssumeUniversal without AdjustToUniversal makes .NET read the text as UTC and
                // return it converted to local time with Kind Local. E.g. on a machine at UTC+8,
                // text ending in 120000 comes back as 20:00 local.
                date = DateTime.ParseExact(ts, formats, provider, DateTimeStyles.AssumeUniversal);
            }
            return date;
        }

        /// <summary>
        /// 把一个字符串转化成DataExchange 格式的日期类型
        /// </summary>
        /// <param name="ts">传入的值</param>
        /// <returns>DataExchange格式的日期类型</returns>
        private DateTime GetDateAssumeLocal(string ts)
        {
            string[] formats = new string[] { LongDateTimeFormat, ShortDateTimeFormat, LongDateTimeFormatWithSecond, LongDateTimeFormatWithFactionOfSecond };
            DateTime date = DateTime.MinValue;            
            CultureInfo provider = Thread.CurrentThread.CurrentCulture;            
            if (null != ts && ts.Length > 0)
            {
                // AssumeLocal keeps the clock time as written and only marks the result Kind
                // Local, so no offset is applied.
                date = DateTime.ParseExact(ts, formats, provider, DateTimeStyles.AssumeLocal);
            }
            return date;
        }

        /// <summary>
        /// 通过配置文件判断时间类型
        /// </summary>
        /// <param name="value">输入值</param>
        /// <returns>转换后的值</returns>
        private DateTime EncodeChangeDateTime(DateTime value)
        {
            // The default branch covers any TimeZone value other than the two exact names, null
            // included, and returns the input unchanged.
            DateTime changedDateTime = DateTime.MinValue;
            switch (config.TimeZone) 
            {
                case "LocalTime":
                    // An Unspecified value is taken to be local already. A Utc value is shifted to
                    // local, and a Local value comes back unchanged from ToLocalTime.
                    if (value.Kind == DateTimeKind.Unspecified)
                    {
                        changedDateTime = value;
                    }
                    else
                    {
                        changedDateTime = value.ToLocalTime();
                    }                 
                    break;
                case "UTC":
                    // E.g. at a fixed offset of +08:00, an Unspecified 12:00 becomes 04:00.
                    // AddTicks keeps Kind Unspecified, so the result is not marked as UTC.
                    if (value.Kind == DateTimeKind.Unspecified)
                    {
                        // For a value with no Kind, this takes the local zone's offset in effect
                        // at that time, daylight saving included.
                        changedDateTime = value.AddTicks(-TimeZoneInfo.Local.GetUtcOffset(value).Ticks);
                    }
                    else
                    {
                        // A Local value is shifted to UTC; a Utc value is returned as it is.
                        changedDateTime = value.ToUniversalTime();
                    }
                    break;
                default:
                    changedDateTime = value;
                    break;
            }
            return changedDateTime;
        }

        /// <summary>
        /// 设置编码
        /// </summary>
        /// <param name="encodeType">编码类型</param>
        private void SetEncoding(string encodeType)
        {
            // Names are matched exactly and case-sensitively, so "utf-8" or "UTF-8" fall through
            // to the default branch.
            switch (encodeType)
            {
                case "UNICODE":
                    messagEncoding = Encoding.Unicode;
                    break;
                case "ASCII":
                    messagEncoding = Encoding.ASCII;
                    break;
                case "UNICODE UTF-8":
                    messagEncoding = Encoding.UTF8;
                    break;
                case "UTF7":
                    messagEncoding = Encoding.UTF7;
                    break;
                case "UNICODE UTF-32":
                    messagEncoding = Encoding.UTF32;
                    break;
                case "BigEndianUnicode":
                    messagEncoding = Encoding.BigEndianUnicode;
                    break;
                case "8859/1":
                    // GetEncoding by name throws when the platform cannot supply that code page,
                    // and nothing in this method catches it; the same applies to the named
                    // encodings below.
                    messagEncoding = Encoding.GetEncoding("iso-8859-1");
                    break;
                case "8859/2":
                    messagEncoding = Encoding.GetEncoding("iso-8859-2");
                    break;
                case "8859/3":
                    messagEncoding = Encoding.GetEncoding("iso-8859-3");
                    break;
                case "8859/4":
                    messagEncoding = Encoding.GetEncoding("iso-8859-4");
                    break;
                case "8859/5":
                    messagEncoding = Encoding.GetEncoding("iso-8859-5");
                    break;
                case "8859/6":
                    messagEncoding = Encoding.GetEncoding("iso-8859-6");
                    break;
                case "8859/7":
                    messagEncoding = Encoding.GetEncoding("iso-8859-7");
                    break;
                case "8859/8":
                    messagEncoding = Encoding.GetEncoding("iso-8859-8");
                    break;
                case "8859/9":
                    messagEncoding = Encoding.GetEncoding("iso-8859-9");
                    break;
                case "8859/15":
                    messagEncoding = Encoding.GetEncoding("iso-8859-15");
                    break;
                case "big5":
                    messagEncoding = Encoding.GetEncoding("big5");
                    break;
                case "GB 18030-2000":
                    messagEncoding = Encoding.GetEncoding("GB18030");
                    break;
                default:
                    // Encoding.Default depends on the runtime: the system ANSI code page on .NET
                    // Framework, UTF-8 on .NET Core and later.
                    messagEncoding = Encoding.Default;
                    break;
            }
        }

        /// <summary>
        /// 编码病例类型
        /// </summary>
        /// <param name="patientType">病例类型</param>
        /// <returns>编码值</returns>
        private string EncodePatientType(PatientType patientType)
        {
            // Starts as null, so any PatientType value not listed below returns null instead of a
            // code.
            string typeStr = null;
            switch (patientType)
            {
                case PatientType.Neonate:
                    typeStr = "N";
                    break;
                case PatientType.Adult:
                    typeStr = "A";
                    break;
                case PatientType.Pediatric:
                    typeStr = "P";
                    break;
                case PatientType.Unknown:
                    typeStr = "U";
                    break;
            }
            return typeStr;
        }

        /// <summary>
        /// 编码病例类别
        /// </summary>
        /// <param name="patientClass">病例类别</param>
        /// <returns>编码值</returns>
        private string EncodePatientClass(PatientClass patientClass)
        {
            // Unlike EncodePatientType and EncodeGender, this starts at "U", so an unlisted class
            // still encodes as unknown rather than null.
            string classStr = "U";
            switch (patientClass)
            {
                case PatientClass.Inpatient:
                    classStr = "I";
                    break;
                case PatientClass.Obstetrics:
                    classStr = "B";
                    break;
                case PatientClass.Outpatient:
                    classStr = "O";
                    break;
                case PatientClass.Preadmit:
                    classStr = "P";
                    break;
                case PatientClass.CommercialAccount:
                    classStr = "C";
                    break;
                case PatientClass.Emergency:
                    classStr = "E";
                    break;
                case PatientClass.NotApplicable:
                    classStr = "N";
                    break;
                case PatientClass.RecurringPatient:
                    classStr = "R";
                    break;
                case PatientClass.Unknown:
                    classStr = "U";
                    break;
            }
            return classStr;
        }

        /// <summary>
        /// 编码性别
        /// </summary>
        /// <param name="gender">性别</param>
        /// <returns>性别字符串</returns>
        private string EncodeGender(Gender gender)
        {
            // Null for any unlisted Gender. Each listed letter is the one GetGender reads back, so
            // encoding and then parsing returns the same value.
            string sexStr = null;
            switch (gender)
            {
                case Gender.Female:
                    sexStr = "F";
                    break;
                case Gender.Male:
                    sexStr = "M";
                    break;
                case Gender.Ambiguous:
                    sexStr = "A";
                    break;
                case Gender.NotApplicable:
                    sexStr = "N";
                    break;
                case Gender.Other:
                    sexStr = "O";
                    break;
                case Gender.Unknown:
                    sexStr = "U";
                    break;
            }
            return sexStr;
        }

        /// <summary>
        /// 解析病例类型
        /// </summary>
        /// <param name="typeName">类型名称</param>
        /// <param name="patientType">保存病例类型的引用</param>
        /// <returns>转换成功为true,否则为false</returns>
        private bool GetParsePatype(string typeName, ref PatientType patientType)
        {
            bool result = true;
            // Empty or null input counts as success: it yields Unknown and true. Only unlisted
            // non-empty text returns false, and then patientType keeps the value the caller passed
            // in.
            if (string.IsNullOrEmpty(typeName))
            {
                patientType = PatientType.Unknown;
                return true;
            }
            // Matching is case-sensitive, so "a" is rejected. The letters are the same ones
            // EncodePatientType writes.
            switch (typeName)
            {
                case "N":
                    patientType = PatientType.Neonate;
                    break;
                case "A":
                    patientType = PatientType.Adult;
                    break;
                case "P":
                    patientType = PatientType.Pediatric;
                    break;
                case "U":
                    patientType = PatientType.Unknown;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 解析病例类别
        /// </summary>
        /// <param name="className">类别名称</param>
        /// <param name="patientClass">保存病例类别的引用</param>
        /// <returns>转换成功为true,否则为false</returns>
        private bool GetParsePatClass(string className, ref PatientClass patientClass)
        {
            bool result = true;
            // As in GetParsePatype, empty text gives Unknown with true rather than a failure.
            if (string.IsNullOrEmpty(className))
            {
                patientClass = PatientClass.Unknown;
                return true;
            }
            switch (className)
            {
                case "I":
                    patientClass = PatientClass.Inpatient;
                    break;
                case "E":
                    patientClass = PatientClass.Emergency;
                    break;
                case "O":
                    patientClass = PatientClass.Outpatient;
                    break;
                case "R":
                    patientClass = PatientClass.RecurringPatient;
                    break;
                case "P":
                    patientClass = PatientClass.Preadmit;
                    break;
                case "B":
                    patientClass = PatientClass.Obstetrics;
                    break;
                case "N":
                    patientClass = PatientClass.NotApplicable;
                    break;
                case "C":
                    patientClass = PatientClass.CommercialAccount;
                    break;
                case "U":
                    patientClass = PatientClass.Unknown;
                    break;
                // An unlisted or lower-case letter returns false and leaves patientClass as the
                // caller passed it.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 解析病例性别
        /// </summary>
        /// <param name="sex">性别名称</param>
        /// <param name="gender">保存病例性别的引用</param>
        /// <returns>转换成功为true,否则为false</returns>
        private bool GetGender(string sex, ref Gender gender)
        {
            bool result = true;
            if (string.IsNullOrEmpty(sex))
            {
                gender = Gender.Unknown;
                return true;
            }
            // Case-sensitive, as in the other parsers: "m" returns false and leaves gender
            // unchanged.
            switch (sex)
            {
                case "F":
                    gender = Gender.Female;
                    break;
                case "M":
                    gender = Gender.Male;
                    break;
                case "A":
                    gender = Gender.Ambiguous;
                    break;
                case "N":
                    gender = Gender.NotApplicable;
                    break;
                case "O":
                    gender = Gender.Other;
                    break;
                case "U":
                    gender = Gender.Unknown;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 解析血型
        /// </summary>
        /// <param name="blood">血型</param>
        /// <param name="bloodType">保存血型的引用</param>
        /// <returns>转换成功为true,否则为false</returns>
        private bool GetBloodType(string blood, ref BloodType bloodType)
        {
            bool result = true;
            // Empty text maps to U with success. "AB" must arrive whole, and a value with a rhesus
            // sign such as "A+" is not listed and returns false.
            if (string.IsNullOrEmpty(blood))
            {
                bloodType = BloodType.U;
                return true;
            }
            switch (blood)
            {
                case "A":
                    bloodType = BloodType.A;
                    break;
                case "B":
                    bloodType = BloodType.B;
                    break;
                case "AB":
                    bloodType = BloodType.AB;
                    break;
                case "O":
                    bloodType = BloodType.O;
                    break;
                case "U":
                    bloodType = BloodType.U;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 解析是否是起搏器
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="paced">起搏器</param>
        /// <returns>解析结果</returns>
        private bool GetPace(string obj, ref PACED paced)
        {
            bool result = true;
            // Y, N and U map to ON, OFF and NONE. Empty text also gives NONE with true, and
            // anything else returns false with paced unchanged.
            if (string.IsNullOrEmpty(obj))
            {
                paced = PACED.NONE;
                return result;
            }
            switch (obj)
            {
                case "Y":
                    paced = PACED.ON;
                    break;
                case "N":
                    paced = PACED.OFF;
                    break;
                case "U":
                    paced = PACED.NONE;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 订单管理订单处理方式
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="orc">请求子结构</param>
        private void SetOrderManagementAppointType(OrderType orderType, ORC orc)
        {
            // A null segment makes the call a no-op rather than an error.
            if (null == orc)
            {
                return;
            }

            // New and Cancel set only OrderControl, so any OrderStatus already on the segment
            // stays. The three modify cases share control code SC and differ only in status.
            // DisContinue has no case here and leaves the segment as it was.
            switch (orderType)
            {
                case OrderType.New:
                    orc.OrderControl.Value = "SN"; 
                    break;
                case OrderType.Cancel:
                    orc.OrderControl.Value = "OC";  
                    break;
                case OrderType.Modify: //修改，订单进行中
                    orc.OrderControl.Value = "SC";  
                    orc.OrderStatus.Value = "IP";             
                    break;
                case OrderType.ModifyCM: //修改，订单完成
                    orc.OrderControl.Value = "SC";  
                    orc.OrderStatus.Value = "CM";                   
                    break;                   
                case OrderType.ModifyDC: //修改，订单终止
                    orc.OrderControl.Value = "SC";  
                    orc.OrderStatus.Value = "DC";
                    break;
            }
        }

        /// <summary>
        /// 手术预约订单处理方式
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="orc">通用订单控制段</param>
        private void SetProcedureScheduledAppointType(OrderType orderType, ORC orc)
        {
            if(null == orc)
            {
                return;
            }

            // Every case here sets both fields, e.g. DisContinue writes control DC with status CA.
            // ModifyDC has no case, so that value leaves the ORC unchanged, whereas
            // SetOrderManagementAppointType does handle it.
            switch (orderType)
            {
                case OrderType.New:
                    orc.OrderControl.Value = "NW";
                    orc.OrderStatus.Value = "SC";
                    break;
                case OrderType.Cancel:
                    orc.OrderControl.Value = "CA";
                    orc.OrderStatus.Value = "CA";
                    break;
                case OrderType.DisContinue:
                    orc.OrderControl.Value = "DC";
                    orc.OrderStatus.Value = "CA";
                    break;
                case OrderType.Modify:
                    orc.OrderControl.Value = "XO";
                    orc.OrderStatus.Value = "SC";
                    break;
                case OrderType.ModifyCM:
                    orc.OrderControl.Value = "XO";  //XO修改,订单完成
                    orc.OrderStatus.Value = "CM";
                    break;
            }            
        }

        /// <summary>
        /// 解析测量值的单位
        /// </summary>
        /// <param name="paraType">测量值类型</param>
        /// <returns>测量值的单位</returns>
        private static uint GetParaUnit_Fun(uint paraType)
        {
            // Groups of parameter-type codes share one unit code. Any code not listed returns the
            // fallback in the default branch, so a new parameter type has to be added under the
            // group whose unit it uses.
            switch (paraType)
            {
                case 131072:
                case 262144:
                case 327681:
                case 393219:
                case 589848: case 589849: case 589850: case 589851:
                case 589852: case 589853: case 589854: case 589855:
                case 851968:
                case 851969:
                case 851972:
                    return 26214502u;

                case 131074: case 131075: case 131076: case 131077:
                case 131078: case 131079: case 131080: case 131081:
                case 131082: case 131083: case 131084: case 131085:
                    return 26214503u;

                case 131073:
                    return 26214505u;

                case 196608:
                case 720898:
                case 786452:
                    return 26214504u;

                case 327680:
                case 786432: case 786433: case 786434: case 786435:
                case 786436: case 786437: case 786438: case 786439:
                case 786440: case 786441: case 786442: case 786443:
                case 786444: case 786445: case 786446: case 786447:
                case 786448: case 786449:
                    return 26214424u;

                case 393216:
                case 393217:
                case 393218:
                case 393220:
                case 589824: case 589825: case 589826: case 589827:
                case 589828: case 589829: case 589830: case 589831:
                case 589832: case 589833: case 589834: case 589835:
                case 589836: case 589837: case 589838: case 589839:
                case 589840: case 589841: case 589842: case 589843:
                case 589844: case 589845: case 589846: case 589847:
                case 720896:
                case 720897:
                    return 26214470u;

                case 458752:
                case 458753:
                case 458754:
                case 524288:
                case 655361:
                    return 26214500u;

                case 655360:
                    return 26214506u;

                // Reached for every type code not named above, so an unrecognised type gets this
                // unit rather than an error.
                default:
                    return 26214400u;
            }
        }                

        #region 公用

        /// <summary>
        /// 获得ack类型编码
        /// </summary>
        /// <param name="ackType">AckType类型</param>
        /// <returns>ack类型编码</returns>
        public string GetACKCode(AcknownledgemenType ackType)
        {
            // Accept, Reject and Error map to the HL7 acknowledgment codes AA, AR and AE; any
            // other value gives an empty string.
            string res = string.Empty;
            switch (ackType)
            {
                case AcknownledgemenType.Accept:
                    res = "AA";
                    break;
                case AcknownledgemenType.Reject:
                    res = "AR";
                    break;
                case AcknownledgemenType.Error:
                    res = "AE";
                    break;
            }
            return res;
        }

        /// <summary>
        /// 获得ack文本信息
        /// </summary>
        /// <param name="ackType">AckType类型</param>
        /// <returns>ack文本信息</returns>
        public string GetACKTextMessage(AcknownledgemenType ackType)
        {
            // Returns the fixed English text that pairs with GetACKCode for the same ackType, and
            // empty text for unlisted values.
            string res = string.Empty;
            switch (ackType)
            {
                case AcknownledgemenType.Accept:
                    res = "Message parse success";
                    break;
                case AcknownledgemenType.Reject:
                    res = "Message type not supported";
                    break;
                case AcknownledgemenType.Error:
                    res = "Incorrect message syntax";
                    break;
            }
            return res;
        }

        /// <summary>
        /// 创建网关的控制编号，Controller ID。
        /// </summary>
        /// <param name="messageCode">报文类型(就是第一种编码,ADT,ORU,ACK等)</param>
        /// <param name="triggerEvent">触发事件(就是第二次编码A01，R01等)</param>
        /// <returns>报文的编号ID</returns>
        public string CreateGatewayControlId(string messageCode, string triggerEvent)
        {
            string id = null;
            // The lock makes the increment, the wrap check and the formatting one step, so
            // concurrent calls to this method do not receive the same counter value before it
            // wraps.
            lock (controlIdLock)    // 进行原子锁
            {
                staticId++;
                // Once the increment reaches Int32.MaxValue the counter restarts at 1. That value
                // itself is never used, and IDs repeat after about two billion calls.
                if (staticId >= Int32.MaxValue)
                {
                    staticId = 1;
                }

                // With both parts empty the result is "SOLRORIO-7"; with one part empty it is
                // "SOLRORIO-ADT-7". The two one-part forms look the same, so the ID alone does not
                // tell a code from an event.
                if (string.IsNullOrEmpty(messageCode) && string.IsNullOrEmpty(triggerEvent))
                {
                    id = string.Format("SOLRORIO-{0}", staticId.ToString());
                }
                else if (string.IsNullOrEmpty(triggerEvent))
                {
                    id = string.Format("SOLRORIO-{0}-{1}", messageCode,staticId.ToString());
                }
                else if (string.IsNullOrEmpty(messageCode))
                {
                    id = string.Format("SOLRORIO-{0}-{1}", triggerEvent, staticId.ToString());
                }
                else
                {
                    // The message code and trigger event are joined with '_' only when both are
                    // present. An ID such as "SOLRORIO-ORU_R01-42" then keeps the code and event
                    // together ahead of the counter.
                    id = string.Format("SOLRORIO-{0}_{1}-{2}", messageCode, triggerEvent, staticId.ToString());
                }
            }
            return id;
        }

        #endregion

        /// <summary>
        /// 判断是否是数值类型
        /// </summary>
        /// <param name="message">要判断的值</param>
        /// <returns>判断结果truefalse</returns>
        protected bool IsNumberic(object message)
        {
            // A null argument throws here, before any check. Only boxed Int32, Single and Double
            // count as numbers by type; a long or decimal is neither of these nor a string, so it
            // returns false.
            Type type = message.GetType();
            if (type == typeof(Int32) || type == typeof(Single) || type == typeof(Double))
            {
                return true;
            }
            else
            {
                if (!string.IsNullOrEmpty(message as string))
                {
                    double number;
                    // Strings are parsed with the current culture's separators and the default
                    // style, which allows thousands separators and surrounding whitespace. E.g.
                    // under a culture with ',' as group separator, "1,5" is accepted.
                    return double.TryParse(message.ToString(), out number);
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是否是时间类型
        /// </summary>
        /// <param name="message">要判断的值</param>
        /// <returns>判断结果</returns>
        protected bool IsDateTime(object message)
        {
            bool result = false;
            // A null argument throws at GetType. A boxed DateTime returns true; beyond that only a
            // non-empty string is tried, so a DateTimeOffset or any other type returns false.
            if (typeof(DateTime) == message.GetType())
            {
                return true;
            }
            else
            {
                if (!string.IsNullOrEmpty(message as string))
                {
                    try
                    {
                        // DateTime.Parse uses the current culture and its general layouts, not the
                        // fixed patterns of DataExchangeToDataTimeFormString, so the two can
                        // disagree about the same text.
                        DateTime.Parse(message.ToString());
                        result = true;
                    }
                    catch (Exception exc)
                    {
                        // A parse failure is both logged as an error and reported as false, so
                        // each non-date string checked leaves an error line in the log.
                        logger.DataLog(GatewayLogLevels.errError, String.Format("Is DateTime Data Type Error:{0}\n{1}", exc.Message, exc.StackTrace)); 
                        result = false;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// 获得基本消息
        /// </summary>
        /// <param name="msgIn">被响应的消息</param>
        /// <param name="destInfor">目的信息</param>
        /// <returns>基本消息</returns>
        public HL7BaseInfo GetMessageInfo(IMessage msgIn, string destInfor)
        {
            // Each getter builds its own Terser and swallows its own failure, so one unreadable
            // field leaves null or empty in that property while the rest are still filled. The
            // sender's application and facility go into the receive-side fields, which records the
            // original sender as the receiver here.
            HL7BaseInfo tmpMsg = new HL7BaseInfo
            {
                destination = destInfor,
                msgVersion = GetMessageVersion(msgIn),
                messageID = GetMessageControlId(msgIn),
                eventType=GetTrigerEvent(msgIn),
                ReveiveApp = new DeviceData
                {
                    ID = GetMessageSendApp(msgIn)
                },
                ReceiveFacility = new DeviceData
                {
                    ID =GetMessageSendFacility(msgIn)
                },
                encode=GetMessageEncode(msgIn)
            };
            return tmpMsg;
        }

        #region 处理报告结果 
        /// <summary>
        /// 对回推的值进行赋值处理，主要是参考值的范围处理
        /// </summary>
        /// <param name="type">回推数据的类型</param>
        /// <param name="reportData">回推数据</param>
        /// <returns>成功与否</returns>
        private bool ReportTypeForMatch(ReportType type, ReportResult reportData)
        {
            bool returnValue = true;
            try
            {
                // SampleResult, DailyQC, LinearityQC and TeleControl_NIBP pass through unchanged
                // with true, as does any type not listed. Only Archive, Diagnosis and
                // TeleControl_PARAM get range splitting and the tag lookup.
                switch (type)
                {
                    case ReportType.SampleResult:
                    case ReportType.DailyQC:
                    case ReportType.LinearityQC:
                    case ReportType.TeleControl_NIBP:
                        break;

                    case ReportType.Archive:
                    case ReportType.Diagnosis:
                    case ReportType.TeleControl_PARAM:
                        returnValue = ReportDataHandle(reportData);
                        break;
                }
            }
            catch (Exception exc)
            {
                // A null reportData throws at the first line of ReportDataHandle, outside that
                // method's try, and ends up here as false with a log line.
                returnValue = false;
                logger.DataLog(GatewayLogLevels.errError, exc.Message.ToString());
            }
            return returnValue;
        }

        /// <summary>
        ///  报告数据的处理
        /// </summary>
        /// <param name="report">要处理的报告</param>
        /// <returns>成功与否</returns>
        private bool ReportDataHandle(ReportResult report)
        {
            // The range text is read from LowerLimit and then split into LowerLimit and UpperLimit
            // in place. If that step fails, the tag lookup is skipped and false is returned.
            bool returnValue = GetReferencesRangeData(report.LowerLimit, report);
            if (!returnValue)
            {
                return returnValue;
            }
            try
            {
                // When GetTagFromEntityInfo returns a value, the parameter's Id is replaced by its
                // decimal text; a null result leaves Id as it was.
                uint? tag = GetTagFromEntityInfo(report.ParameterName);
                if (tag != null)
                {
                    report.ParameterName.Id = tag.Value.ToString();
                }
            }
            catch (Exception exc)
            {
                returnValue = false;
                logger.DataLog(GatewayLogLevels.errError, exc.Message.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// 把参考值的范围区分开
        /// </summary>
        /// <param name="rangeValue">参考值的范围</param>
        /// <param name="report">要赋值处理的报告</param>
        /// <returns>成功与否</returns>
        private bool GetReferencesRangeData(string rangeValue, ReportResult report)
        {
            bool returnValue = true;
            try
            {
                // Splitting on '-' tells bounds from minus signs by part count: "0-10" gives 2
                // parts, "-5-10" gives 3 with an empty first part, and "-10--5" gives 4 with empty
                // first and third parts. A null range throws inside the try and returns false.
                string[] rangeArr = rangeValue.Split('-');
                if (rangeArr.Length == 2)  //正常范围：0-10
                {
                    report.LowerLimit = rangeArr[0];
                    report.UpperLimit = rangeArr[1];
                }
                else if (rangeArr.Length == 1)  // < 10或> 10
                {
                    // No '-' was present here. "<10" sets only UpperLimit to "10", and ">2" only
                    // LowerLimit to "2"; the other limit is left as it was. A plain "10" sets
                    // nothing and still returns true. Spaces are not trimmed, so "< 10" gives "
                    // 10".
                    if (rangeValue.StartsWith("<"))
                    {
                        rangeArr = rangeValue.Split('<');
                        report.UpperLimit = rangeArr[1];
                    }
                    else if (rangeValue.StartsWith(">"))
                    {
                        rangeArr = rangeValue.Split('>');
                        report.LowerLimit = rangeArr[1];
                    }
                }
                else if (rangeArr.Length == 3)   //-5-10
                {
                    // E.g. "-5-10" splits to {"", "5", "10"}, so the minus is put back on part 1:
                    // lower "-5", upper "10".
                    report.LowerLimit = "-" + rangeArr[1];
                    report.UpperLimit = rangeArr[2];
                }
                else if (rangeArr.Length == 4)  //-10--5
                {
                    // E.g. "-10--5" splits to {"", "10", "", "5"}: lower "-10", upper "-5". Five
                    // or more parts match no branch and leave both limits unchanged, with true.
                    report.LowerLimit = "-" + rangeArr[1];
                    report.UpperLimit = "-" + rangeArr[3];
                }
            }
            catch (Exception exc)
            {
                returnValue = false;
                logger.DataLog(GatewayLogLevels.errError, exc.Message.ToString());
            }
            return returnValue;
        }
        #endregion WebService

        /// <summary>
        /// 开始WS服务
        /// </summary>
        /// <returns>启动结果</returns>
        public bool StartWS()
        {
            if (!config.WebServiceOpen)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Builds a key from the name and the local time down to the millisecond; e.g. the name
        /// "orders" gives "orders-" followed by 17 digits. Two calls with the same name in the same
        /// millisecond give the same key.
        /// </summary>
        private static string GetWSKey(string name)
        {
            return String.Format("{0}-{1}", name, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
        }
    }
}
