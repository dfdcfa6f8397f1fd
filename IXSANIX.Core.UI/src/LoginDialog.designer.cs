namespace IXSANIX.Core.UI
{
    partial class LoginDialog
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginDialog));
            this.label_userName = new System.Windows.Forms.Label();
            this.label_password = new System.Windows.Forms.Label();
            this.lblTrialInfo = new System.Windows.Forms.Label();
            this.timerFocus = new System.Windows.Forms.Timer(this.components);
            this.label_FormName = new System.Windows.Forms.Label();
            this.pictureBox_Close = new System.Windows.Forms.PictureBox();
            this.pictureBox_Minimized = new System.Windows.Forms.PictureBox();
            this.ckbRemenber = new System.Windows.Forms.CheckBox();
            this.button_cancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.OKButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.textBox_password = new IXSANIX.Core.Controls.TextBoxCrypto();
            this.textBox_userName = new IXSANIX.Core.Controls.TextBoxRegex();
            this.picChangePassword = new System.Windows.Forms.PictureBox();
            this.pic_setWebService = new System.Windows.Forms.PictureBox();
            this.picLogin = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labeVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Minimized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChangePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_setWebService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label_userName
            // 
            this.label_userName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_userName, "label_userName");
            this.label_userName.Name = "label_userName";
            // 
            // label_password
            // 
            this.label_password.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_password, "label_password");
            this.label_password.Name = "label_password";
            // 
            // lblTrialInfo
            // 
            resources.ApplyResources(this.lblTrialInfo, "lblTrialInfo");
            this.lblTrialInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.lblTrialInfo.ForeColor = System.Drawing.Color.Red;
            this.lblTrialInfo.Name = "lblTrialInfo";
            // 
            // timerFocus
            // 
            this.timerFocus.Tick += new System.EventHandler(this.timerFocus_Tick);
            // 
            // label_FormName
            // 
            resources.ApplyResources(this.label_FormName, "label_FormName");
            this.label_FormName.BackColor = System.Drawing.Color.Transparent;
            this.label_FormName.Name = "label_FormName";
            // 
            // pictureBox_Close
            // 
            resources.ApplyResources(this.pictureBox_Close, "pictureBox_Close");
            this.pictureBox_Close.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Close.Name = "pictureBox_Close";
            this.pictureBox_Close.TabStop = false;
            this.pictureBox_Close.Click += new System.EventHandler(this.pictureBox_Close_Click);
            this.pictureBox_Close.MouseLeave += new System.EventHandler(this.pictureBox_Close_MouseLeave);
            this.pictureBox_Close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Close_MouseMove);
            // 
            // pictureBox_Minimized
            // 
            resources.ApplyResources(this.pictureBox_Minimized, "pictureBox_Minimized");
            this.pictureBox_Minimized.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Minimized.Name = "pictureBox_Minimized";
            this.pictureBox_Minimized.TabStop = false;
            this.pictureBox_Minimized.Click += new System.EventHandler(this.pictureBox_Minimized_Click);
            this.pictureBox_Minimized.MouseLeave += new System.EventHandler(this.pictureBox_Minimized_MouseLeave);
            this.pictureBox_Minimized.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Minimized_MouseMove);
            // 
            // ckbRemenber
            // 
            resources.ApplyResources(this.ckbRemenber, "ckbRemenber");
            this.ckbRemenber.BackColor = System.Drawing.Color.Transparent;
            this.ckbRemenber.Name = "ckbRemenber";
            this.ckbRemenber.UseVisualStyleBackColor = false;
            // 
            // button_cancel
            // 
            this.button_cancel.AutoEllipsis = true;
            this.button_cancel.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.FlatAppearance.BorderSize = 0;
            this.button_cancel.FocusImage = null;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.ForegroundColor = System.Drawing.Color.Empty;
            this.button_cancel.IsPaintImage = true;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.NormalImage = null;
            // 
            // OKButton
            // 
            this.OKButton.AutoEllipsis = true;
            this.OKButton.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.OKButton.FlatAppearance.BorderSize = 0;
            this.OKButton.FocusImage = null;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.ForegroundColor = System.Drawing.Color.Empty;
            this.OKButton.IsPaintImage = true;
            this.OKButton.Name = "OKButton";
            this.OKButton.NormalImage = null;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // textBox_password
            // 
            this.textBox_password.AllowEmpty = false;
            this.textBox_password.BackColor = System.Drawing.Color.LightPink;
            resources.ApplyResources(this.textBox_password, "textBox_password");
            this.textBox_password.InputLength = 32;
            this.textBox_password.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.textBox_password.PatternString = "";
            this.textBox_password.UseColors = true;
            this.textBox_password.UseInvalidTextException = true;
            this.textBox_password.UseTooltip = true;
            this.textBox_password.ValidTextBackColor = System.Drawing.Color.White;
            this.textBox_password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_password_KeyDown);
            // 
            // textBox_userName
            // 
            this.textBox_userName.AllowEmpty = false;
            this.textBox_userName.BackColor = System.Drawing.Color.LightPink;
            resources.ApplyResources(this.textBox_userName, "textBox_userName");
            this.textBox_userName.InputLength = 0;
            this.textBox_userName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.textBox_userName.PatternString = "";
            this.textBox_userName.UseColors = true;
            this.textBox_userName.UseInvalidTextException = true;
            this.textBox_userName.UseTooltip = true;
            this.textBox_userName.ValidTextBackColor = System.Drawing.Color.White;
            this.textBox_userName.TextChanged += new System.EventHandler(this.textBox_userName_TextChanged);
            this.textBox_userName.Leave += new System.EventHandler(this.textBox_userName_Leave);
            // 
            // picChangePassword
            // 
            this.picChangePassword.BackColor = System.Drawing.Color.Transparent;
            this.picChangePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picChangePassword.Image = global::IXSANIX.Core.UI.Properties.Resources.Login_ChangePwd;
            resources.ApplyResources(this.picChangePassword, "picChangePassword");
            this.picChangePassword.Name = "picChangePassword";
            this.picChangePassword.TabStop = false;
            this.picChangePassword.Click += new System.EventHandler(this.picChangePassword_Click);
            // 
            // pic_setWebService
            // 
            this.pic_setWebService.BackColor = System.Drawing.Color.Transparent;
            this.pic_setWebService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_setWebService.Image = global::IXSANIX.Core.UI.Properties.Resources.Login_Setting;
            resources.ApplyResources(this.pic_setWebService, "pic_setWebService");
            this.pic_setWebService.Name = "pic_setWebService";
            this.pic_setWebService.TabStop = false;
            this.pic_setWebService.Click += new System.EventHandler(this.pic_setWebService_Click);
            // 
            // picLogin
            // 
            this.picLogin.BackColor = System.Drawing.Color.Transparent;
            this.picLogin.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.Login_SE_1515;
            resources.ApplyResources(this.picLogin, "picLogin");
            this.picLogin.Name = "picLogin";
            this.picLogin.TabStop = false;
            this.picLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoginDialog_MouseDown);
            this.picLogin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LoginDialog_MouseMove);
            this.picLogin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoginDialog_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::IXSANIX.Core.UI.Properties.Resources.Login_User;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::IXSANIX.Core.UI.Properties.Resources.Login_Pwd;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // labeVersion
            // 
            this.labeVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labeVersion, "labeVersion");
            this.labeVersion.Name = "labeVersion";
            // 
            // LoginDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labeVersion);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.picLogin);
            this.Controls.Add(this.pic_setWebService);
            this.Controls.Add(this.picChangePassword);
            this.Controls.Add(this.ckbRemenber);
            this.Controls.Add(this.pictureBox_Minimized);
            this.Controls.Add(this.pictureBox_Close);
            this.Controls.Add(this.lblTrialInfo);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.textBox_userName);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.label_FormName);
            this.Controls.Add(this.label_userName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginDialog_FormClosing);
            this.Load += new System.EventHandler(this.LoginDialog_Load);
            this.Shown += new System.EventHandler(this.LoginDialog_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoginDialog_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LoginDialog_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoginDialog_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Minimized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_setWebService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IXSANIX.Core.Controls.IXSANIXButton OKButton;
        private IXSANIX.Core.Controls.TextBoxRegex textBox_userName;
        private IXSANIX.Core.Controls.TextBoxCrypto textBox_password;

        private IXSANIX.Core.Controls.IXSANIXButton button_cancel;
        private System.Windows.Forms.Label lblTrialInfo;
        private System.Windows.Forms.Timer timerFocus;
        private System.Windows.Forms.Label label_FormName;
        private System.Windows.Forms.PictureBox pictureBox_Close;
        private System.Windows.Forms.PictureBox pictureBox_Minimized;
        private System.Windows.Forms.CheckBox ckbRemenber;
        private System.Windows.Forms.PictureBox picChangePassword;
        private System.Windows.Forms.PictureBox pic_setWebService;
        private System.Windows.Forms.PictureBox picLogin;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_userName;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.Label labeVersion;
    }
}
