namespace IXSANIX.Core.UI
{
    using IXSANIX.Core.Controls;
    using System.Windows.Forms;
	
    partial class FormModifyItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModifyItem));
            this.button_ok = new IXSANIX.Core.Controls.IXSANIXButton();
            this.textBox = new IXSANIX.Core.Controls.TextBoxRegex();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.AutoEllipsis = true;
            this.button_ok.BackgroundColor = System.Drawing.Color.Empty;
            this.button_ok.FocusImage = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.ForegroundColor = System.Drawing.Color.Empty;
            this.button_ok.IsPaintImage = false;
            this.button_ok.Name = "button_ok";
            this.button_ok.NormalImage = null;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // textBox
            // 
            this.textBox.AllowEmpty = true;
            this.textBox.BackColor = System.Drawing.Color.LightGreen;
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.InputLength = 0;
            this.textBox.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox.Name = "textBox";
            this.textBox.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.textBox.PatternString = "";
            this.textBox.UseColors = true;
            this.textBox.UseInvalidTextException = true;
            this.textBox.UseTooltip = true;
            this.textBox.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.textBox.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
                        
            // 
            // FormModifyItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.button_ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyItem";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormModifyItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region variable
        private IXSANIXButton button_ok;
        private TextBoxRegex textBox;
        #endregion

        
    }
}
