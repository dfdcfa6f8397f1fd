/*
 * A fixed modal dialog with one text box: OK, which is also the AcceptButton so Enter works,
 * returns DialogResult.OK, Cancel or Escape returns Cancel, and callers then read tbxCardNo.Text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Braletia.ECG.Extract
{
    /// <summary>
    /// The card-swipe dialog: the magnetic card reader types the card number into tbxCardNo
    /// and its Enter closes the dialog.
    /// </summary>
    public class SwingCardForm : Form
    {
        public TextBox tbxCardNo;
        private Label lblCardNo;
        private Button btnOK;
        private Button btnCancel;

        public SwingCardForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblCardNo = new Label();
            this.tbxCardNo = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblCardNo.Location = new Point(12, 15);
            this.lblCardNo.Size = new Size(60, 20);
            this.lblCardNo.Text = "卡号：";
            this.tbxCardNo.Location = new Point(78, 12);
            this.tbxCardNo.Size = new Size(200, 21);
            this.btnOK.Location = new Point(122, 45);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(203, 45);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(290, 80);
            this.Controls.AddRange(new Control[] { this.lblCardNo, this.tbxCardNo, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请刷卡";
        }
    }
}
