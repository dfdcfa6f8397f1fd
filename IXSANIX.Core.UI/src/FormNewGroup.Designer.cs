namespace IXSANIX.Core.UI
{
    partial class FormNewGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewGroup));
            this.trvUserList = new System.Windows.Forms.TreeView();
            this.textboxGroupName = new IXSANIX.Core.Controls.TextBoxRegex();
            this.label1 = new System.Windows.Forms.Label();
            this.ixsanixGroupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.buttonClear = new IXSANIX.Core.Controls.IXSANIXButton();
            this.buttonSelectAll = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixGroupBox2 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.buttonCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.buttonOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixGroupBox1.SuspendLayout();
            this.ixsanixGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvUserList
            // 
            this.trvUserList.CheckBoxes = true;
            resources.ApplyResources(this.trvUserList, "trvUserList");
            this.trvUserList.Name = "trvUserList";
            this.trvUserList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvUserList_AfterCheck);
            // 
            // textboxGroupName
            // 
            this.textboxGroupName.AllowEmpty = true;
            this.textboxGroupName.BackColor = System.Drawing.Color.LightGreen;
            resources.ApplyResources(this.textboxGroupName, "textboxGroupName");
            this.textboxGroupName.InputLength = 0;
            this.textboxGroupName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textboxGroupName.Name = "textboxGroupName";
            this.textboxGroupName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.textboxGroupName.PatternString = "";
            this.textboxGroupName.UseColors = true;
            this.textboxGroupName.UseInvalidTextException = true;
            this.textboxGroupName.UseTooltip = true;
            this.textboxGroupName.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ixsanixGroupBox1
            // 
            this.ixsanixGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.ixsanixGroupBox1.Controls.Add(this.buttonClear);
            this.ixsanixGroupBox1.Controls.Add(this.buttonSelectAll);
            this.ixsanixGroupBox1.Controls.Add(this.trvUserList);
            this.ixsanixGroupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            this.ixsanixGroupBox1.IsPaintBorder = true;
            resources.ApplyResources(this.ixsanixGroupBox1, "ixsanixGroupBox1");
            this.ixsanixGroupBox1.Name = "ixsanixGroupBox1";
            this.ixsanixGroupBox1.TabStop = false;
            // 
            // buttonClear
            // 
            this.buttonClear.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonClear.FocusImage = null;
            this.buttonClear.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonClear.IsPaintImage = false;
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.NormalImage = null;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonSelectAll.FocusImage = null;
            this.buttonSelectAll.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonSelectAll.IsPaintImage = false;
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.NormalImage = null;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // ixsanixGroupBox2
            // 
            this.ixsanixGroupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.ixsanixGroupBox2.Controls.Add(this.label1);
            this.ixsanixGroupBox2.Controls.Add(this.textboxGroupName);
            this.ixsanixGroupBox2.FontColor = System.Drawing.SystemColors.ControlText;
            this.ixsanixGroupBox2.IsPaintBorder = true;
            resources.ApplyResources(this.ixsanixGroupBox2, "ixsanixGroupBox2");
            this.ixsanixGroupBox2.Name = "ixsanixGroupBox2";
            this.ixsanixGroupBox2.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.FocusImage = null;
            this.buttonCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.IsPaintImage = false;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalImage = null;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonOK.FocusImage = null;
            this.buttonOK.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonOK.IsPaintImage = false;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NormalImage = null;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormNewGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ixsanixGroupBox2);
            this.Controls.Add(this.ixsanixGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormNewGroup";
            this.Load += new System.EventHandler(this.FormNewGroup_Load);
            this.ixsanixGroupBox1.ResumeLayout(false);
            this.ixsanixGroupBox2.ResumeLayout(false);
            this.ixsanixGroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView trvUserList;
        private IXSANIX.Core.Controls.TextBoxRegex textboxGroupName;
        private System.Windows.Forms.Label label1;
        private IXSANIX.Core.Controls.IXSANIXGroupBox ixsanixGroupBox1;
        private IXSANIX.Core.Controls.IXSANIXButton buttonClear;
        private IXSANIX.Core.Controls.IXSANIXButton buttonSelectAll;
        private IXSANIX.Core.Controls.IXSANIXGroupBox ixsanixGroupBox2;
        private IXSANIX.Core.Controls.IXSANIXButton buttonCancel;
        private IXSANIX.Core.Controls.IXSANIXButton buttonOK;
    }
}
