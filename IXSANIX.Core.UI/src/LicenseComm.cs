namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The licence's remaining evaluation days, for the expiry notice of MainFrame.
    /// </summary>
    public static class LicenseComm
    {
        /// <summary>
        /// The days left before the licence expires. The licence and its dates come only with an
        /// activated licence (Common.hasLicenseActivated); without one there are no days to count,
        /// and -1, the value that MainFrame treats as expired, is returned.
        /// </summary>
        public static int GetLicenseExpiringDays()
        {
            if (!Common.hasLicenseActivated || !Common.Evaluation_Enable)
            {
                return -1;
            }
            return Common.Evaluation_Time;
        }
    }
}
