/*
 * Keeps the login name and password as user-scoped application settings, each empty by default.
 * Values set here stay in memory until the settings base's Save writes them to the user's settings
 * file.
 */
using System.Configuration;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The remembered login of the login dialog (user.config).
    /// </summary>
    public sealed class LoginInfo : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LoginName
        {
            get { return (string)this["LoginName"]; }
            set { this["LoginName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }
    }
}
