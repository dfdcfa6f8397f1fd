namespace SolroRio.HL7
{
    /// <summary>
    /// 数据交换类型.
    /// </summary>
    public enum ExchangeType
    {
        /// <summary>
        /// 立即交换.
        /// </summary>
        Immediately,
        /// <summary>
        /// 延迟交换.
        /// </summary>
        Defense,
    }
}
