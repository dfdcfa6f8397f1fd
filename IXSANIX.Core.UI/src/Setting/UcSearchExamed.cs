/*
 * Keeps the per-user sort text, a base visibility flag, and the export and import defaults as
 * settings entries. All of them are read and written through the one shared instance behind
 * Default.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Sort and layout of the examined list, and the folders of exam export and import. User-scoped (user.config).
    /// </summary>
    public sealed class UcSearchExamed : ColumnSettingsBase
    {
        /// <summary>
        /// The instance is created once, on the first use of the type, and all callers share its
        /// values.
        /// </summary>
        private static UcSearchExamed defaultInstance = (UcSearchExamed)Synchronized(new UcSearchExamed());

        public static UcSearchExamed Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CellSort
        {
            // CellSort is stored and returned as a single string. Nothing here parses or checks
            // its contents.
            get { return (string)this["CellSort"]; }
            set { this["CellSort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IsBaseVisible
        {
            // This is the only bool entry in this class. Unlike the string getters, its unboxing
            // cast throws if the entry is null or holds another type.
            get { return (bool)this["IsBaseVisible"]; }
            set { this["IsBaseVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ExportDefaultPath
        {
            get { return (string)this["ExportDefaultPath"]; }
            set { this["ExportDefaultPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ExportDefaultType
        {
            // The export type is a free string, and nothing here checks it against a list of
            // allowed values.
            get { return (string)this["ExportDefaultType"]; }
            set { this["ExportDefaultType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ImportDefaultPath
        {
            get { return (string)this["ImportDefaultPath"]; }
            set { this["ImportDefaultPath"] = value; }
        }
    }
}
