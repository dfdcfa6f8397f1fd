/*
 * Builds the dialog in code, shows it modally through ShowIXSANIXDialog and returns the answer
 * recorded by whichever button closed it.
 */
using System.Drawing;
using System.Windows.Forms;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// A question with the answers Yes, Yes to all, No and Cancel.
    /// </summary>
    public class FormDialog : Form
    {
        /// <summary>
        /// Starts as Cancel, so closing the window with its title bar button leaves Cancel as the
        /// answer.
        /// </summary>
        private IXSANIXDialogResult result = IXSANIXDialogResult.Cancel;

        private FormDialog(string message, string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 130);
            Label label = new Label { Text = message, Location = new Point(12, 12), Size = new Size(396, 60) };
            Controls.Add(label);
            AddButton(MultiLanguageSet.GetString("Yes", "是"), IXSANIXDialogResult.Yes, 0);
            AddButton(MultiLanguageSet.GetString("YesToAll", "全部是"), IXSANIXDialogResult.All, 1);
            AddButton(MultiLanguageSet.GetString("No", "否"), IXSANIXDialogResult.No, 2);
            AddButton(MultiLanguageSet.GetString("Cancel", "取消"), IXSANIXDialogResult.Cancel, 3);
        }

        private void AddButton(string text, IXSANIXDialogResult value, int index)
        {
            // Buttons are 90 wide and 98 apart, starting at x 20: the fourth (index 3) starts at
            // 314 and ends at 404, inside the 420-wide client area.
            Button button = new Button { Text = text, Size = new Size(90, 26), Location = new Point(20 + index * 98, 88) };
            button.Click += (s, e) => { result = value; Close(); };
            Controls.Add(button);
            if (value == IXSANIXDialogResult.Cancel)
            {
                // Escape then clicks this button, which also records Cancel.
                CancelButton = button;
            }
        }

        public static IXSANIXDialogResult ShowIXSANIXDialog(string message, string caption)
        {
            using (FormDialog dialog = new FormDialog(message, caption))
            {
                dialog.ShowDialog();
                // The result is read before the using block disposes the form.
                return dialog.result;
            }
        }
    }
}
