using System;
using System.Windows.Forms;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Asks to confirm voiding the selected records and for the reason. The answer goes to the
    /// caller through EventReason: (true, reason) on OK, (false, "") on Cancel.
    /// </summary>
    public partial class DeleteShowDialog : Form
    {
        public delegate void Reason(bool flag, string reason);
        public event Reason EventReason;

        public DeleteShowDialog(string text)
        {
            InitializeComponent();
            this.Text = MultiLanguageSet.GetString("Hint", "提示");
            this.lbText.Text = text;
            this.lbReason.Text = MultiLanguageSet.GetString("DeleteReason", "作废原因") + ":";
            this.btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (EventReason != null)
            {
                EventReason(true, tbReason.Text.Trim());
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (EventReason != null)
            {
                EventReason(false, "");
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
