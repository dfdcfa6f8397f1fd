namespace SolroRio
{
    /// <summary>
    /// 血型.
    /// </summary>
    public enum BloodType
    {
        /// <summary>
        /// A型血.
        /// </summary>
        A,
        /// <summary>
        /// B型血.
        /// </summary>
        B,
        /// <summary>
        /// AB型血.
        /// </summary>
        AB,
        /// <summary>
        /// O型血.
        /// </summary>
        O,
        /// <summary>
        /// 未知.不适用的.
        /// </summary>
        U,
    }

}
