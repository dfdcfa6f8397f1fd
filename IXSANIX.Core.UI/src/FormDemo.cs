/*
 * Shows a Yes/No prompt asking whether to enter demo mode when no acquisition box is detected. The
 * constructor brings the window to the front and applies the skin font, and Load sets the
 * localized texts. OK sets DialogResult.Yes and Cancel sets DialogResult.No.
 */
using System;
using System.Windows.Forms;
using MultiLanguageLibrary;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 显示Demo框
    /// </summary>
    public partial class FormDemo : Form
    {
        public FormDemo()
        {
            InitializeComponent();
            this.Focus();
            // Reading Handle creates the window handle if needed, so this call can run in the
            // constructor before the form is shown.
            LoginDialog.SetForegroundWindow(this.Handle);
            // Without a skin instance the form keeps the font set by the designer.
            if (ControlsSkin.GetInstance!=null)
            {
                Font=ControlsSkin.GetInstance.CommonSkin.FontEx;
            }
        }

        /// <summary>
        /// 确定按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it, and ShowDialog
            // returns Yes.
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modal form the same way, with ShowDialog returning No.
            this.DialogResult = DialogResult.No;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        #region 多语言

        /// <summary>
        /// 多语言加载
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("LoginDialogHint", "登录提示框");
            this.lblmessage.Text = MultiLanguageSet.GetString("DemoMessage", "没有检测到采集盒，是否进入demo演示？");
            this.btnOk.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }

        #endregion

        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormDemo_Load(object sender, EventArgs e)
        {
            // Texts are set here rather than in the constructor, so they are applied just before
            // the form first appears.
            ReloadControlStringForLanguage();
        }
    }
}
