namespace SolroRio
{
    /// <summary>
    /// 病人类型.
    /// </summary>
    public enum PatientType
    {
        /// <summary>
        /// 新生儿科病人
        /// </summary>
        Neonate,

        /// <summary>
        /// 成人科病人
        /// </summary>
        Adult,

        /// <summary>
        /// 儿科病人
        /// </summary>
        Pediatric,

        /// <summary>
        /// 未知.
        /// </summary>
        Unknown,
    }
}
