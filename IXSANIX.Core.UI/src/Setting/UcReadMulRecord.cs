/*
 * Keeps three per-user folder paths as string entries of a settings class, all shared through the
 * single instance behind Default.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Folders of the Holter record reader. User-scoped (user.config).
    /// </summary>
    public sealed class UcReadMulRecord : ColumnSettingsBase
    {
        /// <summary>
        /// The instance is created once, on the first use of the type, and is shared by every
        /// caller.
        /// </summary>
        private static UcReadMulRecord defaultInstance = (UcReadMulRecord)Synchronized(new UcReadMulRecord());

        public static UcReadMulRecord Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SearchPath
        {
            // A string cast gives null on a null entry instead of throwing, so a caller of these
            // getters may get null as well as the stored text.
            get { return (string)this["SearchPath"]; }
            set { this["SearchPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CopyPath
        {
            get { return (string)this["CopyPath"]; }
            set { this["CopyPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ReadPath
        {
            get { return (string)this["ReadPath"]; }
            set { this["ReadPath"] = value; }
        }
    }
}
