namespace SolroRio.HL7
{
    /// <summary>
    /// 协议格式
    /// </summary>
    public enum ParserType
    {
        /// <summary>
        /// 管道格式
        /// </summary>
        Pipe,
        /// <summary>
        /// 表示XML格式
        /// </summary>
        XML,
    }
}
