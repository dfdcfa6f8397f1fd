namespace SolroRio
{
    /// <summary>
    /// 传输类型
    /// </summary>
    public enum TransportType
    {
        /// <summary>
        /// 数据报告: data info.
        /// </summary>
        DataReport,

        /// <summary>
        /// PDF报告:  PDF info.
        /// </summary>
        PDFReport,
    }
}
