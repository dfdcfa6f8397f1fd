/*
 * Keeps a search list's conditions, refresh intervals and layout as user-scoped settings, either
 * on the shared UcSearchList.Default instance or on a fresh per-list instance from CustomSetting.
 * CustomSetting picks a subclass for three known list names and otherwise builds a plain instance
 * keyed by the name. Every instance loads its values from user.config on first access and writes
 * them only when Save is called on it. Many conditions are stored as text or as untyped ArrayList
 * values, so parsing and element types are left to the callers.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// Search conditions and layout of a search list; CustomSetting(name) keeps one set per list. User-scoped (user.config).
    /// </summary>
    public class UcSearchList : ColumnSettingsBase
    {
        /// <summary>
        /// Built once, when the type is first used. The choice subclasses inherit this static
        /// member, so reading Default through a subclass name still returns this UcSearchList
        /// instance, not that subclass's own settings.
        /// </summary>
        private static UcSearchList defaultInstance = (UcSearchList)Synchronized(new UcSearchList());

        public static UcSearchList Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The three choice subclasses chain to this constructor, and because they pass no settings
        /// key, each keeps its values under its own class.
        /// </summary>
        public UcSearchList()
        {
        }

        /// <summary>
        /// Private, so CustomSetting is the only way to get a name-keyed instance; the name becomes
        /// the SettingsKey.
        /// </summary>
        private UcSearchList(string settingsKey)
            : base(settingsKey)
        {
        }

        /// <summary>
        /// The settings of one search list, kept apart by the list's name. Mono's settings provider
        /// leaves SettingsKey out (one section per class), so the lists that keep choices have a
        /// class of their own.
        /// </summary>
        public static UcSearchList CustomSetting(string name)
        {
            // Names match by exact, case-sensitive comparison. CustomSetting("UcSearchRegister")
            // returns a new RegisterListChoices, while CustomSetting("Other") falls through to a
            // UcSearchList keyed "Other". Each call builds a new, unshared object, so two calls
            // with the same name give two instances that do not see each other's unsaved edits.
            switch (name)
            {
                case "UcSearchRegister":
                    return new RegisterListChoices();
                case "RetrieveSearchList":
                    return new AllListChoices();
                case "FormUnitedSearch":
                    return new UnitedSearchChoices();
            }
            return new UcSearchList(name);
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int RecordPerPage
        {
            // 50 records per page by default; no bound is enforced here, so 0 or a negative count
            // is stored as given.
            get { return (int)this["RecordPerPage"]; }
            set { this["RecordPerPage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool leftToRight
        {
            get { return (bool)this["leftToRight"]; }
            set { this["leftToRight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("60")]
        public string UCSearchRefreshTimeRequest
        {
            // Each list type has its own refresh interval, all kept as text defaulting to "60"; a
            // caller must parse them, and a non-numeric value is not rejected when stored.
            get { return (string)this["UCSearchRefreshTimeRequest"]; }
            set { this["UCSearchRefreshTimeRequest"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("60")]
        public string UCSearchRefreshTimeConsultation
        {
            get { return (string)this["UCSearchRefreshTimeConsultation"]; }
            set { this["UCSearchRefreshTimeConsultation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("60")]
        public string UCSearchRefreshTimeExamed
        {
            get { return (string)this["UCSearchRefreshTimeExamed"]; }
            set { this["UCSearchRefreshTimeExamed"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("60")]
        public string UCSearchRefreshTimeRegisted
        {
            get { return (string)this["UCSearchRefreshTimeRegisted"]; }
            set { this["UCSearchRefreshTimeRegisted"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("60")]
        public string UCSearchRefreshTimeAll
        {
            get { return (string)this["UCSearchRefreshTimeAll"]; }
            set { this["UCSearchRefreshTimeAll"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Diagnose
        {
            get { return (string)this["Diagnose"]; }
            set { this["Diagnose"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList DeptItemsChecked
        {
            // The six ArrayList properties have no default, so until something is saved they can
            // read as null. Their elements are untyped, and what each holds is decided by the code
            // that fills them.
            get { return (System.Collections.ArrayList)this["DeptItemsChecked"]; }
            set { this["DeptItemsChecked"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList DeptItemsCheckedName
        {
            get { return (System.Collections.ArrayList)this["DeptItemsCheckedName"]; }
            set { this["DeptItemsCheckedName"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList ExamClassItemsChecked
        {
            get { return (System.Collections.ArrayList)this["ExamClassItemsChecked"]; }
            set { this["ExamClassItemsChecked"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList ExamClassItemsCheckedName
        {
            get { return (System.Collections.ArrayList)this["ExamClassItemsCheckedName"]; }
            set { this["ExamClassItemsCheckedName"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList ReqDeptItemsChecked
        {
            get { return (System.Collections.ArrayList)this["ReqDeptItemsChecked"]; }
            set { this["ReqDeptItemsChecked"] = value; }
        }

        [UserScopedSetting]
        public System.Collections.ArrayList DeviceItemsChecked
        {
            get { return (System.Collections.ArrayList)this["DeviceItemsChecked"]; }
            set { this["DeviceItemsChecked"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SelectDateRang
        {
            get { return (string)this["SelectDateRang"]; }
            set { this["SelectDateRang"] = value; }
        }

        [UserScopedSetting]
        public System.DateTime? DateSelectorStart
        {
            // No default is given, so a date that was never stored reads as null, and the cast to
            // DateTime? keeps that null instead of throwing.
            get { return (System.DateTime?)this["DateSelectorStart"]; }
            set { this["DateSelectorStart"] = value; }
        }

        [UserScopedSetting]
        public System.DateTime? DateSelectorEnd
        {
            get { return (System.DateTime?)this["DateSelectorEnd"]; }
            set { this["DateSelectorEnd"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string sex
        {
            get { return (string)this["sex"]; }
            set { this["sex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public string MySearchStatus
        {
            // "-1" is stored as text, and a caller that parses it gets the integer -1; all three
            // MySearch values share that default.
            get { return (string)this["MySearchStatus"]; }
            set { this["MySearchStatus"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public string MySearchSex
        {
            get { return (string)this["MySearchSex"]; }
            set { this["MySearchSex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public string MySearchSelNameAndMore
        {
            get { return (string)this["MySearchSelNameAndMore"]; }
            set { this["MySearchSelNameAndMore"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchDept
        {
            // SearchDept, SearchClass and SearchBasic all default to True and are independent;
            // nothing here requires any of them to stay on.
            get { return (bool)this["SearchDept"]; }
            set { this["SearchDept"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchClass
        {
            get { return (bool)this["SearchClass"]; }
            set { this["SearchClass"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SearchBasic
        {
            get { return (bool)this["SearchBasic"]; }
            set { this["SearchBasic"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SearchTvFile
        {
            get { return (string)this["SearchTvFile"]; }
            set { this["SearchTvFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SearchTvFileNode
        {
            get { return (string)this["SearchTvFileNode"]; }
            set { this["SearchTvFileNode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IsSeachtvFile
        {
            // IsSeachtvFile starts True while SearchTvFile and SearchTvFileNode start empty, so a
            // fresh instance has the flag on with no file or node chosen.
            get { return (bool)this["IsSeachtvFile"]; }
            set { this["IsSeachtvFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string NameSickNOReqDepMZT
        {
            get { return (string)this["NameSickNOReqDepMZT"]; }
            set { this["NameSickNOReqDepMZT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SearchNameSickNOReqDepMZT
        {
            get { return (string)this["SearchNameSickNOReqDepMZT"]; }
            set { this["SearchNameSickNOReqDepMZT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SelectSearchNameSickNOReqDepMZT
        {
            get { return (string)this["SelectSearchNameSickNOReqDepMZT"]; }
            set { this["SelectSearchNameSickNOReqDepMZT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowRegisterPage
        {
            get { return (bool)this["ShowRegisterPage"]; }
            set { this["ShowRegisterPage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("300")]
        public int SpliterInstance
        {
            // 300 by default; it is kept as an int, so unlike the text values above it needs no
            // parsing.
            get { return (int)this["SpliterInstance"]; }
            set { this["SpliterInstance"] = value; }
        }
    }

    /// <summary>The register list's choices (UcSearchList.CustomSetting).</summary>
    public sealed class RegisterListChoices : UcSearchList { }

    /// <summary>The All list's choices (UcSearchList.CustomSetting).</summary>
    public sealed class AllListChoices : UcSearchList { }

    /// <summary>The united search's choices (UcSearchList.CustomSetting).</summary>
    public sealed class UnitedSearchChoices : UcSearchList { }
}
