namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Texts of the statistics.
    /// </summary>
    internal class UcStatisticDeptRes
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.UcStatisticDeptRes", typeof(UcStatisticDeptRes).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string REQ_CONSULTATION_DATE_TIME
        {
            get { return ResourceManager.GetString("REQ_CONSULTATION_DATE_TIME", Culture); }
        }

        internal static string StatisticConsultationTotal
        {
            get { return ResourceManager.GetString("StatisticConsultationTotal", Culture); }
        }
    }
}
