namespace IXSANIX.Core.UI.Properties
{
    /// <summary>
    /// Texts of the Holter lists and the viewer.
    /// </summary>
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Properties.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string ErrUnknow
        {
            get { return ResourceManager.GetString("ErrUnknow", Culture); }
        }

        internal static string holterdownLoading
        {
            get { return ResourceManager.GetString("holterdownLoading", Culture); }
        }

        internal static string holterdownload
        {
            get { return ResourceManager.GetString("holterdownload", Culture); }
        }

        internal static string holterdownloadfails
        {
            get { return ResourceManager.GetString("holterdownloadfails", Culture); }
        }

        internal static string localholter
        {
            get { return ResourceManager.GetString("localholter", Culture); }
        }

        internal static string repealFail
        {
            get { return ResourceManager.GetString("repealFail", Culture); }
        }

        internal static string showOCX
        {
            get { return ResourceManager.GetString("showOCX", Culture); }
        }
    }
}
