namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Tray icons (blank placeholders).
    /// </summary>
    internal class Bitmap
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.Bitmap", typeof(Bitmap).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Icon Smart_ECG_Net
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Smart_ECG_Net", Culture); }
        }

        internal static global::System.Drawing.Icon Transparent
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Transparent", Culture); }
        }
    }
}
