/*
 * Stores one on/off flag per field of the combined search, seventeen in all, and each defaults to
 * True, so a user with no saved choice is offered every field. The flags are read and set through
 * the shared FormUnitedSearchSetting.Default instance. Each getter fetches its value by key from
 * the settings base and unboxes it to bool, and a setter changes memory only until Save writes
 * user.config. The flags are independent of one another, and nothing here stops every flag from
 * being False.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Which fields the combined search offers. User-scoped (user.config).
    /// </summary>
    public sealed class FormUnitedSearchSetting : ColumnSettingsBase
    {
        /// <summary>
        /// One instance per process, made when the type is first touched; every form that reads
        /// these flags shares this object and so sees the others' unsaved changes.
        /// </summary>
        private static FormUnitedSearchSetting defaultInstance = (FormUnitedSearchSetting)Synchronized(new FormUnitedSearchSetting());

        public static FormUnitedSearchSetting Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PatientId
        {
            // Each key must match its property name exactly. Renaming a property without its key
            // breaks the lookup, and renaming both makes earlier saved choices read as True again.
            get { return (bool)this["PatientId"]; }
            set { this["PatientId"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PatientName
        {
            get { return (bool)this["PatientName"]; }
            set { this["PatientName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Sex
        {
            get { return (bool)this["Sex"]; }
            set { this["Sex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Age
        {
            get { return (bool)this["Age"]; }
            set { this["Age"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ExamID
        {
            get { return (bool)this["ExamID"]; }
            set { this["ExamID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool VisitID
        {
            get { return (bool)this["VisitID"]; }
            set { this["VisitID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AppointID
        {
            get { return (bool)this["AppointID"]; }
            set { this["AppointID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PatientSource
        {
            get { return (bool)this["PatientSource"]; }
            set { this["PatientSource"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PerformedBy
        {
            get { return (bool)this["PerformedBy"]; }
            set { this["PerformedBy"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ReqDeptName
        {
            get { return (bool)this["ReqDeptName"]; }
            set { this["ReqDeptName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ReqPhysician
        {
            get { return (bool)this["ReqPhysician"]; }
            set { this["ReqPhysician"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Reporter
        {
            get { return (bool)this["Reporter"]; }
            set { this["Reporter"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Technician
        {
            get { return (bool)this["Technician"]; }
            set { this["Technician"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SickBedNo
        {
            get { return (bool)this["SickBedNo"]; }
            set { this["SickBedNo"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Status
        {
            get { return (bool)this["Status"]; }
            set { this["Status"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Custom1
        {
            // Custom1 and Custom2 are plain flags like the rest; this class does not fix what they
            // show, and both start True.
            get { return (bool)this["Custom1"]; }
            set { this["Custom1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Custom2
        {
            get { return (bool)this["Custom2"]; }
            set { this["Custom2"] = value; }
        }
    }
}
