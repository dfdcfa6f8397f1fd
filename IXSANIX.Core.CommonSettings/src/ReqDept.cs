using System;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using MultiLanguageLibrary;

namespace IXSANIX.Core.CommonSettings
{
    /// <summary>
    /// Asks for the name of a new request department; ReqDeptSetting inserts it when the dialog
    /// ends with OK.
    /// </summary>
    public class ReqDept : Form
    {
        private readonly TextBox textBoxDeptName = new TextBox();
        private readonly IXSANIXButton OKButton = new IXSANIXButton();

        public ReqDept()
        {
            Label labelDeptName = new Label { Text = MultiLanguageSet.GetString("DeptName", "科室名称") + ":", Left = 12, Top = 19, AutoSize = true };
            textBoxDeptName.SetBounds(100, 16, 180, 21);
            OKButton.Text = MultiLanguageSet.GetString("Btn_Ok", "确定") + "(&O)";
            OKButton.SetBounds(124, 52, 75, 25);
            OKButton.Click += OKButton_Click;
            IXSANIXButton cancelButton = new IXSANIXButton { Text = MultiLanguageSet.GetString("Btn_Cancel", "取消") + "(&C)", DialogResult = DialogResult.Cancel };
            cancelButton.SetBounds(205, 52, 75, 25);
            Controls.AddRange(new Control[] { labelDeptName, textBoxDeptName, OKButton, cancelButton });
            Text = MultiLanguageSet.GetString("AddDept", "新增科室");
            ClientSize = new System.Drawing.Size(300, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = OKButton;
            CancelButton = cancelButton;
            CommmonSkin.ChangeSkin(this);
        }

        /// <summary>The name typed, trimmed.</summary>
        public string DeptName
        {
            get { return textBoxDeptName.Text.Trim(); }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // An empty name is not a department: the dialog stays open.
            if (DeptName.Length > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
