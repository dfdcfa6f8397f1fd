namespace IXSANIX.Core.CommonSettings
{
    partial class ProductSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSetting));
            this.gbProductRegister = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.textBoxPassWord = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxHotBack = new System.Windows.Forms.GroupBox();
            this.buttonSaveBackUP = new System.Windows.Forms.Button();
            this.textBoxRecoverTime = new System.Windows.Forms.TextBox();
            this.textBoxOtherServerIp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxHotBack = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox_ProductNumber = new System.Windows.Forms.TextBox();
            this.txtRegisterCode = new System.Windows.Forms.TextBox();
            this.btnRegister = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txtIdentityCode = new System.Windows.Forms.TextBox();
            this.gbAvtiveCode = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.btnSerialNo = new IXSANIX.Core.Controls.IXSANIXButton();
            this.txtActivateCode = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.btnActivate = new IXSANIX.Core.Controls.IXSANIXButton();
            this.txtExerciseECGCode = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.gbProductRegister.SuspendLayout();
            this.groupBoxHotBack.SuspendLayout();
            this.gbAvtiveCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProductRegister
            // 
            this.gbProductRegister.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.gbProductRegister.Controls.Add(this.textBoxPassWord);
            this.gbProductRegister.Controls.Add(this.label3);
            this.gbProductRegister.Controls.Add(this.groupBoxHotBack);
            this.gbProductRegister.Controls.Add(this.checkBoxHotBack);
            this.gbProductRegister.Controls.Add(this.label36);
            this.gbProductRegister.Controls.Add(this.textBox_ProductNumber);
            this.gbProductRegister.Controls.Add(this.txtRegisterCode);
            this.gbProductRegister.Controls.Add(this.btnRegister);
            this.gbProductRegister.Controls.Add(this.label54);
            this.gbProductRegister.Controls.Add(this.label55);
            this.gbProductRegister.Controls.Add(this.txtIdentityCode);
            this.gbProductRegister.FontColor = System.Drawing.SystemColors.ControlText;
            this.gbProductRegister.IsPaintBorder = true;
            resources.ApplyResources(this.gbProductRegister, "gbProductRegister");
            this.gbProductRegister.Name = "gbProductRegister";
            this.gbProductRegister.TabStop = false;
            // 
            // textBoxPassWord
            // 
            resources.ApplyResources(this.textBoxPassWord, "textBoxPassWord");
            this.textBoxPassWord.Name = "textBoxPassWord";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBoxHotBack
            // 
            this.groupBoxHotBack.Controls.Add(this.buttonSaveBackUP);
            this.groupBoxHotBack.Controls.Add(this.textBoxRecoverTime);
            this.groupBoxHotBack.Controls.Add(this.textBoxOtherServerIp);
            this.groupBoxHotBack.Controls.Add(this.label2);
            this.groupBoxHotBack.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxHotBack, "groupBoxHotBack");
            this.groupBoxHotBack.Name = "groupBoxHotBack";
            this.groupBoxHotBack.TabStop = false;
            // 
            // buttonSaveBackUP
            // 
            resources.ApplyResources(this.buttonSaveBackUP, "buttonSaveBackUP");
            this.buttonSaveBackUP.Name = "buttonSaveBackUP";
            this.buttonSaveBackUP.UseVisualStyleBackColor = true;
            this.buttonSaveBackUP.Click += new System.EventHandler(this.buttonSaveBackUP_Click);
            // 
            // textBoxRecoverTime
            // 
            resources.ApplyResources(this.textBoxRecoverTime, "textBoxRecoverTime");
            this.textBoxRecoverTime.Name = "textBoxRecoverTime";
            // 
            // textBoxOtherServerIp
            // 
            resources.ApplyResources(this.textBoxOtherServerIp, "textBoxOtherServerIp");
            this.textBoxOtherServerIp.Name = "textBoxOtherServerIp";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxHotBack
            // 
            resources.ApplyResources(this.checkBoxHotBack, "checkBoxHotBack");
            this.checkBoxHotBack.Name = "checkBoxHotBack";
            this.checkBoxHotBack.UseVisualStyleBackColor = true;
            this.checkBoxHotBack.Click += new System.EventHandler(this.checkBoxHotBack_Click);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // textBox_ProductNumber
            // 
            this.textBox_ProductNumber.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.textBox_ProductNumber, "textBox_ProductNumber");
            this.textBox_ProductNumber.Name = "textBox_ProductNumber";
            // 
            // txtRegisterCode
            // 
            resources.ApplyResources(this.txtRegisterCode, "txtRegisterCode");
            this.txtRegisterCode.Name = "txtRegisterCode";
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.FocusImage = null;
            this.btnRegister.ForegroundColor = System.Drawing.Color.Empty;
            this.btnRegister.IsPaintImage = false;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalImage = null;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // txtIdentityCode
            // 
            resources.ApplyResources(this.txtIdentityCode, "txtIdentityCode");
            this.txtIdentityCode.Name = "txtIdentityCode";
            // 
            // gbAvtiveCode
            // 
            this.gbAvtiveCode.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.gbAvtiveCode.Controls.Add(this.btnSerialNo);
            this.gbAvtiveCode.Controls.Add(this.txtActivateCode);
            this.gbAvtiveCode.Controls.Add(this.label56);
            this.gbAvtiveCode.Controls.Add(this.btnActivate);
            this.gbAvtiveCode.Controls.Add(this.txtExerciseECGCode);
            this.gbAvtiveCode.Controls.Add(this.label57);
            this.gbAvtiveCode.FontColor = System.Drawing.SystemColors.ControlText;
            this.gbAvtiveCode.IsPaintBorder = true;
            resources.ApplyResources(this.gbAvtiveCode, "gbAvtiveCode");
            this.gbAvtiveCode.Name = "gbAvtiveCode";
            this.gbAvtiveCode.TabStop = false;
            // 
            // btnSerialNo
            // 
            this.btnSerialNo.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSerialNo.FocusImage = null;
            this.btnSerialNo.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnSerialNo, "btnSerialNo");
            this.btnSerialNo.IsPaintImage = false;
            this.btnSerialNo.Name = "btnSerialNo";
            this.btnSerialNo.NormalImage = null;
            this.btnSerialNo.Click += new System.EventHandler(this.btnSerialNo_Click);
            // 
            // txtActivateCode
            // 
            resources.ApplyResources(this.txtActivateCode, "txtActivateCode");
            this.txtActivateCode.Name = "txtActivateCode";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // btnActivate
            // 
            this.btnActivate.BackgroundColor = System.Drawing.Color.Empty;
            this.btnActivate.FocusImage = null;
            this.btnActivate.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.IsPaintImage = false;
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.NormalImage = null;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // txtExerciseECGCode
            // 
            resources.ApplyResources(this.txtExerciseECGCode, "txtExerciseECGCode");
            this.txtExerciseECGCode.Name = "txtExerciseECGCode";
            this.txtExerciseECGCode.ReadOnly = true;
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // ProductSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.gbProductRegister);
            this.Controls.Add(this.gbAvtiveCode);
            resources.ApplyResources(this, "$this");
            this.Name = "ProductSetting";
            this.Load += new System.EventHandler(this.ProductSetting_Load);
            this.gbProductRegister.ResumeLayout(false);
            this.gbProductRegister.PerformLayout();
            this.groupBoxHotBack.ResumeLayout(false);
            this.groupBoxHotBack.PerformLayout();
            this.gbAvtiveCode.ResumeLayout(false);
            this.gbAvtiveCode.PerformLayout();
            this.ResumeLayout(false);
        }

        private IXSANIX.Core.Controls.IXSANIXGroupBox gbProductRegister;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox_ProductNumber;
        private System.Windows.Forms.TextBox txtRegisterCode;
        private IXSANIX.Core.Controls.IXSANIXButton btnRegister;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtIdentityCode;
        private IXSANIX.Core.Controls.IXSANIXGroupBox gbAvtiveCode;
        private IXSANIX.Core.Controls.IXSANIXButton btnSerialNo;
        private System.Windows.Forms.TextBox txtActivateCode;
        private System.Windows.Forms.Label label56;
        private IXSANIX.Core.Controls.IXSANIXButton btnActivate;
        private System.Windows.Forms.TextBox txtExerciseECGCode;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.GroupBox groupBoxHotBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxHotBack;
        private System.Windows.Forms.TextBox textBoxOtherServerIp;
        private System.Windows.Forms.TextBox textBoxRecoverTime;
        private System.Windows.Forms.TextBox textBoxPassWord;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSaveBackUP;
        private bool Flag;
    }
}
