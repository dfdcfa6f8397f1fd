namespace SolroRio
{
    /// <summary>
    /// 起搏类型
    /// </summary>
    public enum PACED
    {
        /// <summary>
        /// 未知
        /// </summary>
        NONE = -1,
        /// <summary>
        /// 非起搏
        /// </summary>
        OFF,

        /// <summary>
        /// 起搏.
        /// </summary>
        ON,
    }
}
