namespace IXSANIX.Core.Listener
{
    /// <summary>
    /// One decoded packet: the command comes from header bytes 0-3 and Data is the body after the
    /// 8-byte header. ClientIP is set only on the TLS path, where replies are routed by it.
    /// </summary>
    public class ReceivePack
    {
        /// <summary>
        /// 监护仪设备IP
        /// </summary>
        public string ClientIP { get; set; }

        /// <summary>
        /// API状态命令类型
        /// </summary>
        public CmdType Cmd { get; set; }

        /// <summary>
        /// 相应数据包
        /// </summary>
        public byte[] Data { get; set; }
    }
}
