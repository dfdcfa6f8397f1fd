namespace SolroRio
{
    /// <summary>
    /// 错误类型.
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// 网关处理错误.
        /// </summary>
        GatewayProcessError,

        /// <summary>
        /// 查询超时.
        /// </summary>
        QueryTimeOut,

        /// <summary>
        /// 发送消息失败.
        /// </summary>
        SendMessageFailed,

        /// <summary>
        /// 接收消息失败.
        /// </summary>
        ReceiveMessageFailed,

        /// <summary>
        /// 网络连接错误.
        /// </summary>
        NetworkConnectError,

        /// <summary>
        /// 网关业务错误.
        /// </summary>
        GatewayBusinessError,
    }
}
