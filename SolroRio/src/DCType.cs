namespace SolroRio
{
    /// <summary>
    /// 远程控制模式.
    /// </summary>
    public enum DCType
    {
        /// <summary>
        /// 无创血压测量模式.
        /// </summary>
        NIBP_Mode,
        /// <summary>
        /// 参数水准调定模式.
        /// </summary>
        PARA_LEVEL_Mode,
        /// <summary>
        /// 其他模式.
        /// </summary>
        OTHER_Mode,
    }
}
