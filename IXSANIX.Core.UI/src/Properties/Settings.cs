/*
 * Per-user values are read and written by key through the ApplicationSettingsBase indexer, each
 * with a typed default used until the user stores one. Everything goes through the single shared
 * instance returned by Default, so a change made anywhere is seen by every reader.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Properties
{
    /// <summary>
    /// User settings of the lists and of HL7 (user.config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes the indexer thread-safe, so this static instance can be used from any
        /// thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Rows per page of the lists.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int RecordPerPage
        {
            // The key must equal the property name exactly; a mismatch throws
            // SettingsPropertyNotFoundException on first access.
            get { return (int)this["RecordPerPage"]; }
            set { this["RecordPerPage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool HolterMultiScanEnterAnalysisAfterRead
        {
            get { return (bool)this["HolterMultiScanEnterAnalysisAfterRead"]; }
            set { this["HolterMultiScanEnterAnalysisAfterRead"] = value; }
        }

        /// <summary>
        /// These HL7 flags are independent of each other and all read false until set.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool hl7sampleStore
        {
            get { return (bool)this["hl7sampleStore"]; }
            set { this["hl7sampleStore"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool hl7diagnoseStore
        {
            get { return (bool)this["hl7diagnoseStore"]; }
            set { this["hl7diagnoseStore"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool hl7AutoAccept
        {
            get { return (bool)this["hl7AutoAccept"]; }
            set { this["hl7AutoAccept"] = value; }
        }
    }
}
