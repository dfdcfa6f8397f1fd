/*
 * Holds the GDT exchange settings as user-scoped values on the shared GDT.Default instance: an
 * on/off switch, a folder, the request and result file names, a file suffix, two output flags and
 * two names. Every value loads from user.config on first access, falls back to its default text,
 * and is written back only when Save is called.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// GDT exchange with a practice system: folder and file names of the request and result files. User-scoped (user.config).
    /// </summary>
    public sealed class GDT : ColumnSettingsBase
    {
        private static GDT defaultInstance = (GDT)Synchronized(new GDT());

        public static GDT Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool StartGDT
        {
            // False by default, so the exchange stays off for a user until it is switched on and
            // saved.
            get { return (bool)this["StartGDT"]; }
            set { this["StartGDT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(".gdt")]
        public string postfix
        {
            // The default carries its leading dot; the value is stored exactly as typed, and no
            // dot is added or checked here.
            get { return (string)this["postfix"]; }
            set { this["postfix"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string GdtPath
        {
            // Empty until configured; nothing here checks that the folder exists.
            get { return (string)this["GdtPath"]; }
            set { this["GdtPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string InFileName
        {
            get { return (string)this["InFileName"]; }
            set { this["InFileName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OutFileName
        {
            get { return (string)this["OutFileName"]; }
            set { this["OutFileName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OutputDiagnose
        {
            get { return (bool)this["OutputDiagnose"]; }
            set { this["OutputDiagnose"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OutputSample
        {
            get { return (bool)this["OutputSample"]; }
            set { this["OutputSample"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string EcgName
        {
            get { return (string)this["EcgName"]; }
            set { this["EcgName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string EdpName
        {
            get { return (string)this["EdpName"]; }
            set { this["EdpName"] = value; }
        }
    }
}
