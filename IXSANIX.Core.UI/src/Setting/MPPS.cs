/*
 * Holds the MPPS server connection on the shared MPPS.Default instance: an on/off switch, an
 * address, a port and two AE strings, loaded from user.config and persisted only through Save.
 * Port is text with an empty default, unlike the numeric Port of DicomWorkList, so nothing here
 * converts or range-checks it.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// DICOM MPPS (modality performed procedure step) server. User-scoped (user.config).
    /// </summary>
    public sealed class MPPS : ColumnSettingsBase
    {
        private static MPPS defaultInstance = (MPPS)Synchronized(new MPPS());

        public static MPPS Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseMPPS
        {
            // Off by default; the other four values stay stored even while this is False.
            get { return (bool)this["UseMPPS"]; }
            set { this["UseMPPS"] = value; }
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
