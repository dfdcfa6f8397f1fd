namespace SolroRio
{
    /// <summary>
    /// 报告的状态.
    /// </summary>
    public enum ObsResultStatus
    {
        /// <summary>
        /// 修正,更新结果.
        /// </summary>
        C,

        /// <summary>
        /// 删除结果.
        /// </summary>
        D,

        /// <summary>
        /// 最终结果集.
        /// </summary>
        F,

        /// <summary>
        /// 特定检查结果正在等待厂商或提供商结果.
        /// </summary>
        I,

        /// <summary>
        /// 附加信息结果.
        /// </summary>
        N,

        /// <summary>
        /// 订单详细说明检查结果是必需的.
        /// </summary>
        O,

        /// <summary>
        /// 可以订购别处所要求的细节.
        /// </summary>
        P,

        /// <summary>
        /// 采集的样品,但未项目结果.
        /// </summary>
        R,

        /// <summary>
        /// 正在进行的结果集合.
        /// </summary>
        S,

        /// <summary>
        /// 不能获得的结果.
        /// </summary>
        X,

        /// <summary>
        /// ccurent但不明显否
        /// </summary>
        U,

        /// <summary>
        /// 不能获得的结果原因
        /// </summary>
        W,
    }
}
