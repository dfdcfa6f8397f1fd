namespace SolroRio
{
    /// <summary>
    /// 结果值类型.
    /// </summary>
    public enum ValueType
    {
        /// <summary>
        /// 字符串.
        /// </summary>
        ST,

        /// <summary>
        /// 数值.
        /// </summary>
        NM,

        /// <summary>
        /// 数值数组.
        /// </summary>
        NA,

        /// <summary>
        /// 文本.
        /// </summary>
        TX,

        /// <summary>
        /// 编码项.
        /// </summary>
        CE,

        /// <summary>
        /// 多路数组.
        /// </summary>
        MA,

        /// <summary>
        /// 波形.
        /// </summary>
        WAV,

        /// <summary>
        /// 时间戳.
        /// </summary>
        TS,

        /// <summary>
        /// 引用指针.
        /// </summary>
        RP,
    }
}
