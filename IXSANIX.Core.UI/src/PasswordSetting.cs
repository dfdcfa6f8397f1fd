/*
 * Lets the user set a password in a dialog. When it loads, it replaces the designer texts with
 * localized strings and fills both boxes with the value from
 * SettingDialogPasswordManager.GetPassword. OK compares the two trimmed entries and either shows a
 * red mismatch message or saves the password, confirms it and closes with DialogResult.OK.
 */
using IXSANIX.Core.Data;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class PasswordSetting : Form
    {
        IniFile iniFile;
        public PasswordSetting(IniFile inifile)
        {
            InitializeComponent();
            iniFile = inifile;
        }

        /// <summary>
        /// Load fires after the constructor's InitializeComponent, so the localized texts replace
        /// the strings applied from resources.
        /// </summary>
        private void PasswordSetting_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
            InitializeControls();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both values are trimmed, so "abc " matches "abc" and the trimmed text is what gets
            // saved. Two empty boxes also match, and an empty password is passed to SetPassword.
            string password = tbPassword.Text.Trim();
            string passwordVerify = tbPasswordVerify.Text.Trim();
            if (password != passwordVerify)
            {
                // Returns without closing, so the user can fix the entries; editing either box
                // clears this message.
                lbMessage.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PasswordIsNotEqual", "密码输入不一致，请重新输入!");
                return;
            }
            SettingDialogPasswordManager settingPwdManager = new SettingDialogPasswordManager();
            settingPwdManager.SetPassword(password);
            MessageBox.Show(MultiLanguageLibrary.MultiLanguageSet.GetString("SetPasswordSuccessfully", "密码设置成功!"));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            lbMessage.Text = "";
        }

        private void tbPasswordVerify_TextChanged(object sender, EventArgs e)
        {
            lbMessage.Text = "";
        }

        void InitializeControls()
        {
            SettingDialogPasswordManager settingPwdManager = new SettingDialogPasswordManager();
            string password = settingPwdManager.GetPassword();
            // If nothing is stored, both boxes stay blank.
            if (!string.IsNullOrEmpty(password))
            {
                tbPassword.Text = password;
                tbPasswordVerify.Text = password;
            }
        }

        /// <summary>
        /// 重新加载多语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PwdSetting", "密码设置");

            this.lbPassword.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("InputPassword", "输入密码") + ":";
            this.lbPasswordVerify.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lbPasswordVerify", "验证密码") + ":";
            this.btnOK.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btnCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }
    }
}
