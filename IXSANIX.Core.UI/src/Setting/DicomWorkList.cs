/*
 * Holds the worklist query and report storage connection values as typed, user-scoped settings,
 * shared through one instance, DicomWorkList.Default. Each getter looks its value up by name in
 * the settings indexer and casts it to the declared type. On first access the provider loads
 * user.config and uses the DefaultSettingValue text, converted to that type, for any key not
 * stored there. Setters change the value in memory only; nothing in these classes writes the file,
 * so a change outlasts a restart only once Save is called on the instance.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// DICOM worklist query (the worklist server and this station's AE titles) and DICOM storage of reports. User-scoped (user.config).
    /// </summary>
    public sealed class DicomWorkList : ColumnSettingsBase
    {
        /// <summary>
        /// Created once, when the type is first used, and shared by every caller through Default.
        /// The cast back to DicomWorkList needs Synchronized to return an object of this class; if
        /// it did not, the static initializer would throw and the whole type would be unusable.
        /// </summary>
        private static DicomWorkList defaultInstance = (DicomWorkList)Synchronized(new DicomWorkList());

        public static DicomWorkList Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseDicomWorkList
        {
            // The key string must stay equal to the property name, because the settings base
            // builds its keys from property names. A mismatch makes the lookup fail, and renaming
            // both orphans the stored value, which then reads as the default again.
            get { return (bool)this["UseDicomWorkList"]; }
            set { this["UseDicomWorkList"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ServerIP
        {
            get { return (string)this["ServerIP"]; }
            set { this["ServerIP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("104")]
        public uint Port
        {
            get { return (uint)this["Port"]; }
            set { this["Port"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AEHead
        {
            get { return (string)this["AEHead"]; }
            set { this["AEHead"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string braletiaAE_S
        {
            get { return (string)this["braletiaAE_S"]; }
            set { this["braletiaAE_S"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string braletiaAE_H
        {
            get { return (string)this["braletiaAE_H"]; }
            set { this["braletiaAE_H"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public string downloadmaxcount
        {
            // downloadmaxcount and refreshTime are stored as text, so the settings layer does no
            // format or range check; callers parse them, and the defaults parse to 100 and 60.
            get { return (string)this["downloadmaxcount"]; }
            set { this["downloadmaxcount"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("60")]
        public string refreshTime
        {
            get { return (string)this["refreshTime"]; }
            set { this["refreshTime"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool autoworklist
        {
            get { return (bool)this["autoworklist"]; }
            set { this["autoworklist"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool stroe
        {
            get { return (bool)this["stroe"]; }
            set { this["stroe"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string storeIp
        {
            get { return (string)this["storeIp"]; }
            set { this["storeIp"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("104")]
        public string stroePort
        {
            // stroePort is text while Port above is uint; both default to 104, but only Port is
            // converted to a number on load.
            get { return (string)this["stroePort"]; }
            set { this["stroePort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string storeAE
        {
            get { return (string)this["storeAE"]; }
            set { this["storeAE"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool sampleStore
        {
            get { return (bool)this["sampleStore"]; }
            set { this["sampleStore"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool diagnoseStore
        {
            get { return (bool)this["diagnoseStore"]; }
            set { this["diagnoseStore"] = value; }
        }
    }
}
