using System;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 消息头
    /// </summary>
    public class HeadInfo
    {
        /// <summary>
        /// 域分割符
        /// </summary>
        public string FieldSeparator;
        /// <summary>
        /// 编码间隔符
        /// </summary>
        public string EncodingCharacters;
        /// <summary>
        /// 发送的应用
        /// </summary>
        public BaseIdInfo SendingApplication;
        /// <summary>
        /// 发送的医院
        /// </summary>
        public BaseIdInfo SendingFacility;
        /// <summary>
        /// 接收的应用
        /// </summary>
        public BaseIdInfo ReceivingApplication;
        /// <summary>
        /// 接收的医院
        /// </summary>
        public BaseIdInfo ReceivingFacility;
        /// <summary>
        /// 消息类型
        /// </summary>
        public BaseIdInfo MessageType;
        /// <summary>
        /// 消息ID
        /// </summary>
        public string MessageControlID;
        /// <summary>
        /// 处理ID/D:当前传输 P:创建备档 T:测试
        /// </summary>
        public string ProcessingId;
        /// <summary>
        /// 消息创建的时间
        /// </summary>
        public DateTime? DateTimeOfMessage;
        /// <summary>
        /// 报文版本号
        /// </summary>
        public string VersionID;
        /// <summary>
        /// 编码字符集 UTF16为InChina
        /// </summary>
        public string CharacterSet;
        /// <summary>
        /// 接受应答(设备/其他+设备不用)
        /// </summary>
        public string AcceptAcknowledgmentType;
        /// <summary>
        /// 应用应答
        /// </summary>
        public string ApplicationAcknowledgmentType;

        /// <summary>
        /// Creates the identifier parts. The plain string fields and the timestamp start null.
        /// </summary>
        public HeadInfo()
        { 
            SendingApplication=new BaseIdInfo();
            SendingFacility=new BaseIdInfo();
            ReceivingApplication=new BaseIdInfo();
            ReceivingFacility=new BaseIdInfo();
            MessageType=new BaseIdInfo();
        }
    }
    /// <summary>
    /// 消息ID信息
    /// </summary>
    public class BaseIdInfo
    {
        //本地名字NamespaceId
        public string NamespaceId;
        //系统编码
        public string UniversalId;
        //系统类型
        public string UniversalIdType;
    }
}
