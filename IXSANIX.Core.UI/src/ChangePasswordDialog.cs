/*
 * Lets a user change a password. The caller may prefill the user ID and old password through
 * write-only properties, and the user types the new password twice. On OK, OKButton_Click checks
 * that each box is non-empty and that the two new entries match. It then calls UpdatePassword on
 * the login instance and maps the integer result to a localized message. Only a zero result raises
 * SaveEvent and closes the form; every other result leaves the form open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Management;

using IXSANIX.Core.Controls;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    public class ChangePasswordDialog : System.Windows.Forms.Form
    {
        #region Event

        /// <summary>
        /// Raised only after UpdatePassword returns 0 and before the form closes; handlers receive
        /// the new password box's Text, not its TextEncrypt form.
        /// </summary>
        public event SavePWD SaveEvent;


        #endregion

        #region Var
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_userName;
        private TextBoxRegex textBox_userName;
        private System.Windows.Forms.Label label_oldPassword;
        private TextBoxCrypto textBox_oldPassword;
        private System.Windows.Forms.Label label_newPassword;
        private TextBoxCrypto textBox_newPassword;
        private System.Windows.Forms.Label label_newPasswordConfirm;
        private TextBoxCrypto textBox_newPasswordConfirm;
        private IXSANIX.Core.Controls.IXSANIXButton OKButton;
        private IXSANIX.Core.Controls.IXSANIXButton button_cancel;


        #endregion

        #region Property

        /// <summary>
        /// Write-only; assigning it fills the user box before the dialog is shown.
        /// </summary>
        public string UserID
        {
            set { textBox_userName.Text = value; }
        }

         /// <summary>
         /// Write-only; assigning it fills the old password box.
         /// </summary>
         public string OldPassword
        {
            set { textBox_oldPassword.Text = value; }
        }


        #endregion

        #region Function

        private void OKButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in box order and stop at the first empty box, focusing and
                // selecting it for retyping; UpdatePassword is not called until all four boxes
                // pass.
                if (string.IsNullOrEmpty(this.textBox_userName.Text))
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("UserNameCanNotBeEmpty", "用户名不能为空！"));

                    this.textBox_userName.Focus();
                    this.textBox_userName.SelectAll();
                    return;
                }

                if (string.IsNullOrEmpty(this.textBox_oldPassword.Text))
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("OldPasswordCanNotBeEmpty", "“旧密码”不能为空！"));

                    this.textBox_oldPassword.Focus();
                    this.textBox_oldPassword.SelectAll();
                    return;
                }


                if (string.IsNullOrEmpty(this.textBox_newPassword.Text))
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("NewPasswordCanNotBeEmpty", "“新密码”不能为空！"));

                    this.textBox_newPassword.Focus();
                    this.textBox_newPassword.SelectAll();
                    return;
                }

                if (string.IsNullOrEmpty(this.textBox_newPasswordConfirm.Text))
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("NewPasswordConfirmCanNotBeEmpty", "“确认新密码”不能为空！"));

                    this.textBox_newPasswordConfirm.Focus();
                    this.textBox_newPasswordConfirm.SelectAll();
                    return;
                }


                // Compares the TextValidated values, not Text; on a mismatch, focus goes back to
                // the first new password box rather than the confirm box.
                if (this.textBox_newPassword.TextValidated != this.textBox_newPasswordConfirm.TextValidated)
                { 
                    ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("PasswordNotMatched", "两次输入的新密码不同！"), string.Empty);

                    this.textBox_newPassword.Focus();
                    this.textBox_newPassword.SelectAll();               
                    return;
                }

                // The user name is sent as its validated text and both passwords in their
                // TextEncrypt form; the returned code picks the branch below.
                int retValue = AcUcLogin.GetAcLoginInstance().UpdatePassword(this.textBox_userName.TextValidated, this.textBox_oldPassword.TextEncrypt,
                    this.textBox_newPassword.TextEncrypt);

                // Created fresh on each click and filled by at most one branch, so detail text
                // from an earlier attempt never carries over.
                StringBuilder detailInfo = new StringBuilder();
                switch (retValue)
                {
                    // The info box is shown first, then subscribers are notified, then Close runs;
                    // this is the only branch in the handler that closes the form.
                    case 0:

                        ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("PasswordSetSuccessful", " 密码设置成功！"),string.Empty);
                        
						if (SaveEvent != null)
                        {
                            SaveEvent(this.textBox_newPassword.Text);
                        }

                        this.Close();
                        break;

                    // Codes 1 and 2 get the same message and send focus back to the old password
                    // box, leaving the user name as entered.
                    case 1:
                    case 2:

                        ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("UserNameOrOldPasswordError", " “用户名”或“旧密码”错误！"));
                        this.textBox_oldPassword.Focus();
                        this.textBox_oldPassword.SelectAll();                 
                        break;

                    // Codes 3, 4 and 6 put the typed user name into {0} of a detail line and keep
                    // the form open without moving focus.
                    case 3:

                        detailInfo.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("UserForbiddenDetail", " 用户“{0}”已被禁用，请与系统管理员联系。"), this.textBox_userName.Text);

                        ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("UserForbidden", " 该用户已被禁用！"),detailInfo.ToString());
                  
                        break;
                    
                    case 4:

                        detailInfo.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("UserDeregistedDetail", " 用户“{0}”已被注销，请与系统管理员联系。"), this.textBox_userName.Text);

                        ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("UserDeregisted", " 该用户已被注销！"),detailInfo.ToString());
                 
                        break;

                    // Shows the PasswordSetFailed title with the same UserDeregistedDetail detail
                    // key that case 4 uses.
                    case 6:

                        detailInfo.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("UserDeregistedDetail", " 用户“{0}”已被注销，请与系统管理员联系。"), this.textBox_userName.Text);

                        ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("PasswordSetFailed", " 密码设置失败！"), detailInfo.ToString());
                       
                        break;

                    // Any other code, such as 5 or a negative value, lands here.
                    default:
                        detailInfo.AppendFormat(MultiLanguageLibrary.MultiLanguageSet.GetString("OtherUserErrorDetail", "    无法使用用户名“{0}”登录，请与系统管理员联系。"), this.textBox_userName.Text);

                        ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("OtherUserError", " 无法使用该用户名登录！"),detailInfo.ToString());
                        break;
                }
            }
            catch (Exception er)
            {
                // Any exception thrown in the handler, including one from UpdatePassword, goes to
                // ProcessError with its message, and the form stays open.
                ErrorProcessing.ProcessError(er.Message, er);
            }
        }

        /// <summary>
        /// Replaces the texts that resources applied in InitializeComponent and appends a colon to
        /// each label, so "旧密码" is shown as "旧密码:".
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ChangePwd", "修改密码");
            
            this.label_userName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Login_UserName", "用户ID") +":";
            this.label_oldPassword.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("OldPassword", "旧密码") + ":";
            this.label_newPassword.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("NewPassword", "新密码") + ":";
            this.label_newPasswordConfirm.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("NewPwdConfirm", "确认新密码") + ":";

            this.OKButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.button_cancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }


        #endregion

        #region Constructed

        public ChangePasswordDialog()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so this height replaces whatever the resources
            // applied to the label.
            this.label_newPasswordConfirm.Height = 32;
        }
        private void ChangePasswordDialog_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor, so these strings override the resource texts.
            ReloadControlStringForLanguage();
        }
        /// <summary>
        /// Disposes the container only when called with disposing true and the container exists,
        /// then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code generated by Windows Form Designer
        /// <summary>
        /// Builds the labels and the four input boxes with AllowEmpty false, the NonBlank pattern,
        /// LightPink for invalid text and White for valid text. It wires OK to OKButton_Click and
        /// Load to ChangePasswordDialog_Load. Cancel carries DialogResult.Cancel and is the form's
        /// CancelButton, so Cancel and Escape close the dialog without a handler. OK is the
        /// AcceptButton, so Enter runs the checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager Langres = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordDialog));
            this.label_userName = new System.Windows.Forms.Label();
            this.textBox_userName = new TextBoxRegex();
            this.label_oldPassword = new System.Windows.Forms.Label();
            this.textBox_oldPassword = new TextBoxCrypto();
            this.label_newPassword = new System.Windows.Forms.Label();
            this.textBox_newPassword = new TextBoxCrypto();
            this.label_newPasswordConfirm = new System.Windows.Forms.Label();
            this.textBox_newPasswordConfirm = new TextBoxCrypto();
            this.OKButton = new IXSANIXButton();
            this.button_cancel = new IXSANIXButton();
            this.SuspendLayout();
            // 
            // label_userName
            // 
            Langres.ApplyResources(this.label_userName, "label_userName");
            this.label_userName.Name = "label_userName";
            // 
            // textBox_userName
            // 
            this.textBox_userName.AllowEmpty = false;
            this.textBox_userName.BackColor = System.Drawing.Color.LightPink;
            Langres.ApplyResources(this.textBox_userName, "textBox_userName");
            this.textBox_userName.InputLength = 0;
            this.textBox_userName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NonBlank;
            this.textBox_userName.PatternString = "";
            this.textBox_userName.UseColors = true;
            this.textBox_userName.UseInvalidTextException = true;
            this.textBox_userName.UseTooltip = true;
            this.textBox_userName.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_oldPassword
            // 
            Langres.ApplyResources(this.label_oldPassword, "label_oldPassword");
            this.label_oldPassword.Name = "label_oldPassword";
            // 
            // textBox_oldPassword
            // 
            this.textBox_oldPassword.AllowEmpty = false;
            this.textBox_oldPassword.BackColor = System.Drawing.Color.LightPink;
            Langres.ApplyResources(this.textBox_oldPassword, "textBox_oldPassword");
            this.textBox_oldPassword.InputLength = 0;
            this.textBox_oldPassword.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_oldPassword.Name = "textBox_oldPassword";
            this.textBox_oldPassword.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NonBlank;
            this.textBox_oldPassword.PatternString = "";
            this.textBox_oldPassword.UseColors = true;
            this.textBox_oldPassword.UseInvalidTextException = true;
            this.textBox_oldPassword.UseTooltip = true;
            this.textBox_oldPassword.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_newPassword
            // 
            Langres.ApplyResources(this.label_newPassword, "label_newPassword");
            this.label_newPassword.Name = "label_newPassword";
            // 
            // textBox_newPassword
            // 
            this.textBox_newPassword.AllowEmpty = false;
            this.textBox_newPassword.BackColor = System.Drawing.Color.LightPink;
            Langres.ApplyResources(this.textBox_newPassword, "textBox_newPassword");
            this.textBox_newPassword.InputLength = 0;
            this.textBox_newPassword.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_newPassword.Name = "textBox_newPassword";
            this.textBox_newPassword.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NonBlank;
            this.textBox_newPassword.PatternString = "";
            this.textBox_newPassword.UseColors = true;
            this.textBox_newPassword.UseInvalidTextException = true;
            this.textBox_newPassword.UseTooltip = true;
            this.textBox_newPassword.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_newPasswordConfirm
            // 
            Langres.ApplyResources(this.label_newPasswordConfirm, "label_newPasswordConfirm");
            this.label_newPasswordConfirm.Name = "label_newPasswordConfirm";
            // 
            // textBox_newPasswordConfirm
            // 
            this.textBox_newPasswordConfirm.AllowEmpty = false;
            this.textBox_newPasswordConfirm.BackColor = System.Drawing.Color.LightPink;
            Langres.ApplyResources(this.textBox_newPasswordConfirm, "textBox_newPasswordConfirm");

            this.textBox_newPasswordConfirm.InputLength = 0;
            this.textBox_newPasswordConfirm.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_newPasswordConfirm.Name = "textBox_newPasswordConfirm";
            this.textBox_newPasswordConfirm.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NonBlank;
            this.textBox_newPasswordConfirm.PatternString = "";
            this.textBox_newPasswordConfirm.UseColors = true;
            this.textBox_newPasswordConfirm.UseInvalidTextException = true;
            this.textBox_newPasswordConfirm.UseTooltip = true;
            this.textBox_newPasswordConfirm.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // OKButton
            // 
            this.OKButton.BackgroundColor = System.Drawing.Color.Empty;
            this.OKButton.FocusImage = null;
            this.OKButton.ForegroundColor = System.Drawing.Color.Empty;
            this.OKButton.IsPaintImage = false;
            Langres.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.NormalImage = null;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackgroundColor = System.Drawing.Color.Empty;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.FocusImage = null;
            this.button_cancel.ForegroundColor = System.Drawing.Color.Empty;
            this.button_cancel.IsPaintImage = false;
            Langres.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.NormalImage = null;
            // 
            // ChangePasswordDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.CancelButton = this.button_cancel;
            Langres.ApplyResources(this, "$this");
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.textBox_newPasswordConfirm);
            this.Controls.Add(this.textBox_newPassword);
            this.Controls.Add(this.textBox_oldPassword);
            this.Controls.Add(this.textBox_userName);
            this.Controls.Add(this.label_newPasswordConfirm);
            this.Controls.Add(this.label_newPassword);
            this.Controls.Add(this.label_oldPassword);
            this.Controls.Add(this.label_userName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ChangePasswordDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Handler signature for SaveEvent; pwd is the new password as typed.
        /// </summary>
        public delegate void SavePWD(string pwd);
    }
}
