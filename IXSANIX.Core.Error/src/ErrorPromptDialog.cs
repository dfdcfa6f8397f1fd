using System;
using System.Drawing;
using System.Windows.Forms;
using MultiLanguageLibrary;

namespace IXSANIX.Core.Error
{
    /// <summary>
    /// The program's message dialog: an icon, the message, the detail below it (hidden when
    /// empty) and an OK button; NONE shows no icon. The caption follows the dialog type unless
    /// Caption is set.
    /// </summary>
    public class ErrorPromptDialog : Form
    {
        /// <summary>
        /// Several members share one look. OK, DT_INFOMATION and any unlisted value fall to the
        /// information icon and caption.
        /// </summary>
        public enum DIALOG_TYPE { OK, ERROR, Error, ERROR_DIALOG, WARNING, WARNING_DIALOG, Warn, NONE, DT_INFOMATION }

        private readonly PictureBox picIcon = new PictureBox();
        private readonly Label lblMessage = new Label();
        private readonly TextBox txtDetail = new TextBox();
        private readonly Button btnOK = new Button();

        public ErrorPromptDialog()
        {
            picIcon.Location = new Point(12, 12);
            picIcon.Size = new Size(32, 32);
            lblMessage.Location = new Point(56, 12);
            lblMessage.Size = new Size(370, 48);
            txtDetail.Location = new Point(12, 68);
            txtDetail.Size = new Size(414, 110);
            txtDetail.Multiline = true;
            txtDetail.ReadOnly = true;
            txtDetail.ScrollBars = ScrollBars.Vertical;
            btnOK.Location = new Point(351, 188);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = MultiLanguageSet.GetString("OK", "确定");
            btnOK.DialogResult = DialogResult.OK;
            ClientSize = new Size(438, 224);
            Controls.AddRange(new Control[] { picIcon, lblMessage, txtDetail, btnOK });
            AcceptButton = btnOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // This is the default placement. The top-left error path switches it to Manual.
            StartPosition = FormStartPosition.CenterParent;
        }

        public string ErrorMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public string ErrorDetail
        {
            get { return txtDetail.Text; }
            set { txtDetail.Text = value; }
        }

        /// <summary>A caption that replaces the one of the dialog type.</summary>
        public string Caption { get; set; }

        /// <summary>
        /// Layout is recomputed on every call, so the same instance can be shown again with other
        /// text.
        /// </summary>
        public DialogResult ShowDialog(DIALOG_TYPE type)
        {
            Icon icon;
            string caption;
            switch (type)
            {
                case DIALOG_TYPE.ERROR:
                case DIALOG_TYPE.Error:
                case DIALOG_TYPE.ERROR_DIALOG:
                    icon = SystemIcons.Error;
                    caption = MultiLanguageSet.GetString("Error", "错误");
                    break;
                case DIALOG_TYPE.WARNING:
                case DIALOG_TYPE.WARNING_DIALOG:
                case DIALOG_TYPE.Warn:
                    icon = SystemIcons.Warning;
                    caption = MultiLanguageSet.GetString("Warning", "警告");
                    break;
                case DIALOG_TYPE.NONE:
                    icon = null;
                    caption = MultiLanguageSet.GetString("Hint", "提示");
                    break;
                default:
                    icon = SystemIcons.Information;
                    caption = MultiLanguageSet.GetString("Hint", "提示");
                    break;
            }
            // NONE clears any image left from an earlier call.
            picIcon.Image = icon == null ? null : icon.ToBitmap();
            Text = Caption ?? caption;
            // Null and empty detail both hide the box.
            bool hasDetail = !string.IsNullOrEmpty(ErrorDetail);
            txtDetail.Visible = hasDetail;
            // The button sits 10 px below the lowest visible control, with 11 px of margin under
            // it. With detail: 68+110=178, button at 188, height 188+25+11=224. Without detail:
            // 12+48=60, button at 70, height 106.
            int bottom = hasDetail ? txtDetail.Bottom : lblMessage.Bottom;
            btnOK.Top = bottom + 10;
            ClientSize = new Size(ClientSize.Width, btnOK.Bottom + 11);
            return ShowDialog();
        }
    }
}
