/*
 * Keeps per user the search conditions of the request list: the sort, the date range, the checked
 * departments and exam classes, the diagnosis and sex filters, which search panels are on, and a
 * leftToRight flag. Callers share the Default instance, and each property reads or writes the base
 * indexer under its own name. Properties with a DefaultSettingValue start from that string,
 * converted to the property type; the dates and the lists carry no default here.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Search conditions and layout of the request list. User-scoped (user.config).
    /// </summary>
    public sealed class UcSearchListRequest : ColumnSettingsBase
    {
        /// <summary>
        /// Created once per process and shared by every caller. The cast back is needed because
        /// Synchronized returns the base type.
        /// </summary>
        private static UcSearchListRequest defaultInstance = (UcSearchListRequest)Synchronized(new UcSearchListRequest());

        public static UcSearchListRequest Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CellSort
        {
            get { return (string)this["CellSort"]; }
            set { this["CellSort"] = value; }
        }

        [UserScopedSetting]
        public System.DateTime? DateSelectorStart
        {
            // Nullable, so a missing date can be kept; the cast accepts a null value as well as a
            // DateTime.
            get { return (System.DateTime?)this["DateSelectorStart"]; }
            set { this["DateSelectorStart"] = value; }
        }

        [UserScopedSetting]
        public System.DateTime? DateSelectorEnd
        {
            get { return (System.DateTime?)this["DateSelectorEnd"]; }
            set { this["DateSelectorEnd"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList DeptItemsChecked
        {
            // Each list is held as a whole ArrayList object. Changing items in the returned list
            // changes the held value without going through the setter.
            get { return (System.Collections.ArrayList)this["DeptItemsChecked"]; }
            set { this["DeptItemsChecked"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList DeptItemsCheckedName
        {
            get { return (System.Collections.ArrayList)this["DeptItemsCheckedName"]; }
            set { this["DeptItemsCheckedName"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList ExamClassItemsChecked
        {
            get { return (System.Collections.ArrayList)this["ExamClassItemsChecked"]; }
            set { this["ExamClassItemsChecked"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList ExamClassItemsCheckedName
        {
            get { return (System.Collections.ArrayList)this["ExamClassItemsCheckedName"]; }
            set { this["ExamClassItemsCheckedName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Diagnose
        {
            get { return (string)this["Diagnose"]; }
            set { this["Diagnose"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchBasic
        {
            // The DefaultSettingValue string "True" is converted to the bool true, so each search
            // panel starts switched on.
            get { return (bool)this["SearchBasic"]; }
            set { this["SearchBasic"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchClass
        {
            get { return (bool)this["SearchClass"]; }
            set { this["SearchClass"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchDept
        {
            get { return (bool)this["SearchDept"]; }
            set { this["SearchDept"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SelectDateRang
        {
            get { return (string)this["SelectDateRang"]; }
            set { this["SelectDateRang"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool leftToRight
        {
            // Kept apart from the leftToRight of the examined list, because each settings class
            // has its own values.
            get { return (bool)this["leftToRight"]; }
            set { this["leftToRight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string sex
        {
            get { return (string)this["sex"]; }
            set { this["sex"] = value; }
        }
    }
}
