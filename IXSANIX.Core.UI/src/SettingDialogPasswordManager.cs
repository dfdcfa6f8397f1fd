using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The password that guards the settings dialog. PasswordSetting sets it and LoginSettingDialog
    /// checks it; it is kept in Plugins\PC ECG.ini beside the program, as SettingDialog's other
    /// plug-in values are.
    /// </summary>
    public class SettingDialogPasswordManager
    {
        private const string Section = "SettingDialog";
        private const string Key = "Password";
        private readonly IniFile iniFile;

        public SettingDialogPasswordManager()
        {
            iniFile = new IniFile(Application.StartupPath + "\\Plugins\\PC ECG.ini");
        }

        /// <summary>The stored password; empty when none has been set.</summary>
        public string GetPassword()
        {
            return iniFile.IniReadValue(Section, Key);
        }

        public void SetPassword(string password)
        {
            iniFile.IniWriteValue(Section, Key, password);
        }

        public static bool IsPasswordEmpty()
        {
            return string.IsNullOrEmpty(new SettingDialogPasswordManager().GetPassword());
        }

        public static bool IsPasswordMatched(string password)
        {
            return new SettingDialogPasswordManager().GetPassword() == password;
        }
    }
}
