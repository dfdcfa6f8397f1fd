namespace SolroRio.HL7
{
    /// <summary>
    /// 网关网络模式.
    /// </summary>
    public enum NetMode
    {
        /// <summary>
        ///   客户端模式.
        /// </summary>
        client,
        /// <summary>
        ///   服务器模式.
        /// </summary>
        server,
    }
}
