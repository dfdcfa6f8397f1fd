/*
 * Holds the per-user on/off flag for each patient field as a settings class, with one shared
 * instance reached through Default. Each property reads its named entry through the base indexer
 * and unboxes it to bool, and the setter puts the new value back under the same key. The
 * attributes on each property give the storage scope and the text used when nothing has been
 * stored yet. Every flag starts as True except the two Memery flags, which start as False.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Which fields the patient forms show. User-scoped (user.config).
    /// </summary>
    public sealed class FormPatientInfoSetting : ColumnSettingsBase
    {
        /// <summary>
        /// The instance is built once, when the type is first used, and is never replaced, so every
        /// caller of Default shares the same values. The cast needs Synchronized to hand back an
        /// object of this type. Otherwise the type initializer throws, and the class cannot be used
        /// at all.
        /// </summary>
        private static FormPatientInfoSetting defaultInstance = (FormPatientInfoSetting)Synchronized(new FormPatientInfoSetting());

        /// <summary>
        /// Returns the shared instance, so a value set by one caller is what every other caller
        /// reads afterwards. This class calls no Save, so changes reach storage only if Save is
        /// called on this instance.
        /// </summary>
        public static FormPatientInfoSetting Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The key "Name" in the indexer matches the property name, which is the name the settings
        /// attributes register. If the property is renamed without changing the key, or the key
        /// without the property, the lookup no longer finds the entry.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Name
        {
            // The unboxing cast throws if the stored entry is null or not a bool. The default text
            // "True" is converted to a bool by the settings system before the getter reads it.
            get { return (bool)this["Name"]; }
            // The value is boxed into the same key the getter reads, so the two key strings must
            // stay identical.
            set { this["Name"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Birthday
        {
            get { return (bool)this["Birthday"]; }
            set { this["Birthday"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool BodyHeight
        {
            get { return (bool)this["BodyHeight"]; }
            set { this["BodyHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool BodyWeight
        {
            get { return (bool)this["BodyWeight"]; }
            set { this["BodyWeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Race
        {
            get { return (bool)this["Race"]; }
            set { this["Race"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MailingAddress
        {
            get { return (bool)this["MailingAddress"]; }
            set { this["MailingAddress"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PhoneNumber
        {
            get { return (bool)this["PhoneNumber"]; }
            set { this["PhoneNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Pacemake
        {
            get { return (bool)this["Pacemake"]; }
            set { this["Pacemake"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool WardNo
        {
            get { return (bool)this["WardNo"]; }
            set { this["WardNo"] = value; }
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
        public bool ReqPhysician
        {
            get { return (bool)this["ReqPhysician"]; }
            set { this["ReqPhysician"] = value; }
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
        public bool Reporter
        {
            get { return (bool)this["Reporter"]; }
            set { this["Reporter"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Rate
        {
            get { return (bool)this["Rate"]; }
            set { this["Rate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Pressure
        {
            get { return (bool)this["Pressure"]; }
            set { this["Pressure"] = value; }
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
        public bool PatientSource
        {
            get { return (bool)this["PatientSource"]; }
            set { this["PatientSource"] = value; }
        }

        /// <summary>
        /// The key is written in upper case, spelled exactly like the property, and the getter and
        /// setter both use this spelling.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PRIORITY
        {
            get { return (bool)this["PRIORITY"]; }
            set { this["PRIORITY"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MedicineHistory
        {
            get { return (bool)this["MedicineHistory"]; }
            set { this["MedicineHistory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ExamReason
        {
            get { return (bool)this["ExamReason"]; }
            set { this["ExamReason"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DiseaseHistory
        {
            get { return (bool)this["DiseaseHistory"]; }
            set { this["DiseaseHistory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Device
        {
            get { return (bool)this["Device"]; }
            set { this["Device"] = value; }
        }

        /// <summary>
        /// As with PRIORITY, the upper-case key must keep the same spelling as the property in both
        /// accessors.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DOCTORADVICE
        {
            get { return (bool)this["DOCTORADVICE"]; }
            set { this["DOCTORADVICE"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ClinDiag
        {
            get { return (bool)this["ClinDiag"]; }
            set { this["ClinDiag"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AppointID
        {
            get { return (bool)this["AppointID"]; }
            set { this["AppointID"] = value; }
        }

        /// <summary>
        /// Custom1 and Custom2 each have a display flag here that defaults to True, and a separate
        /// Memery flag further down that defaults to False. The two are independent entries, and
        /// changing one does not touch the other.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Custom1
        {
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

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Company
        {
            get { return (bool)this["Company"]; }
            set { this["Company"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool RegistDateTime
        {
            get { return (bool)this["RegistDateTime"]; }
            set { this["RegistDateTime"] = value; }
        }

        /// <summary>
        /// The key is lower case, exactly as the property name is written, and follows the same key
        /// rule as the other flags.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool chekmsg
        {
            get { return (bool)this["chekmsg"]; }
            set { this["chekmsg"] = value; }
        }

        /// <summary>
        /// This is one of only two flags whose default is "False". On a profile with nothing
        /// stored, it reads false while every other flag here reads true.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Custom1Memery
        {
            get { return (bool)this["Custom1Memery"]; }
            set { this["Custom1Memery"] = value; }
        }

        /// <summary>
        /// Custom2Memery is paired with Custom2 in the same way that Custom1Memery is paired with
        /// Custom1, and it also defaults to False.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Custom2Memery
        {
            get { return (bool)this["Custom2Memery"]; }
            set { this["Custom2Memery"] = value; }
        }
    }
}
