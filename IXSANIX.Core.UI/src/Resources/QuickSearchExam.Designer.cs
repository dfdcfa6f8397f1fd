namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Texts of the quick exam search.
    /// </summary>
    internal class QuickSearchExam
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.QuickSearchExam", typeof(QuickSearchExam).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string DownloadFail
        {
            get { return ResourceManager.GetString("DownloadFail", Culture); }
        }
    }
}
