namespace IXSANIX.Core.UI
{
    partial class FormSaveReport
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSaveReport));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkSend = new System.Windows.Forms.CheckBox();
            this.cboPostfix = new System.Windows.Forms.ComboBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.btnOk = new Controls.IXSANIXButton();
            this.btnBrowse = new Controls.IXSANIXButton();
            this.labelSaveReport = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkSend
            // 
            resources.ApplyResources(this.chkSend, "chkSend");
            this.chkSend.Name = "chkSend";
            this.chkSend.UseVisualStyleBackColor = true;
            // 
            // cboPostfix
            // 
            this.cboPostfix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPostfix.FormattingEnabled = true;
            resources.ApplyResources(this.cboPostfix, "cboPostfix");
            this.cboPostfix.Name = "cboPostfix";
            this.cboPostfix.SelectedIndexChanged += new System.EventHandler(this.cboPostfix_SelectedIndexChanged);
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
            // 
            // txtSavePath
            // 
            this.txtSavePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            resources.ApplyResources(this.txtSavePath, "txtSavePath");
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.ReadOnly = true;
            // 
            // btnOk
            // 
            this.btnOk.AutoEllipsis = true;
            this.btnOk.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOk.FocusImage = null;
            this.btnOk.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.IsPaintImage = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AutoEllipsis = true;
            this.btnBrowse.BackgroundColor = System.Drawing.Color.Empty;
            this.btnBrowse.FocusImage = null;
            this.btnBrowse.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.IsPaintImage = false;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.NormalImage = null;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labelSaveReport
            // 
            resources.ApplyResources(this.labelSaveReport, "labelSaveReport");
            this.labelSaveReport.Name = "labelSaveReport";
            // 
            // FormSaveReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelSaveReport);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.chkSend);
            this.Controls.Add(this.cboPostfix);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSaveReport";
            this.ShowIcon = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormSaveReport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkSend;
        private Controls.IXSANIXButton btnBrowse;
        private System.Windows.Forms.ComboBox cboPostfix;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.TextBox txtSavePath;
        private Controls.IXSANIXButton btnOk;
        private System.Windows.Forms.Label labelSaveReport;

    }
}
