namespace IXSANIX.Core.UI.Resources
{
    /// <summary>
    /// Pictures of the message centre (blank placeholders).
    /// </summary>
    internal class MessageCenter
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Resources.MessageCenter", typeof(MessageCenter).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap skin
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("skin", Culture); }
        }

        internal static global::System.Drawing.Bitmap close
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close", Culture); }
        }

        internal static global::System.Drawing.Icon notifyIcon1
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("notifyIcon1", Culture); }
        }

        internal static global::System.Drawing.Icon NewMessage
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("NewMessage", Culture); }
        }
    }
}
