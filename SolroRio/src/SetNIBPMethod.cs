namespace SolroRio
{
    /// <summary>
    /// 血压测量模式.
    /// </summary>
    public enum SetNIBPMethod
    {
        /// <summary>
        /// 手动测量 MANUAL measurement; act as manual measurement mode once.
        /// </summary>
        MEASUREMENT_MANUAL = 0b0,

        /// <summary>
        /// 自动周期性测量 AUTO cycle measurement.
        /// </summary>
        MEASUREMENT_AUTO = 0b1,

        /// <summary>
        /// 连续测量 CONTINUAL measurement.
        /// </summary>
        MEASUREMENT_CONTINUAL = 0b10,

        /// <summary>
        /// 呼吸匹配; set up to run the respiration matching.
        /// </summary>
        MEASUREMENT_STOP_START = 0b11        
    }
}
