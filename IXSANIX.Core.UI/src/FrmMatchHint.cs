/*
 * A confirmation dialog asking whether two selected records should be matched even though their
 * values differ. OK returns Yes and cancel returns No. Because ControlBox is false, these two
 * buttons are the usual way to answer. The checkbox writes Common.IsMatchHint whenever it changes,
 * so the caller can skip the prompt next time. richTextBox1 and chkhint are public, but Load
 * overwrites the message text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;



using IXSANIX.Core.Data;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.UI
{
    public class FrmMatchHint : Form
    {
        private System.ComponentModel.IContainer components;
        private IXSANIXButton btnOk;
        private IXSANIXButton btncancel;
        public RichTextBox richTextBox1;
        public CheckBox chkhint;

        public FrmMatchHint()
        {
            InitializeComponent();
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends a modal dialog, so no explicit Close is needed.
            DialogResult = DialogResult.No;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void FrmMatchHint_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        private void chkhint_CheckedChanged(object sender, EventArgs e)
        {
            // Written on every toggle, so the choice stays in Common.IsMatchHint even if the user
            // then presses cancel.
            Common.IsMatchHint = chkhint.Checked;
        }

        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("MatchHint", "匹配提示框");
            btncancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            btnOk.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            chkhint.Text = MultiLanguageSet.GetString("NextTimeNoHint", "下次不提示");
            // Runs on Load, so any text a caller put into richTextBox1 before showing the form is
            // replaced here.
            richTextBox1.Text = MultiLanguageSet.GetString("MatchHintInfo", "当前选择的两条记录，根据设置的匹配类型，其值不相同，是否需要进行匹配？");
        }

        private void FrmMatchHint_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMatchHint));
            this.btnOk = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btncancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.chkhint = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOk.FocusImage = null;
            this.btnOk.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOk.IsPaintImage = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btncancel
            // 
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btncancel.FocusImage = null;
            this.btncancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btncancel.IsPaintImage = false;
            this.btncancel.Name = "btncancel";
            this.btncancel.NormalImage = null;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // chkhint
            // 
            resources.ApplyResources(this.chkhint, "chkhint");
            this.chkhint.Name = "chkhint";
            this.chkhint.UseVisualStyleBackColor = true;
            this.chkhint.CheckedChanged += new System.EventHandler(this.chkhint_CheckedChanged);
            // 
            // FrmMatchHint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.ControlBox = false;
            this.Controls.Add(this.chkhint);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmMatchHint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMatchHint_FormClosed);
            this.Load += new System.EventHandler(this.FrmMatchHint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
