using System;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// 信息基础信息
    /// </summary>
    public class HL7BaseInfo
    {
        /// <summary>
        /// 消息类型/dont use
        /// </summary>
        public string eventType
        { get; set; }
        /// <summary>
        /// 消息版本
        /// </summary>
        public string msgVersion
        { get; set; }
        /// <summary>
        /// 唯一标识ID
        /// </summary>
        public string messageID
        { get; set; }
        /// <summary>
        /// 消息目标
        /// </summary>
        public string destination
        { get; set; }
        //消息接收应用
        public DeviceData ReveiveApp
        { get; set; }
        //消息接收设备
        public DeviceData ReceiveFacility
        { get; set; }
        //编码类型
        public string encode
        { get; set; }
        /// <summary>
        /// Both device parts are created so routing fields can be set at once. The spelling
        /// ReveiveApp is part of the public name.
        /// </summary>
        public HL7BaseInfo()
        {
            ReveiveApp = new DeviceData();
            ReceiveFacility = new DeviceData();
        }
    }
    /// <summary>
    /// 消息设备信息
    /// </summary>
    public class DeviceData
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        { get; set; }
        /// <summary>
        /// ip+port
        /// </summary>
        public string Info
        { get; set; }
        /// <summary>
        /// 编码类型
        /// </summary>
        public string Type
        { get; set; }
    }
}
