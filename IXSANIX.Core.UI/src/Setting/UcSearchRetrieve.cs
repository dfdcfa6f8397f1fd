/*
 * Keeps per user the report save path and postfix and the patient source last chosen for the
 * combined search. These go through the shared Default instance and the base indexer.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Report saving and the patient source of the combined search. User-scoped (user.config).
    /// </summary>
    public sealed class UcSearchRetrieve : ColumnSettingsBase
    {
        private static UcSearchRetrieve defaultInstance = (UcSearchRetrieve)Synchronized(new UcSearchRetrieve());

        public static UcSearchRetrieve Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SaveReportPath
        {
            get { return (string)this["SaveReportPath"]; }
            set { this["SaveReportPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SaveReportPostfix
        {
            get { return (string)this["SaveReportPostfix"]; }
            set { this["SaveReportPostfix"] = value; }
        }

        [UserScopedSetting]
        public string SelectedValue_PatientSource
        {
            get { return (string)this["SelectedValue_PatientSource"]; }
            set { this["SelectedValue_PatientSource"] = value; }
        }
    }
}
