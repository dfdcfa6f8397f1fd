namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Texts of the printing of registrations and reports.
    /// </summary>
    internal class PrintRegisterInformationRes
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.PrintRegisterInformationRes", typeof(PrintRegisterInformationRes).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string PrintFailed
        {
            get { return ResourceManager.GetString("PrintFailed", Culture); }
        }
    }
}
