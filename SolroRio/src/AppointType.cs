namespace SolroRio
{
    /// <summary>
    /// 预约检查请求类型.
    /// </summary>
    public enum AppointType
    {
        /// <summary>
        /// 正常预约检查.
        /// </summary>
        Normal,
        /// <summary>
        /// 完整预约检查.
        /// </summary>
        Complete,
        /// <summary>
        /// 暂存预约检查.
        /// </summary>
        Tentative,
    }
}
