namespace IXSANIX.Core.UI
{
    partial class FormCollectType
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCollectType));
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.txtTypeName = new System.Windows.Forms.TextBox();
            this.lbltypename = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutoEllipsis = true;
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOK.IsPaintImage = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.Name = "cboType";
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // txtTypeName
            // 
            resources.ApplyResources(this.txtTypeName, "txtTypeName");
            this.txtTypeName.Name = "txtTypeName";
            // 
            // lbltypename
            // 
            resources.ApplyResources(this.lbltypename, "lbltypename");
            this.lbltypename.Name = "lbltypename";
            // 
            // FormCollectType
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.lbltypename);
            this.Controls.Add(this.txtTypeName);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormCollectType";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormCollectType_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.TextBox txtTypeName;
        private System.Windows.Forms.Label lbltypename;
    }
}
