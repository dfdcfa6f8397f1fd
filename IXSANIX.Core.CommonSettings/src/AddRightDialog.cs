using System;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using MultiLanguageLibrary;

namespace IXSANIX.Core.CommonSettings
{
    /// <summary>
    /// Gives one user a right on top of the user's roles, allowed or denied; UserSetting opens it
    /// with UserID set and refreshes its grids when it ends with OK.
    /// </summary>
    public class AddRightDialog : Form
    {
        private readonly ComboBox comboBoxRight = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBoxAllow = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly AcUcServerConfig acUcServerConfig = AcUcServerConfig.GetInstance();
        private string userId = string.Empty;

        public AddRightDialog()
        {
            Label labelRight = new Label { Text = MultiLanguageSet.GetString("RightDetail", "权限点") + ":", Left = 12, Top = 19, AutoSize = true };
            Label labelAllow = new Label { Text = MultiLanguageSet.GetString("Right_Status", "权限状态") + ":", Left = 12, Top = 49, AutoSize = true };
            comboBoxRight.SetBounds(100, 16, 200, 21);
            comboBoxAllow.SetBounds(100, 46, 200, 21);
            IXSANIXButton okButton = new IXSANIXButton { Text = MultiLanguageSet.GetString("Btn_Ok", "确定") + "(&O)" };
            okButton.SetBounds(144, 82, 75, 25);
            okButton.Click += OKButton_Click;
            IXSANIXButton cancelButton = new IXSANIXButton { Text = MultiLanguageSet.GetString("Btn_Cancel", "取消") + "(&C)", DialogResult = DialogResult.Cancel };
            cancelButton.SetBounds(225, 82, 75, 25);
            Controls.AddRange(new Control[] { labelRight, comboBoxRight, labelAllow, comboBoxAllow, okButton, cancelButton });
            Text = MultiLanguageSet.GetString("lblright", "权限");
            ClientSize = new System.Drawing.Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Enter runs the same OK handler; Escape closes with Cancel and writes nothing.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Load += AddRightDialog_Load;
            CommmonSkin.ChangeSkin(this);
        }

        /// <summary>
        /// Write-only and starts as an empty string, so set it before showing the dialog or the
        /// rows are written under an empty user ID.
        /// </summary>
        public string UserID
        {
            set { userId = value; }
        }

        private void AddRightDialog_Load(object sender, EventArgs e)
        {
            // The returned table must have right_name and right_id columns for the display and
            // value members below to bind.
            comboBoxRight.DataSource = acUcServerConfig.GetRightDetial();
            comboBoxRight.DisplayMember = "right_name";
            comboBoxRight.ValueMember = "right_id";
            // The same IS_ALLOW codes as UserSetting's status column: 1 allowed, 0 denied.
            DsCustomList.DataTableIsAllowDataTable allow = new DsCustomList.DataTableIsAllowDataTable();
            allow.AddDataTableIsAllowRow(Resource.Valid, 1);
            allow.AddDataTableIsAllowRow(Resource.Invalid, 0);
            comboBoxAllow.DataSource = allow;
            comboBoxAllow.DisplayMember = allow.ALLOW_NAMEColumn.ColumnName;
            comboBoxAllow.ValueMember = allow.ALLOW_CODEColumn.ColumnName;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // An empty right list leaves SelectedValue null; the click then does nothing and the
            // dialog stays open, because DialogResult is left unset.
            if (comboBoxRight.SelectedValue == null)
            {
                return;
            }
            int rightId = Convert.ToInt32(comboBoxRight.SelectedValue);
            // A right the user already has is replaced by the new choice.
            acUcServerConfig.DeleteAddedRightOfUserTable(userId, rightId);
            acUcServerConfig.InsertAddedRightOfUserTable(userId, rightId, Convert.ToInt32(comboBoxAllow.SelectedValue));
            // Setting DialogResult closes the modal dialog, and this line is reached only after
            // both writes return, so OK tells UserSetting to refresh.
            DialogResult = DialogResult.OK;
        }
    }
}
