namespace IXSANIX.Core.UI
{
    partial class FormConsultation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConsultation));
            this.chkDoctor = new System.Windows.Forms.CheckBox();
            this.btnOk = new IXSANIX.Core.Controls.IXSANIXButton();
            this.gbDoctor = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tvDoctor = new System.Windows.Forms.TreeView();
            this.chkThree = new System.Windows.Forms.CheckBox();
            this.ChkTwo = new System.Windows.Forms.CheckBox();
            this.ChkOne = new System.Windows.Forms.CheckBox();
            this.GbReason = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.gbDoctor.SuspendLayout();
            this.GbReason.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDoctor
            // 
            resources.ApplyResources(this.chkDoctor, "chkDoctor");
            this.chkDoctor.Name = "chkDoctor";
            this.chkDoctor.UseVisualStyleBackColor = true;
            this.chkDoctor.CheckedChanged += new System.EventHandler(this.chkDoctor_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOk.FocusImage = null;
            this.btnOk.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.IsPaintImage = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbDoctor
            // 
            this.gbDoctor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.gbDoctor.Controls.Add(this.tvDoctor);
            this.gbDoctor.Controls.Add(this.chkThree);
            this.gbDoctor.Controls.Add(this.ChkTwo);
            this.gbDoctor.Controls.Add(this.ChkOne);
            resources.ApplyResources(this.gbDoctor, "gbDoctor");
            this.gbDoctor.FontColor = System.Drawing.SystemColors.ControlText;
            this.gbDoctor.IsPaintBorder = true;
            this.gbDoctor.Name = "gbDoctor";
            this.gbDoctor.TabStop = false;
            // 
            // tvDoctor
            // 
            this.tvDoctor.CheckBoxes = true;
            resources.ApplyResources(this.tvDoctor, "tvDoctor");
            this.tvDoctor.Name = "tvDoctor";
            // 
            // chkThree
            // 
            resources.ApplyResources(this.chkThree, "chkThree");
            this.chkThree.Name = "chkThree";
            this.chkThree.UseVisualStyleBackColor = true;
            this.chkThree.CheckedChanged += new System.EventHandler(this.chkThree_CheckedChanged);
            // 
            // ChkTwo
            // 
            resources.ApplyResources(this.ChkTwo, "ChkTwo");
            this.ChkTwo.Name = "ChkTwo";
            this.ChkTwo.UseVisualStyleBackColor = true;
            this.ChkTwo.CheckedChanged += new System.EventHandler(this.ChkTwo_CheckedChanged);
            // 
            // ChkOne
            // 
            resources.ApplyResources(this.ChkOne, "ChkOne");
            this.ChkOne.Name = "ChkOne";
            this.ChkOne.UseVisualStyleBackColor = true;
            this.ChkOne.CheckedChanged += new System.EventHandler(this.ChkOne_CheckedChanged);
            // 
            // GbReason
            // 
            this.GbReason.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.GbReason.Controls.Add(this.txtReason);
            this.GbReason.FontColor = System.Drawing.SystemColors.ControlText;
            this.GbReason.IsPaintBorder = true;
            resources.ApplyResources(this.GbReason, "GbReason");
            this.GbReason.Name = "GbReason";
            this.GbReason.TabStop = false;
            // 
            // txtReason
            // 
            resources.ApplyResources(this.txtReason, "txtReason");
            this.txtReason.Name = "txtReason";
            // 
            // FormConsultation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkDoctor);
            this.Controls.Add(this.gbDoctor);
            this.Controls.Add(this.GbReason);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConsultation";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormConsultation_Load);
            this.gbDoctor.ResumeLayout(false);
            this.GbReason.ResumeLayout(false);
            this.GbReason.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXGroupBox GbReason;
        private System.Windows.Forms.TextBox txtReason;
        private IXSANIX.Core.Controls.IXSANIXGroupBox gbDoctor;
        private System.Windows.Forms.CheckBox chkThree;
        private System.Windows.Forms.CheckBox ChkTwo;
        private System.Windows.Forms.CheckBox ChkOne;
        private System.Windows.Forms.CheckBox chkDoctor;
        private IXSANIX.Core.Controls.IXSANIXButton btnOk;
        private System.Windows.Forms.TreeView tvDoctor;
        private System.Data.DataTable DtdoctorOne;
        private System.Data.DataTable DtdoctorTwo;
        private System.Data.DataTable DtdoctorThree;
    }
}
