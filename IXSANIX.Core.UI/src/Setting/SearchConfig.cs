/*
 * Keeps the last search conditions of the registered and assignment lists on the shared
 * SearchConfig.Default instance: a date range, two lists of checked names and a few text filters.
 * All of them load from user.config on first access and are saved only through Save.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Search conditions of the registered list and the assignment list. User-scoped (user.config).
    /// </summary>
    public sealed class SearchConfig : ColumnSettingsBase
    {
        private static SearchConfig defaultInstance = (SearchConfig)Synchronized(new SearchConfig());

        public static SearchConfig Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0001-01-01")]
        public System.DateTime DateSelectorStart
        {
            // The default 0001-01-01 converts to DateTime.MinValue, so a start or end that was
            // never stored reads as that value, and callers can test for it to tell an unset date.
            get { return (System.DateTime)this["DateSelectorStart"]; }
            set { this["DateSelectorStart"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0001-01-01")]
        public System.DateTime DateSelectorEnd
        {
            get { return (System.DateTime)this["DateSelectorEnd"]; }
            set { this["DateSelectorEnd"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.Specialized.StringCollection DeptItemsCheckedName
        {
            // No DefaultSettingValue is given, so until a list is stored this can return null
            // rather than an empty collection. UcSearchList has a property of the same name typed
            // as ArrayList; the two belong to separate classes and so to separate sections.
            get { return (System.Collections.Specialized.StringCollection)this["DeptItemsCheckedName"]; }
            set { this["DeptItemsCheckedName"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.Specialized.StringCollection ExamClassItemsCheckedName
        {
            get { return (System.Collections.Specialized.StringCollection)this["ExamClassItemsCheckedName"]; }
            set { this["ExamClassItemsCheckedName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string sex
        {
            get { return (string)this["sex"]; }
            set { this["sex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string NameSickNOReqDepMZT
        {
            get { return (string)this["NameSickNOReqDepMZT"]; }
            set { this["NameSickNOReqDepMZT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SelectNameSickNOReqDepMZT
        {
            get { return (string)this["SelectNameSickNOReqDepMZT"]; }
            set { this["SelectNameSickNOReqDepMZT"] = value; }
        }
    }
}
