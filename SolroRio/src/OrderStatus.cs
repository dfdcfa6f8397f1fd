namespace SolroRio
{
    /// <summary>
    /// 检查申请单状态
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// 一些但不是所有的请求单行已处理
        /// </summary>
        SomeNotAll,

        /// <summary>
        /// 取消了的请求单行
        /// </summary>
        Canceled,

        /// <summary>
        /// 完成请求单行
        /// </summary>
        Completed,

        /// <summary>
        /// 请求单已停用
        /// </summary>
        Discontinued,

        /// <summary>
        /// 错误或者未找到请求单
        /// </summary>
        ErrorNotFound,

        /// <summary>
        /// 请求单，但还没请做处理
        /// </summary>
        OnHold,

        /// <summary>
        /// 请求单,被处理
        /// </summary>
        InProcess,

        /// <summary>
        /// 请求单行被替换
        /// </summary>
        Replaced, 
        
        /// <summary>
        /// 请求单行是用来处理计划，但还没处理
        /// </summary>
        InProcessScheduled,
    }
}
