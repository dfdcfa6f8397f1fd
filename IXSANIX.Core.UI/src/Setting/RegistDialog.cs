/*
 * Stores the registration dialog's on/off steps and the allowed measurement ranges on the shared
 * RegistDialog.Default instance, loaded from user.config on first access and written back only
 * through Save. The five flags all start False. Each range is one string holding a lower and an
 * upper bound joined by a hyphen. Every measurement has one range per unit, and the defaults of
 * the two units describe about the same span, but editing one range leaves the other unchanged.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Registration dialog: automatic steps and the allowed ranges ("lower-upper") of the measurements. User-scoped (user.config).
    /// </summary>
    public sealed class RegistDialog : ColumnSettingsBase
    {
        /// <summary>
        /// Made once per process; every dialog shares this object and sees the others' unsaved
        /// edits.
        /// </summary>
        private static RegistDialog defaultInstance = (RegistDialog)Synchronized(new RegistDialog());

        public static RegistDialog Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Checked_AutoRegister
        {
            // Off by default; each flag is independent, and nothing here enforces an order among
            // the automatic steps.
            get { return (bool)this["Checked_AutoRegister"]; }
            set { this["Checked_AutoRegister"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Checked_AutoPrintout
        {
            get { return (bool)this["Checked_AutoPrintout"]; }
            set { this["Checked_AutoPrintout"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Checked_AutoExamination
        {
            get { return (bool)this["Checked_AutoExamination"]; }
            set { this["Checked_AutoExamination"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsShowRegisterBeforeExam
        {
            get { return (bool)this["IsShowRegisterBeforeExam"]; }
            set { this["IsShowRegisterBeforeExam"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool bShowingDetailedSearchConditions
        {
            get { return (bool)this["bShowingDetailedSearchConditions"]; }
            set { this["bShowingDetailedSearchConditions"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-150")]
        public string AgeRangeYear
        {
            // Stored as text, so nothing here checks that the bounds are numbers or that the lower
            // bound is below the upper; splitting the default at its hyphen gives 0 and 150.
            get { return (string)this["AgeRangeYear"]; }
            set { this["AgeRangeYear"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-12")]
        public string AgeRangeMonth
        {
            get { return (string)this["AgeRangeMonth"]; }
            set { this["AgeRangeMonth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-53")]
        public string AgeRangeWeek
        {
            get { return (string)this["AgeRangeWeek"]; }
            set { this["AgeRangeWeek"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-31")]
        public string AgeRangeDay
        {
            get { return (string)this["AgeRangeDay"]; }
            set { this["AgeRangeDay"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-24")]
        public string AgeRangeHour
        {
            get { return (string)this["AgeRangeHour"]; }
            set { this["AgeRangeHour"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-300")]
        public string HeightRangeCM
        {
            get { return (string)this["HeightRangeCM"]; }
            set { this["HeightRangeCM"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-120")]
        public string HeightRangeInch
        {
            // 0-120 inches pairs with 0-300 cm: 300 / 2.54 is about 118.1, so the inch range
            // covers the centimetre one.
            get { return (string)this["HeightRangeInch"]; }
            set { this["HeightRangeInch"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-500")]
        public string WeightRangeKG
        {
            get { return (string)this["WeightRangeKG"]; }
            set { this["WeightRangeKG"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-1100")]
        public string WeightRangeLb
        {
            // 0-1100 lb pairs with 0-500 kg: 500 × 2.2046 is about 1102 lb, just above this upper
            // bound.
            get { return (string)this["WeightRangeLb"]; }
            set { this["WeightRangeLb"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-300")]
        public string SystolicRangeMMHG
        {
            get { return (string)this["SystolicRangeMMHG"]; }
            set { this["SystolicRangeMMHG"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-40")]
        public string SystolicRangekPa
        {
            // 0-40 kPa pairs with 0-300 mmHg: 300 × 0.1333 is about 40.0 kPa.
            get { return (string)this["SystolicRangekPa"]; }
            set { this["SystolicRangekPa"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-300")]
        public string DiastolicRangeMMHG
        {
            get { return (string)this["DiastolicRangeMMHG"]; }
            set { this["DiastolicRangeMMHG"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0-40")]
        public string DiastolicRangekPa
        {
            // Same pairing as the systolic values: 0-300 mmHg against 0-40 kPa.
            get { return (string)this["DiastolicRangekPa"]; }
            set { this["DiastolicRangekPa"] = value; }
        }
    }
}
