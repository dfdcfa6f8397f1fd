namespace IXSANIX.Core.UI
{
    partial class FormNetworkSetting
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNetworkSetting));
            this.gboGeneralSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.btnTestDataBase = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnSaveBrowse = new IXSANIX.Core.Controls.IXSANIXButton();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDataBase = new System.Windows.Forms.Label();
            this.lblSaveFilePath = new System.Windows.Forms.Label();
            this.txtDataBasePort = new System.Windows.Forms.TextBox();
            this.txtDataBase = new System.Windows.Forms.TextBox();
            this.txtSaveFilePath = new System.Windows.Forms.TextBox();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.ixsanixButton2 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.gboGeneralSetting.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboGeneralSetting
            // 
            this.gboGeneralSetting.BackColor = System.Drawing.Color.Transparent;
            this.gboGeneralSetting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.gboGeneralSetting.Controls.Add(this.btnTestDataBase);
            this.gboGeneralSetting.Controls.Add(this.btnSaveBrowse);
            this.gboGeneralSetting.Controls.Add(this.chkLogging);
            this.gboGeneralSetting.FontColor = System.Drawing.SystemColors.ControlText;
            this.gboGeneralSetting.IsPaintBorder = true;
            resources.ApplyResources(this.gboGeneralSetting, "gboGeneralSetting");
            this.gboGeneralSetting.Name = "gboGeneralSetting";
            this.gboGeneralSetting.TabStop = false;
            // 
            // btnTestDataBase
            // 
            this.btnTestDataBase.AutoEllipsis = true;
            this.btnTestDataBase.BackgroundColor = System.Drawing.Color.Empty;
            this.btnTestDataBase.FocusImage = null;
            this.btnTestDataBase.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnTestDataBase, "btnTestDataBase");
            this.btnTestDataBase.IsPaintImage = false;
            this.btnTestDataBase.Name = "btnTestDataBase";
            this.btnTestDataBase.NormalImage = null;
            this.btnTestDataBase.Click += new System.EventHandler(this.btnTestDataBase_Click);
            // 
            // btnSaveBrowse
            // 
            this.btnSaveBrowse.AutoEllipsis = true;
            this.btnSaveBrowse.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSaveBrowse.FocusImage = null;
            this.btnSaveBrowse.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnSaveBrowse, "btnSaveBrowse");
            this.btnSaveBrowse.IsPaintImage = false;
            this.btnSaveBrowse.Name = "btnSaveBrowse";
            this.btnSaveBrowse.NormalImage = null;
            this.btnSaveBrowse.Click += new System.EventHandler(this.btnSaveBrowse_Click);
            // 
            // chkLogging
            // 
            resources.ApplyResources(this.chkLogging, "chkLogging");
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblDataBase
            // 
            resources.ApplyResources(this.lblDataBase, "lblDataBase");
            this.lblDataBase.Name = "lblDataBase";
            // 
            // lblSaveFilePath
            // 
            resources.ApplyResources(this.lblSaveFilePath, "lblSaveFilePath");
            this.lblSaveFilePath.Name = "lblSaveFilePath";
            // 
            // txtDataBasePort
            // 
            resources.ApplyResources(this.txtDataBasePort, "txtDataBasePort");
            this.txtDataBasePort.Name = "txtDataBasePort";
            // 
            // txtDataBase
            // 
            resources.ApplyResources(this.txtDataBase, "txtDataBase");
            this.txtDataBase.Name = "txtDataBase";
            // 
            // txtSaveFilePath
            // 
            resources.ApplyResources(this.txtSaveFilePath, "txtSaveFilePath");
            this.txtSaveFilePath.Name = "txtSaveFilePath";
            // 
            // btnOK
            // 
            this.btnOK.AutoEllipsis = true;
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.IsPaintImage = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.FocusImage = null;
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.IsPaintImage = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblSaveFilePath, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblUserName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtUserName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSaveFilePath, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDataBasePort, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDataBase, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDataBase, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // ixsanixButton2
            // 
            this.ixsanixButton2.AutoEllipsis = true;
            this.ixsanixButton2.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton2.FocusImage = null;
            this.ixsanixButton2.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ixsanixButton2, "ixsanixButton2");
            this.ixsanixButton2.IsPaintImage = false;
            this.ixsanixButton2.Name = "ixsanixButton2";
            this.ixsanixButton2.NormalImage = null;
            // 
            // FormNetworkSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboGeneralSetting);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNetworkSetting";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormNetworkSetting_Load);
            this.gboGeneralSetting.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXGroupBox gboGeneralSetting;
        private System.Windows.Forms.TextBox txtSaveFilePath;
        private System.Windows.Forms.Label lblDataBase;
        private System.Windows.Forms.Label lblSaveFilePath;
        private System.Windows.Forms.CheckBox chkLogging;
        private IXSANIX.Core.Controls.IXSANIXButton btnSaveBrowse;
        private IXSANIX.Core.Controls.IXSANIXButton btnTestDataBase;
        private System.Windows.Forms.TextBox txtDataBase;
        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private IXSANIX.Core.Controls.IXSANIXButton btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDataBasePort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButton2;
    }
}
