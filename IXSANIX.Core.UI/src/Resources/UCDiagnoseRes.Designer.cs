namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Texts of the diagnosis.
    /// </summary>
    internal class UCDiagnoseRes
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.UCDiagnoseRes", typeof(UCDiagnoseRes).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string CheckLog
        {
            get { return ResourceManager.GetString("CheckLog", Culture); }
        }

        internal static string SaveConsultation
        {
            get { return ResourceManager.GetString("SaveConsultation", Culture); }
        }

        internal static string UpdateHisFailed
        {
            get { return ResourceManager.GetString("UpdateHisFailed", Culture); }
        }
    }
}
