/*
 * Search conditions and sort state of the consultation list persist per user through one shared
 * synchronized instance. Every property passes through the ColumnSettingsBase indexer; since none
 * of these names ends in _Settings, they go straight to the base store, while grid column values
 * land in ColumnSettings. Save writes only the values changed here and rereads the rest, so values
 * saved by other instances are kept.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Search conditions, layout and columns of the consultation list. User-scoped (user.config).
    /// </summary>
    public sealed class ConsultationList : ColumnSettingsBase
    {
        private static ConsultationList defaultInstance = (ConsultationList)Synchronized(new ConsultationList());

        public static ConsultationList Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ButtonText_ExaminationTime
        {
            get { return (string)this["ButtonText_ExaminationTime"]; }
            set { this["ButtonText_ExaminationTime"] = value; }
        }

        /// <summary>
        /// Without a DefaultSettingValue this reads as null until set, which the nullable type
        /// allows.
        /// </summary>
        [UserScopedSetting]
        public System.DateTime? StartDate_ExaminationTime
        {
            get { return (System.DateTime?)this["StartDate_ExaminationTime"]; }
            set { this["StartDate_ExaminationTime"] = value; }
        }

        [UserScopedSetting]
        public System.DateTime? EndDate_ExaminationTime
        {
            get { return (System.DateTime?)this["EndDate_ExaminationTime"]; }
            set { this["EndDate_ExaminationTime"] = value; }
        }

        /// <summary>
        /// Also without a default, so it reads as null until a list is stored, and callers must
        /// check before iterating.
        /// </summary>
        [UserScopedSetting]
        public System.Collections.ArrayList CheckedTreeNodeNames_Devices
        {
            get { return (System.Collections.ArrayList)this["CheckedTreeNodeNames_Devices"]; }
            set { this["CheckedTreeNodeNames_Devices"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchBasic
        {
            get { return (bool)this["SearchBasic"]; }
            set { this["SearchBasic"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchExamItem
        {
            get { return (bool)this["SearchExamItem"]; }
            set { this["SearchExamItem"] = value; }
        }

        /// <summary>
        /// Stored as a plain int and read as 0 until set.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SearchStatus
        {
            get { return (int)this["SearchStatus"]; }
            set { this["SearchStatus"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Searchkey
        {
            get { return (int)this["Searchkey"]; }
            set { this["Searchkey"] = value; }
        }

        /// <summary>
        /// Reads as an empty string until a sort is stored.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string cellSort
        {
            get { return (string)this["cellSort"]; }
            set { this["cellSort"] = value; }
        }

        /// <summary>
        /// Reads true until the user stores false.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool leftToRight
        {
            get { return (bool)this["leftToRight"]; }
            set { this["leftToRight"] = value; }
        }
    }
}
