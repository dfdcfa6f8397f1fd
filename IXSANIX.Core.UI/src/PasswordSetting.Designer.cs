namespace IXSANIX.Core.UI
{
    partial class PasswordSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordSetting));
            this.groupBox3 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.OKButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBox_voice = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_voiceMode = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label_voiceName = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_VoiceMode = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_VoiceType = new System.Windows.Forms.ComboBox();
            this.groupBox_flash = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label_flashMode = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_flashMode = new System.Windows.Forms.ComboBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbPasswordVerify = new System.Windows.Forms.Label();
            this.tbPasswordVerify = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tbPassword = new IXSANIX.Core.Controls.TextBoxRegex();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.lbMessage = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBox3.Controls.Add(this.OKButton);
            this.groupBox3.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // OKButton
            // 
            this.OKButton.BackgroundColor = System.Drawing.Color.Empty;
            this.OKButton.FocusImage = null;
            this.OKButton.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.IsPaintImage = false;
            this.OKButton.Name = "OKButton";
            this.OKButton.NormalImage = null;
            // 
            // groupBox_voice
            // 
            this.groupBox_voice.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBox_voice.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_voice.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox_voice, "groupBox_voice");
            this.groupBox_voice.Name = "groupBox_voice";
            this.groupBox_voice.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label_voiceMode, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label_voiceMode
            // 
            resources.ApplyResources(this.label_voiceMode, "label_voiceMode");
            this.label_voiceMode.Name = "label_voiceMode";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label_voiceName, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label_voiceName
            // 
            resources.ApplyResources(this.label_voiceName, "label_voiceName");
            this.label_voiceName.Name = "label_voiceName";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // comboBox_VoiceMode
            // 
            resources.ApplyResources(this.comboBox_VoiceMode, "comboBox_VoiceMode");
            this.comboBox_VoiceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VoiceMode.FormattingEnabled = true;
            this.comboBox_VoiceMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_VoiceMode.Items"),
            resources.GetString("comboBox_VoiceMode.Items1"),
            resources.GetString("comboBox_VoiceMode.Items2"),
            resources.GetString("comboBox_VoiceMode.Items3")});
            this.comboBox_VoiceMode.Name = "comboBox_VoiceMode";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.comboBox_VoiceType, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // comboBox_VoiceType
            // 
            resources.ApplyResources(this.comboBox_VoiceType, "comboBox_VoiceType");
            this.comboBox_VoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VoiceType.FormattingEnabled = true;
            this.comboBox_VoiceType.Name = "comboBox_VoiceType";
            // 
            // groupBox_flash
            // 
            this.groupBox_flash.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBox_flash.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_flash.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox_flash, "groupBox_flash");
            this.groupBox_flash.Name = "groupBox_flash";
            this.groupBox_flash.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.label_flashMode, 0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // label_flashMode
            // 
            resources.ApplyResources(this.label_flashMode, "label_flashMode");
            this.label_flashMode.Name = "label_flashMode";
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.comboBox_flashMode, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // comboBox_flashMode
            // 
            resources.ApplyResources(this.comboBox_flashMode, "comboBox_flashMode");
            this.comboBox_flashMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_flashMode.FormattingEnabled = true;
            this.comboBox_flashMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_flashMode.Items"),
            resources.GetString("comboBox_flashMode.Items1")});
            this.comboBox_flashMode.Name = "comboBox_flashMode";
            // 
            // lbPassword
            // 
            resources.ApplyResources(this.lbPassword, "lbPassword");
            this.lbPassword.Name = "lbPassword";
            // 
            // lbPasswordVerify
            // 
            resources.ApplyResources(this.lbPasswordVerify, "lbPasswordVerify");
            this.lbPasswordVerify.Name = "lbPasswordVerify";
            // 
            // tbPasswordVerify
            // 
            this.tbPasswordVerify.AllowEmpty = true;
            this.tbPasswordVerify.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbPasswordVerify, "tbPasswordVerify");
            this.tbPasswordVerify.InputLength = 0;
            this.tbPasswordVerify.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.tbPasswordVerify.Name = "tbPasswordVerify";
            this.tbPasswordVerify.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.tbPasswordVerify.PatternString = "";
            this.tbPasswordVerify.UseColors = true;
            this.tbPasswordVerify.UseInvalidTextException = true;
            this.tbPasswordVerify.UseTooltip = true;
            this.tbPasswordVerify.ValidTextBackColor = System.Drawing.Color.White;
            this.tbPasswordVerify.TextChanged += new System.EventHandler(this.tbPasswordVerify_TextChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.AllowEmpty = true;
            this.tbPassword.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.InputLength = 0;
            this.tbPassword.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.tbPassword.PatternString = "";
            this.tbPassword.UseColors = true;
            this.tbPassword.UseInvalidTextException = true;
            this.tbPassword.UseTooltip = true;
            this.tbPassword.ValidTextBackColor = System.Drawing.Color.White;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocusImage = null;
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btnCancel.IsPaintImage = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOK.IsPaintImage = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.Name = "lbMessage";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.lbPassword, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tbPassword, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.tbPasswordVerify, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbPasswordVerify, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // PasswordSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel7);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordSetting";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.PasswordSetting_Load);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);
        }

        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBox3;
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBox_voice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_voiceMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label_voiceName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ComboBox comboBox_VoiceMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.ComboBox comboBox_VoiceType;
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBox_flash;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label_flashMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.ComboBox comboBox_flashMode;
        private IXSANIX.Core.Controls.IXSANIXButton OKButton;
        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private IXSANIX.Core.Controls.IXSANIXButton btnCancel;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbPasswordVerify;
        private IXSANIX.Core.Controls.TextBoxRegex tbPassword;
        private IXSANIX.Core.Controls.TextBoxRegex tbPasswordVerify;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    }
}
