/*
 * Registration choices persist per user as strings that read empty until first stored: two custom
 * fields, physician, technician, and the machine, department, item, type, patient source, race and
 * sex values. One synchronized instance is shared through Default, and every access passes the
 * ColumnSettingsBase indexer, which hands these names to the base store because none ends in
 * _Settings. Because Save rereads unchanged values before writing, setting one field here does not
 * overwrite another that a different instance saved meanwhile.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// The last choices of the registration forms, offered again next time. User-scoped (user.config).
    /// </summary>
    public sealed class Custom : ColumnSettingsBase
    {
        /// <summary>
        /// Default always returns this instance, so forms that read and write it see each other's
        /// unsaved values.
        /// </summary>
        private static Custom defaultInstance = (Custom)Synchronized(new Custom());

        public static Custom Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each key string must equal its property name; a mismatch throws
        /// SettingsPropertyNotFoundException on first access.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Custom1
        {
            get { return (string)this["Custom1"]; }
            set { this["Custom1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Custom2
        {
            get { return (string)this["Custom2"]; }
            set { this["Custom2"] = value; }
        }

        /// <summary>
        /// Any string is accepted and stored as given; nothing here checks it against a list.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DiagPhysician
        {
            get { return (string)this["DiagPhysician"]; }
            set { this["DiagPhysician"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Technician
        {
            get { return (string)this["Technician"]; }
            set { this["Technician"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterECGMachine
        {
            get { return (string)this["RegisterECGMachine"]; }
            set { this["RegisterECGMachine"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterExamDept
        {
            get { return (string)this["RegisterExamDept"]; }
            set { this["RegisterExamDept"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterExamItem
        {
            get { return (string)this["RegisterExamItem"]; }
            set { this["RegisterExamItem"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterExamType
        {
            get { return (string)this["RegisterExamType"]; }
            set { this["RegisterExamType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterPatientSource
        {
            get { return (string)this["RegisterPatientSource"]; }
            set { this["RegisterPatientSource"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterRace
        {
            get { return (string)this["RegisterRace"]; }
            set { this["RegisterRace"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisterSex
        {
            get { return (string)this["RegisterSex"]; }
            set { this["RegisterSex"] = value; }
        }
    }
}
