namespace SolroRio
{

	/// <summary>
	/// 日志级别
	/// </summary>
	///严重错误   错误消息 警告消息 信息包  调试   跟踪
	/// errFatal   errError errWarn logInfo logDebug logTrace
	public enum GatewayLogLevels
	{
        /// <summary>
        /// 最高的错误 程序崩溃
        /// </summary>
        errFatal,
        /// <summary>
        /// 错误消息
        /// </summary>
        errError,
        /// <summary>
        /// 警告消息
        /// </summary>
        errWarn,
        /// <summary>
        /// 信息包
        /// </summary>
        logInfo,
        /// <summary>
        /// 调试
        /// </summary>
        logDebug,
        /// <summary>
        /// 跟踪
        /// </summary>
        logTrace
	}

}
