using System;
using System.Windows.Forms;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The maker's service password, asked before the demo starts (Program) and before the
    /// advanced settings open (SettingDialog). A matching password would be kept in
    /// Common.PecegDemoPwd and close the dialog with OK. The maker's password is not part of this
    /// program, so no entry matches: the dialog refuses every password and only Cancel closes it.
    /// </summary>
    public partial class FormPcecgDemoPwd : Form
    {
        public FormPcecgDemoPwd()
        {
            InitializeComponent();
            this.Text = MultiLanguageSet.GetString("InputPassword", "输入密码");
            this.lbPassword.Text = MultiLanguageSet.GetString("InputPassword", "输入密码") + ":";
            this.btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsPasswordValid(tbPassword.Text.Trim()))
            {
                Common.PecegDemoPwd = tbPassword.Text.Trim();
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            lbMessage.Text = MultiLanguageSet.GetString("InvalidatedPassword", "密码输入不正确!");
            tbPassword.SelectAll();
            tbPassword.Focus();
        }

        /// <summary>
        /// Only the maker's password would pass; it is not known here, so nothing passes.
        /// </summary>
        private static bool IsPasswordValid(string password)
        {
            return false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
