namespace SolroRio
{

	/// <summary>
	/// 性别
	/// </summary>
    public enum Gender
    {
        /// <summary>
        /// 男
        /// </summary>
        Male,

        /// <summary>
        /// 女
        /// </summary>
        Female,

        /// <summary>
        /// 其他
        /// </summary>
        Other,

        /// <summary>
        /// 未知
        /// </summary>
        Ambiguous,

        /// <summary>
        /// 不适用的
        /// </summary>
        NotApplicable,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown,
    }
}
