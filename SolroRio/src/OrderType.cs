namespace SolroRio
{
    /// <summary>
    /// 订单类型
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// 新建：新请求
        /// </summary>
        New,

        /// <summary>
        /// 修改
        /// </summary>
        Modify,

        /// <summary>
        /// 修改取消请求：
        /// </summary>
        ModifyCM,

        /// <summary>
        /// 修改取消停止,与取消不同，中止意味着约已经完成前面的取消了。
        /// </summary>
        ModifyDC,

        /// <summary>
        /// 取消：该订单请求:
        /// </summary>
        Cancel,

        /// <summary>
        /// 取消所有相关订单
        /// </summary>
        DisContinue,
    }

}
