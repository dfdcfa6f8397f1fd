/*
 * Holds the storage commitment server connection on the shared StorageCommitment.Default instance:
 * an on/off switch, an address, a text port and two AE strings, loaded from user.config and saved
 * only through Save. The values stay stored even while the switch is False. It has the same
 * property names as MPPS, but as a separate class it keeps its values in its own section, so the
 * two never overwrite each other.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// DICOM storage commitment server. User-scoped (user.config).
    /// </summary>
    public sealed class StorageCommitment : ColumnSettingsBase
    {
        private static StorageCommitment defaultInstance = (StorageCommitment)Synchronized(new StorageCommitment());

        public static StorageCommitment Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseStorageCommitment
        {
            get { return (bool)this["UseStorageCommitment"]; }
            set { this["UseStorageCommitment"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string IP
        {
            get { return (string)this["IP"]; }
            set { this["IP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Port
        {
            get { return (string)this["Port"]; }
            set { this["Port"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ClientAE
        {
            get { return (string)this["ClientAE"]; }
            set { this["ClientAE"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AEHead
        {
            get { return (string)this["AEHead"]; }
            set { this["AEHead"] = value; }
        }
    }
}
