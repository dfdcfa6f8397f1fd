namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Texts of the web service settings.
    /// </summary>
    internal class WebServiceSetting
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.WebServiceSetting", typeof(WebServiceSetting).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string ConfigFileNotExist
        {
            get { return ResourceManager.GetString("ConfigFileNotExist", Culture); }
        }

        internal static string FTPSettingSaveFailed
        {
            get { return ResourceManager.GetString("FTPSettingSaveFailed", Culture); }
        }

        internal static string FTPSettingSaveSuccess
        {
            get { return ResourceManager.GetString("FTPSettingSaveSuccess", Culture); }
        }

        internal static string Failed
        {
            get { return ResourceManager.GetString("Failed", Culture); }
        }

        internal static string Pass
        {
            get { return ResourceManager.GetString("Pass", Culture); }
        }

        internal static string SaveFailed
        {
            get { return ResourceManager.GetString("SaveFailed", Culture); }
        }

        internal static string SaveSuccess
        {
            get { return ResourceManager.GetString("SaveSuccess", Culture); }
        }

        internal static string Testing
        {
            get { return ResourceManager.GetString("Testing", Culture); }
        }
    }
}
