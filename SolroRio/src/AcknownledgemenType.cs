namespace SolroRio
{
    /// <summary>
    /// 应答类型.
    /// </summary>
    public enum AcknownledgemenType
    {
        /// <summary>
        /// 正常应答.
        /// </summary>
        Accept,
        /// <summary>
        /// 错误应答
        /// </summary>
        Error,
        /// <summary>
        /// 拒绝应答.
        /// </summary>
        Reject ,
    }
}
