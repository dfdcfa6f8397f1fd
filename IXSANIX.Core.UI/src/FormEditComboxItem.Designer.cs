namespace IXSANIX.Core.UI
{
    partial class FormEditComboxItem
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditComboxItem));
            this.buttonCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.buttonOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBoxModify = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.buttonModify = new IXSANIX.Core.Controls.IXSANIXButton();
            this.buttonDelete = new IXSANIX.Core.Controls.IXSANIXButton();
            this.listBoxModify = new System.Windows.Forms.ListBox();
            this.groupBoxAdd = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.textBoxAdd = new IXSANIX.Core.Controls.TextBoxRegex();
            this.buttonAdd = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBoxModify.SuspendLayout();
            this.groupBoxAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.FocusImage = null;
            this.buttonCancel.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.IsPaintImage = false;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalImage = null;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoEllipsis = true;
            this.buttonOK.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonOK.FocusImage = null;
            this.buttonOK.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.IsPaintImage = false;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NormalImage = null;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxModify
            // 
            this.groupBoxModify.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBoxModify.Controls.Add(this.buttonModify);
            this.groupBoxModify.Controls.Add(this.buttonDelete);
            this.groupBoxModify.Controls.Add(this.listBoxModify);
            this.groupBoxModify.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxModify.IsPaintBorder = true;
            resources.ApplyResources(this.groupBoxModify, "groupBoxModify");
            this.groupBoxModify.Name = "groupBoxModify";
            this.groupBoxModify.TabStop = false;
            // 
            // buttonModify
            // 
            this.buttonModify.AutoEllipsis = true;
            this.buttonModify.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonModify, "buttonModify");
            this.buttonModify.FocusImage = null;
            this.buttonModify.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonModify.IsPaintImage = false;
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.NormalImage = null;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoEllipsis = true;
            this.buttonDelete.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.FocusImage = null;
            this.buttonDelete.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonDelete.IsPaintImage = false;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.NormalImage = null;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // listBoxModify
            // 
            this.listBoxModify.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxModify, "listBoxModify");
            this.listBoxModify.Name = "listBoxModify";
            this.listBoxModify.SelectedValueChanged += new System.EventHandler(this.listBoxModify_SelectedValueChanged);
            // 
            // groupBoxAdd
            // 
            this.groupBoxAdd.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBoxAdd.Controls.Add(this.textBoxAdd);
            this.groupBoxAdd.Controls.Add(this.buttonAdd);
            this.groupBoxAdd.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxAdd.IsPaintBorder = true;
            resources.ApplyResources(this.groupBoxAdd, "groupBoxAdd");
            this.groupBoxAdd.Name = "groupBoxAdd";
            this.groupBoxAdd.TabStop = false;
            // 
            // textBoxAdd
            // 
            this.textBoxAdd.AllowEmpty = true;
            this.textBoxAdd.BackColor = System.Drawing.Color.LightGreen;
            this.textBoxAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxAdd, "textBoxAdd");
            this.textBoxAdd.InputLength = 0;
            this.textBoxAdd.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxAdd.Name = "textBoxAdd";
            this.textBoxAdd.Pattern = (IXSANIX.Core.Controls.RegexCheck.Patterns)15;
            this.textBoxAdd.PatternString = "";
            this.textBoxAdd.UseColors = true;
            this.textBoxAdd.UseInvalidTextException = true;
            this.textBoxAdd.UseTooltip = true;
            this.textBoxAdd.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.textBoxAdd.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoEllipsis = true;
            this.buttonAdd.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonAdd.FocusImage = null;
            this.buttonAdd.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.IsPaintImage = false;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.NormalImage = null;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // FormEditComboxItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxModify);
            this.Controls.Add(this.groupBoxAdd);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditComboxItem";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditComboxItem_FormClosing);
            this.Load += new System.EventHandler(this.FormEditComboxItem_Load);
            this.groupBoxModify.ResumeLayout(false);
            this.groupBoxAdd.ResumeLayout(false);
            this.groupBoxAdd.PerformLayout();
            this.ResumeLayout(false);
        }

        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBoxAdd;
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBoxModify;
        private IXSANIX.Core.Controls.IXSANIXButton buttonAdd;
        private IXSANIX.Core.Controls.IXSANIXButton buttonModify;
        private IXSANIX.Core.Controls.IXSANIXButton buttonDelete;
        private System.Windows.Forms.ListBox listBoxModify;
        private IXSANIX.Core.Controls.IXSANIXButton buttonOK;
        private IXSANIX.Core.Controls.IXSANIXButton buttonCancel;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxAdd;
    }
}
