namespace IXSANIX.Core.UI.Properties
{
    /// <summary>
    /// Pictures of the forms (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("IXSANIX.Core.UI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap FormCloseIn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FormCloseIn", Culture); }
        }

        internal static global::System.Drawing.Bitmap FormCloseOut
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FormCloseOut", Culture); }
        }

        internal static global::System.Drawing.Bitmap FormMinIn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FormMinIn", Culture); }
        }

        internal static global::System.Drawing.Bitmap FormMinOut
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FormMinOut", Culture); }
        }

        internal static global::System.Drawing.Bitmap Login_Button
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_Button", Culture); }
        }

        internal static global::System.Drawing.Bitmap Login_ButtonFocus
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_ButtonFocus", Culture); }
        }

        internal static global::System.Drawing.Bitmap Login_ChangePwd
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_ChangePwd", Culture); }
        }

        internal static global::System.Drawing.Bitmap Login_Pwd
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_Pwd", Culture); }
        }

        internal static global::System.Drawing.Bitmap Login_SE_1515
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_SE_1515", Culture); }
        }

        internal static global::System.Drawing.Bitmap Login_Setting
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_Setting", Culture); }
        }

        internal static global::System.Drawing.Bitmap Login_User
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login_User", Culture); }
        }

        internal static global::System.Drawing.Bitmap Logo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Logo", Culture); }
        }

        internal static global::System.Drawing.Bitmap Up_registerList
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Up_registerList", Culture); }
        }

        internal static global::System.Drawing.Bitmap down
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("down", Culture); }
        }

        internal static global::System.Drawing.Bitmap down_registerList
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("down_registerList", Culture); }
        }

        internal static global::System.Drawing.Bitmap open
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("open", Culture); }
        }

        internal static global::System.Drawing.Bitmap open_right
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("open_right", Culture); }
        }

        internal static global::System.Drawing.Bitmap nonBraletiaLogo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("nonBraletiaLogo", Culture); }
        }

        internal static global::System.Drawing.Bitmap select
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("select", Culture); }
        }

        internal static global::System.Drawing.Bitmap select_right
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("select_right", Culture); }
        }

        internal static global::System.Drawing.Bitmap split_registerList
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("split_registerList", Culture); }
        }

        internal static global::System.Drawing.Bitmap top
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("top", Culture); }
        }

        internal static global::System.Drawing.Bitmap up
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("up", Culture); }
        }
    }
}
