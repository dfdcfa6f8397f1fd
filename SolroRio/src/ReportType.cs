namespace SolroRio
{
    /// <summary>
    /// 报告类型.
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// 历史记录. Archive raw data.
        /// </summary>
        Archive,

        /// <summary>
        /// 诊断结果.
        /// </summary>
        Diagnosis,

        /// <summary>
        /// 检查结果报告.
        /// </summary>
        SampleResult,

        /// <summary>
        /// 每日质检报告.
        /// </summary>
        DailyQC,    

        /// <summary>
        /// 线性质检报告.
        /// </summary>
        LinearityQC,

        /// <summary>
        /// NIBP远程校准结果.
        /// </summary>
        TeleControl_NIBP,

        /// <summary>
        /// PARA远程校准结果.
        /// </summary>
        TeleControl_PARAM,
    }

}
