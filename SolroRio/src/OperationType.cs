namespace SolroRio
{
    /// <summary>
    /// 操作类型.
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// 执行.
        /// </summary>
        Execute,

        /// <summary>
        /// 取消.
        /// </summary>
        Cancel,
    }
}
