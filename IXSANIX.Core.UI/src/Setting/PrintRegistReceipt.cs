/*
 * Stores six page measurements as text on a settings class that derives directly from
 * ApplicationSettingsBase and has no shared Default instance. Each caller creates its own
 * instance, whose values load from user.config on first access. Two instances each hold their own
 * copy, so a change made through one reaches another only after Save and a fresh load.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Page size and margins of the printed registration receipt, in hundredths of an inch
    /// (EMFStreamPrintDocument renders by them; empty keeps the report's own). User-scoped
    /// (user.config).
    /// </summary>
    public sealed class PrintRegistReceipt : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PageHeight
        {
            // Kept as text, so the settings layer accepts any string; a caller has to parse it and
            // must deal with the empty default before doing so.
            get { return (string)this["PageHeight"]; }
            set { this["PageHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PageWidth
        {
            get { return (string)this["PageWidth"]; }
            set { this["PageWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MarginTop
        {
            get { return (string)this["MarginTop"]; }
            set { this["MarginTop"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MarginBottom
        {
            get { return (string)this["MarginBottom"]; }
            set { this["MarginBottom"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MarginLeft
        {
            get { return (string)this["MarginLeft"]; }
            set { this["MarginLeft"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MarginRight
        {
            get { return (string)this["MarginRight"]; }
            set { this["MarginRight"] = value; }
        }
    }
}
