/*
 * Keeps per user whether each panel of the examined list is shown, plus a leftToRight flag, beside
 * the column settings that ColumnSettingsBase holds. Callers use the one Default instance. Each
 * property reads and writes the base indexer under its own name, and every flag starts true
 * through its DefaultSettingValue until the user saves another value.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Which panels the examined list shows, and its columns. User-scoped (user.config).
    /// </summary>
    public sealed class UcSearchListExamined : ColumnSettingsBase
    {
        /// <summary>
        /// Built once, when the class is first used. Synchronized returns the base type, so the
        /// cast restores the derived one.
        /// </summary>
        private static UcSearchListExamined defaultInstance = (UcSearchListExamined)Synchronized(new UcSearchListExamined());

        public static UcSearchListExamined Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool basicVisible
        {
            // The indexer key must equal the property name that the setting is registered under;
            // renaming only one side breaks the lookup.
            get { return (bool)this["basicVisible"]; }
            set { this["basicVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool examDeptVisible
        {
            get { return (bool)this["examDeptVisible"]; }
            set { this["examDeptVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ExamClassVisible
        {
            get { return (bool)this["ExamClassVisible"]; }
            set { this["ExamClassVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ReqDeptVisible
        {
            get { return (bool)this["ReqDeptVisible"]; }
            set { this["ReqDeptVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool fileVisible
        {
            get { return (bool)this["fileVisible"]; }
            set { this["fileVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool leftToRight
        {
            get { return (bool)this["leftToRight"]; }
            set { this["leftToRight"] = value; }
        }
    }
}
