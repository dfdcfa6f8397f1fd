/*
 * Keeps how a newly examined record is announced: a voice name plus two integer hint settings,
 * shared through ExaminedHints.Default and loaded from user.config on first access. Both integers
 * read as 0 until a user stores a value, and this class sets no limit on their range.
 */
using System.Configuration;

namespace IXSANIX.Core.UI.Setting
{
    /// <summary>
    /// How a new examined record is announced. User-scoped (user.config).
    /// </summary>
    public sealed class ExaminedHints : ColumnSettingsBase
    {
        private static ExaminedHints defaultInstance = (ExaminedHints)Synchronized(new ExaminedHints());

        public static ExaminedHints Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string VoiceName
        {
            get { return (string)this["VoiceName"]; }
            set { this["VoiceName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int VoiceHint
        {
            get { return (int)this["VoiceHint"]; }
            set { this["VoiceHint"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FlashHint
        {
            get { return (int)this["FlashHint"]; }
            set { this["FlashHint"] = value; }
        }
    }
}
