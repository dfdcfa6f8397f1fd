namespace SolroRio
{
    /// <summary>
    /// Query response timing: immediate, or deferred.
    /// </summary>
    public enum QueryProperty
    {
        /// <summary>
        /// 立即响应
        /// </summary>
        Immediately,
        /// <summary>
        /// 收缩久延误
        /// </summary>
         Detention,
    }
}
