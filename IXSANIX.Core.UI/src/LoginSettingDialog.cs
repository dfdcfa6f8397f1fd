/*
 * A modal password prompt: it closes with OK only when SettingDialogPasswordManager accepts the
 * trimmed input, and otherwise keeps the dialog open with a localized red message. Pressing Enter
 * in the box runs the same check, typing clears the message, and Cancel closes with Cancel.
 */
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace IXSANIX.Core.UI
{
    public class LoginSettingDialog : Form
    {
        private IContainer components;
        private TextBoxRegex tbPassword;
        private Label lbPassword;
        private IXSANIXButton btnCancel;
        private IXSANIXButton btnOK;
        private Label lbMessage;

        public LoginSettingDialog()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Surrounding spaces are trimmed before comparison, so " abc " is checked as "abc".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!SettingDialogPasswordManager.IsPasswordMatched(tbPassword.Text.Trim()))
            {
                lbMessage.Text = MultiLanguageSet.GetString("InvalidatedPassword", "密码输入不正确!");
                return;
            }
            // This value is what ShowDialog hands back to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

       

        private void tbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(sender, e);
            }
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            // Clears a stale error as soon as the user edits.
            lbMessage.Text = "";
        }

        /// <summary>
        /// Captions come from the language set at Load, replacing the resource texts applied in
        /// InitializeComponent.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("SystemSettingLogin", "系统设置登录");
            btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定") ;
            lbPassword.Text = MultiLanguageSet.GetString("InputPassword", "输入密码") + ":";
        }

        private void LoginSettingDialog_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginSettingDialog));
            this.lbPassword = new Label();
            this.tbPassword = new TextBoxRegex();
            this.btnCancel = new IXSANIXButton();
            this.btnOK = new IXSANIXButton();
            this.lbMessage = new Label();
            this.SuspendLayout();
            // 
            // lbPassword
            // 
            resources.ApplyResources(this.lbPassword, "lbPassword");
            this.lbPassword.Name = "lbPassword";
            // 
            // tbPassword
            // 
            this.tbPassword.AllowEmpty = false;
            this.tbPassword.BackColor = Color.LightPink;
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.InputLength = 0;
            this.tbPassword.InvalidTextBackColor = Color.LightPink;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Pattern = RegexCheck.Patterns.None;
            this.tbPassword.PatternString = "";
            this.tbPassword.UseColors = true;
            this.tbPassword.UseInvalidTextException = true;
            this.tbPassword.UseTooltip = true;
            this.tbPassword.ValidTextBackColor = Color.White;
            this.tbPassword.TextChanged += new EventHandler(this.tbPassword_TextChanged);
            this.tbPassword.KeyDown += new KeyEventHandler(this.tbPassword_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundColor = Color.Empty;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FocusImage = null;
            this.btnCancel.ForegroundColor = Color.Empty;
            this.btnCancel.IsPaintImage = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundColor = Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.ForegroundColor = Color.Empty;
            this.btnOK.IsPaintImage = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lbMessage
            // 
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.ForeColor = Color.Red;
            this.lbMessage.Name = "lbMessage";
            // 
            // LoginSettingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginSettingDialog";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.LoginSettingDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
