/*
 * Keeps two flags for which lists the search page shows, both True by default, and a sort
 * description for the registered list, all on the shared ListSort.Default instance.
 * RegisterCellSort starts empty and is stored as free text; its format is set by whichever code
 * writes it.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Which lists the search page shows, and the sort of the registered list. User-scoped (user.config).
    /// </summary>
    public sealed class ListSort : ColumnSettingsBase
    {
        private static ListSort defaultInstance = (ListSort)Synchronized(new ListSort());

        public static ListSort Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool RegisterList
        {
            get { return (bool)this["RegisterList"]; }
            set { this["RegisterList"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AllList
        {
            get { return (bool)this["AllList"]; }
            set { this["AllList"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterCellSort
        {
            get { return (string)this["RegisterCellSort"]; }
            set { this["RegisterCellSort"] = value; }
        }
    }
}
