/*
 * Keeps the saved-report format as an integer code, 0 by default, and the target folder as text,
 * on the shared OutputFile.Default instance. No range is enforced on the code, and the folder is
 * not checked here.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Format and folder of saved reports. User-scoped (user.config).
    /// </summary>
    public sealed class OutputFile : ColumnSettingsBase
    {
        private static OutputFile defaultInstance = (OutputFile)Synchronized(new OutputFile());

        public static OutputFile Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FileFormat
        {
            get { return (int)this["FileFormat"]; }
            set { this["FileFormat"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string FilePath
        {
            get { return (string)this["FilePath"]; }
            set { this["FilePath"] = value; }
        }
    }
}
