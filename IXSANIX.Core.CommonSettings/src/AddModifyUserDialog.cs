/*
 * A Windows Forms dialog that adds a staff account or edits an existing one: ID, name, password,
 * department, status, role classes and an optional signature picture. The caller builds it with
 * the Flag argument, then sets DialogType and, for edits, UserID. The Load handler binds the role
 * and department tables, fills the boxes from the stored account when editing, and copies any
 * stored signature into a bmp file under the startup folder. Role changes turn the signature
 * buttons on or off, and browsing writes a resized bmp to that same file. OK validates the boxes,
 * reads the bmp named by imagePath, then inserts or updates the account and its roles through the
 * shared AcUcServerConfig instance.
 */
namespace IXSANIX.Core.CommonSettings
{
    using IXSANIX.Core.AccessData;
    using IXSANIX.Core.Controls;
    using IXSANIX.Core.Data;
    using IXSANIX.Core.Error;
    using IXSANIX.Core.ElectronicSignature;
    using IXSANIX.Core.Skin;
    using MultiLanguageLibrary;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// Add/edit dialog for one staff account. Set DialogType, and UserID when editing, before
    /// showing it, because both are read only in the Load handler.
    /// </summary>
    public class AddModifyUserDialog : Form
    {
        private IContainer components;
        /// <summary>
        /// Role names that allow a signature picture, filled once on load from
        /// GetRoleNameForDiagoseRight.
        /// </summary>
        private List<string> diag_RoleName = new List<string>();
        /// <summary>
        /// Left unset, this holds the enum default, add, because add is the member with value 0.
        /// </summary>
        private DialogClass dialogType;
        /// <summary>
        /// Constructor argument kept for Load and OK. When false, only role classes 8 and 9 are
        /// listed and class 10 is added to every new account.
        /// </summary>
        private bool Flag;
        /// <summary>
        /// Null means no signature bytes are sent on save. Otherwise it is the bmp file whose bytes
        /// OK reads and stores.
        /// </summary>
        private string imagePath;
        /// <summary>
        /// Read only in modify mode. It is looked up to fill the boxes and compared with the
        /// logged-in user.
        /// </summary>
        private string userId = string.Empty;
        /// <summary>
        /// Every table lookup and every write of users, roles and departments in this dialog goes
        /// through this one instance.
        /// </summary>
        private AcUcServerConfig acUcServerConfig = AcUcServerConfig.GetInstance();
        private AcUserManagement acUserManagement = AcUserManagement.GetInstance();

        /// <summary>
        /// The argument picks between the role label and lblright. When false, lblright takes the
        /// role label's place so no gap is left.
        /// </summary>
        public AddModifyUserDialog(bool flag)
        {
            // This must run first, because the font change and the label moves below act on
            // controls it creates.
            this.InitializeComponent();
            // Arial gets 9 pt and any other skin family gets 8.25 pt.
            if (ControlsSkin.GetInstance != null)
            {
                // The name is trimmed but compared case-sensitively, so only an exact "Arial" gets
                // the larger size.
                if (ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily.Name.Trim() == "Arial")
                {
                    base.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 9f);
                }
                else
                {
                    base.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25f);
                }
            }
            // Kept so that Load, InitByUserID and OK all apply the same class 8/9 filter as the
            // list.
            this.Flag = flag;
            if (flag)
            {
                this.lblright.Visible = false;
            }
            else
            {
                this.labelRole.Visible = false;
                // The role label's position is copied once here. Later moves of labelRole do not
                // move lblright.
                this.lblright.Location = this.labelRole.Location;
            }
        }

        private void AddModifyUserDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before any SelectedIndex is set on the status box, because it clears
                // that box and adds two items again.
                this.ReloadControlStringForLanguage();
                // The phone label and box are hidden. Their text is still loaded below and written
                // back after OK.
                this.label1.Visible = false;
                this.textBoxPhoneNumber.Visible = false;
                this.label_View.AutoSize = true;
                // A fresh table is fetched on each load. When Flag is false it is cut down in
                // place before binding.
                DataTable roleClassTable = this.acUcServerConfig.GetRoleClassTable();
                if (!this.Flag)
                {
                    // Select returns a separate array, so rows can be removed while looping over
                    // it. Removing while enumerating Rows itself would throw.
                    DataRow[] rowsToRemove = roleClassTable.Select("class_id not in('8','9')");
                    for (int i = 0; i < rowsToRemove.Length; i++)
                    {
                        roleClassTable.Rows.Remove(rowsToRemove[i]);
                    }
                }
                // Bound after the filter, so the list only ever offers the kept role classes.
                this.checkedListBoxRole.DataSource = roleClassTable;
                // CLASS_NAME is the value the rest of the dialog works with. InitByUserID finds
                // items by this name, and OK looks the class ID up again from it.
                this.checkedListBoxRole.DisplayMember = "CLASS_NAME";
                this.checkedListBoxRole.ValueMember = "CLASS_ID";
                DataTable deptTable = this.acUcServerConfig.GetDeptTable();
                // SelectedValue therefore gives DEPT_CODE, which OK casts to string for the insert
                // and update calls. InitByUserID selects a department by its DEPT_NAME text
                // instead.
                this.comboBoxDept.DataSource = deptTable;
                this.comboBoxDept.DisplayMember = "DEPT_NAME";
                this.comboBoxDept.ValueMember = "DEPT_CODE";
                DataTable tableForDiagoseRight = this.acUcServerConfig.GetRoleNameForDiagoseRight();
                // With no rows, diag_RoleName stays empty, so no role choice ever enables the
                // signature buttons.
                if (tableForDiagoseRight.Rows.Count > 0)
                {
                    for (int i = 0; i < tableForDiagoseRight.Rows.Count; i++)
                    {
                        this.diag_RoleName.Add(tableForDiagoseRight.Rows[i]["class_name"].ToString());
                    }
                }
                // When the dialog is modifying an account, the ID box is locked because OK's
                // update and role calls use its text as the key.
                if (this.dialogType == DialogClass.modify)
                {
                    this.Text = Resource.ModifyUserTitle;
                    this.labelInitPassword.Visible = false;
                    // The password box starts disabled and is enabled only by ticking this
                    // checkbox. OK then sends a new password with UpdateUserAll.
                    this.checkBoxInitPassword.Visible = true;
                    this.textBoxUserID.Enabled = false;
                    this.textBoxInitPassword.Enabled = false;
                    // Throws when the ID has no row or a non-numeric status. The catch below then
                    // cancels and closes the dialog.
                    this.InitByUserID(this.userId);
                    // An administrator editing their own account cannot change their own status or
                    // roles.
                    if (this.userId == IXSANIXDataCenter.Default.User)
                    {
                        this.comboBoxStatus.Enabled = false;
                        this.checkedListBoxRole.Enabled = false;
                    }
                    // Runs after InitByUserID because it reads the ID from the text box filled
                    // there.
                    this.InitElectronicSignature();
                    // Same rule as checkedListBoxRole_SelectedValueChanged. The signature buttons
                    // are enabled only if at least one checked role is in diag_RoleName, and an
                    // empty selection disables them.
                    bool flag = true;
                    if (this.checkedListBoxRole.GetSelectedItmes().Length > 0)
                    {
                        // Example: checked roles A and B, with only B in diag_RoleName. A sets
                        // flag to false, then B sets it back to true and stops the loop.
                        foreach (string roleName in this.checkedListBoxRole.GetSelectedItmes())
                        {
                            if (this.diag_RoleName.Contains(roleName))
                            {
                                flag = true;
                                break;
                            }
                            flag = false;
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                    if (flag)
                    {
                        this.button_Viewer.Enabled = true;
                        this.button_Clear.Enabled = true;
                    }
                    else
                    {
                        this.button_Viewer.Enabled = false;
                        this.button_Clear.Enabled = false;
                    }
                }
                else if (this.dialogType == DialogClass.add)
                {
                    this.Text = Resource.AddUserTitle;
                    // The label takes the hidden checkbox's row, lined up with the ID label's left
                    // edge.
                    this.labelInitPassword.Location = new Point(this.labelUserID.Left, this.checkBoxInitPassword.Top);
                    this.labelInitPassword.Visible = true;
                    this.checkBoxInitPassword.Visible = false;
                    // A new account starts in the first status, which OK stores as "0".
                    this.comboBoxStatus.SelectedIndex = 0;
                    // Browsing stays off until a role from diag_RoleName is checked, because the
                    // role-change handler runs the same test.
                    this.button_Viewer.Enabled = false;
                    this.button_Clear.Enabled = true;
                }
                // Replaces the tooltips set in ReloadControlStringForLanguage for these two boxes.
                // The name and phone boxes keep theirs.
                this.textBoxUserID.TooltipMessage = Resource.UserIDPattenInvalid;
                this.textBoxInitPassword.TooltipMessage = Resource.InitPasswordRange;
            }
            catch (Exception exception)
            {
                // The error is reported with the CanNotInit text, and the dialog is then
                // cancelled.
                ErrorProcessing.ProcessError(Resource.CanNotInit, exception);
                this.DialogResult = DialogResult.Cancel;
                base.Close();
            }
            // Runs even after the catch above closed the dialog. Any failure is ignored.
            try
            {
                // The phone box is filled from an Info instance even though the box is hidden.
                Info info = new Info();
                this.textBoxPhoneNumber.Text = info.PhoneNumber;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decodes the bytes into an image, saves it as tempElectronicSignature.bmp in the
        /// ElectronicSignature folder, then reads that file back and returns its bytes. The folder
        /// is not created here. Browsing and InitElectronicSignature create it.
        /// </summary>
        public byte[] ConvertToBMP(byte[] imageDataJPG)
        {
            // The true argument makes the decoder use any colour management data embedded in the
            // image.
            Image image = Image.FromStream(new MemoryStream(imageDataJPG), true);
            string path = Application.StartupPath + @"\ElectronicSignature";
            image.Save(path + @"\tempElectronicSignature.bmp", ImageFormat.Bmp);
            FileStream stream = new FileStream(path + @"\tempElectronicSignature.bmp", FileMode.Open, FileAccess.Read);
            // The buffer is sized from the file length, and a single Read fills it.
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, (int) stream.Length);
            return buffer;
        }

        /// <summary>
        /// Clearing imagePath is what stops OK from sending signature bytes.
        /// </summary>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                // Also reached from the role-change handler with null arguments, and neither
                // argument is used.
                this.pictureBox_Viewer.Image = null;
                this.imagePath = null;
                AcUserManagement instance = AcUserManagement.GetInstance();
            }
            catch (Exception exception)
            {
                ErrorProcessing.WriteErrorLog(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// The chosen file is always rewritten as ElectronicSignature.bmp under the startup folder,
        /// and imagePath points to that copy, not to the original.
        /// </summary>
        private void button_Viewer_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                // Only jpg and bmp files are offered. Either kind is saved as bmp below.
                dialog.Filter = "(*.jpg; *.bmp)|*.jpg;*.bmp";
                dialog.Title = Resource.FindElectronicSignature;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    string path = Application.StartupPath + @"\ElectronicSignature";
                    if (!File.Exists(path))
                    {
                        // CreateDirectory leaves an existing folder as it is.
                        Directory.CreateDirectory(path);
                    }
                    // Removes the earlier copy first. File.Delete does nothing if the file is
                    // absent.
                    File.Delete(path + @"\ElectronicSignature.bmp");
                    // This Bitmap is opened only to read the width and height of the chosen file.
                    Bitmap bmp = new Bitmap(fileName);
                    // 0x31 is 49, so the limit is 150 x 49 pixels. Mode "HW" matches no case in
                    // MakeThumbnail, so the image is stretched to exactly that size. For example,
                    // 300 x 60 becomes 150 x 49 and the aspect ratio is not kept.
                    if ((bmp.Width > 150) || (bmp.Height > 0x31))
                    {
                        // The Bitmap holds the file open. It is disposed before MakeThumbnail
                        // opens the same file again.
                        bmp.Dispose();
                        bmp = null;
                        Image thumbnail = this.MakeThumbnail(fileName, 150, 0x31, "HW");
                        thumbnail.Save(path + @"\ElectronicSignature.bmp", ImageFormat.Bmp);
                        // The preview shows the in-memory thumbnail, not the file just written.
                        this.pictureBox_Viewer.Image = thumbnail;
                    }
                    else
                    {
                        // Smaller images are redrawn at their own size so that the saved copy is
                        // always a bmp.
                        Image image2 = this.MakeThumbnail(fileName, bmp.Width, bmp.Height, "HW");
                        bmp.Dispose();
                        bmp = null;
                        image2.Save(path + @"\ElectronicSignature.bmp", ImageFormat.Bmp);
                        this.pictureBox_Viewer.Image = image2;
                    }
                    // Set only after a successful save. Cancelling the file dialog leaves
                    // imagePath and the preview unchanged.
                    this.imagePath = path + @"\ElectronicSignature.bmp";
                }
            }
            catch (Exception exception)
            {
                // Any failure while loading, resizing or saving is shown to the user with its
                // message and stack trace.
                ErrorProcessing.ShowErrorDialog(exception.Message, exception.StackTrace);
            }
        }

        /// <summary>
        /// Disabling the buttons also clears any picture. An account left with no role from
        /// diag_RoleName then gets an empty signature on save.
        /// </summary>
        private void checkedListBoxRole_SelectedValueChanged(object sender, EventArgs e)
        {
            bool flag = true;
            if (this.checkedListBoxRole.GetSelectedItmes().Length > 0)
            {
                foreach (string itemName in this.checkedListBoxRole.GetSelectedItmes())
                {
                    if (this.diag_RoleName.Contains(itemName))
                    {
                        flag = true;
                        break;
                    }
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
            if (flag)
            {
                this.button_Viewer.Enabled = true;
                this.button_Clear.Enabled = true;
            }
            else
            {
                this.button_Viewer.Enabled = false;
                this.button_Clear.Enabled = false;
                // Called directly so that the preview and imagePath are cleared in the same way as
                // a click on Clear.
                this.button_Clear_Click(null, null);
            }
        }

        private void CheckBoxInitPassword_CheckedChanged(object sender, EventArgs e)
        {
            // OK checks the password box only while it is enabled, so unticking the box also skips
            // that check.
            if (this.checkBoxInitPassword.Checked)
            {
                this.textBoxInitPassword.Enabled = true;
            }
            else
            {
                this.textBoxInitPassword.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if one exists, before the base form is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Assumes the lookup returns at least one row, because Rows[0] throws otherwise. A status
        /// of 0 shows as index 0, and any other value shows as index 1.
        /// </summary>
        private void InitByUserID(string userID)
        {
            DataTable userTableByUserID = this.acUcServerConfig.GetUserTableByUserID(userID);
            // The ID box is filled from the stored row. OK's modify branch later uses this box's
            // Text as the key.
            this.textBoxUserID.Text = userTableByUserID.Rows[0]["USER_ID"].ToString();
            this.textBoxName.Text = userTableByUserID.Rows[0]["USER_NAME"].ToString();
            // In this drop-down list, setting Text picks the department whose display name matches
            // the stored DEPT_NAME.
            this.comboBoxDept.Text = userTableByUserID.Rows[0]["DEPT_NAME"].ToString();
            // Example: a stored status of 2 is not 0, so the box shows index 1.
            int status = int.Parse(userTableByUserID.Rows[0]["USER_STATUS"].ToString());
            if (status != 0)
            {
                this.comboBoxStatus.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxStatus.SelectedIndex = 0;
            }
            DataTable roleByUser = this.acUcServerConfig.GetRoleByUser(userID);
            // Uses the same class 8/9 filter as the list, so roles outside it are never looked up.
            if (!this.Flag)
            {
                DataRow[] rowsToRemove = roleByUser.Select("class_id not in('8','9')");
                for (int i = 0; i < rowsToRemove.Length; i++)
                {
                    roleByUser.Rows.Remove(rowsToRemove[i]);
                }
            }
            // Holds list indexes for the user's roles, found by class name.
            ArrayList list = new ArrayList();
            foreach (DataRow row in roleByUser.Rows)
            {
                // FindStringExact matches the whole item text without regard to case and returns
                // the first matching index.
                list.Add(this.checkedListBoxRole.FindStringExact(row["CLASS_NAME"].ToString()));
            }
            this.checkedListBoxRole.CheckItemsIndex = list;
        }

        /// <summary>
        /// Writes the stored signature to the same bmp file and sets imagePath. An edit that leaves
        /// the picture alone therefore sends the same bytes back. Failures are only logged.
        /// </summary>
        private void InitElectronicSignature()
        {
            try
            {
                AcUserManagement instance = AcUserManagement.GetInstance();
                // The signature is looked up by the trimmed text of the ID box, which InitByUserID
                // has already filled.
                byte[] signature = instance.GetSIGNATUREByUserID(this.textBoxUserID.Text.Trim());
                // With no stored signature, imagePath stays null and a later save writes an empty
                // array. A stored empty array is not null, so it reaches FromStream, which throws
                // on empty data. The catch logs it and imagePath stays null.
                if (signature != null)
                {
                    MemoryStream stream = new MemoryStream(signature);
                    Image image = Image.FromStream(stream, true);
                    this.pictureBox_Viewer.Image = image;
                    string path = Application.StartupPath + @"\ElectronicSignature";
                    // The folder is created before Save, and CreateDirectory leaves an existing
                    // folder as it is.
                    Directory.CreateDirectory(path);
                    image.Save(path + @"\ElectronicSignature.bmp", ImageFormat.Bmp);
                    this.imagePath = path + @"\ElectronicSignature.bmp";
                }
            }
            catch (Exception exception)
            {
                ErrorProcessing.WriteErrorLog(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Designer layout. InputLength is 16 for the ID and 32 for the password, name and phone.
        /// The status items added here are replaced on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUserID = new Label();
            this.labelInitPassword = new Label();
            this.labelName = new Label();
            this.labelDept = new Label();
            this.labelRole = new Label();
            this.labelStatus = new Label();
            this.textBoxUserID = new TextBoxRegex();
            this.textBoxInitPassword = new TextBoxCrypto();
            this.textBoxName = new TextBoxRegex();
            this.comboBoxStatus = new ComboBox();
            this.OKButton = new IXSANIXButton();
            this.ButtonCancel = new IXSANIXButton();
            this.comboBoxDept = new ComboBox();
            this.checkBoxInitPassword = new CheckBox();
            this.checkedListBoxRole = new IXSANIXCheckListBox();
            this.groupBox_ElectronicSignature = new IXSANIXGroupBox();
            this.button_Clear = new IXSANIXButton();
            this.button_Viewer = new IXSANIXButton();
            this.pictureBox_Viewer = new PictureBox();
            this.label_View = new Label();
            this.label_Explain = new Label();
            this.lblright = new Label();
            this.label1 = new Label();
            this.textBoxPhoneNumber = new TextBoxRegex();
            this.groupBox_ElectronicSignature.SuspendLayout();
            ((ISupportInitialize) this.pictureBox_Viewer).BeginInit();
            base.SuspendLayout();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AddModifyUserDialog));
            this.labelUserID.AccessibleDescription = null;
            this.labelUserID.AccessibleName = null;
            manager.ApplyResources(this.labelUserID, "labelUserID");
            this.labelUserID.Font = null;
            this.labelUserID.Name = "labelUserID";
            this.labelInitPassword.AccessibleDescription = null;
            this.labelInitPassword.AccessibleName = null;
            manager.ApplyResources(this.labelInitPassword, "labelInitPassword");
            this.labelInitPassword.Font = null;
            this.labelInitPassword.Name = "labelInitPassword";
            this.labelName.AccessibleDescription = null;
            this.labelName.AccessibleName = null;
            manager.ApplyResources(this.labelName, "labelName");
            this.labelName.Font = null;
            this.labelName.Name = "labelName";
            this.labelDept.AccessibleDescription = null;
            this.labelDept.AccessibleName = null;
            manager.ApplyResources(this.labelDept, "labelDept");
            this.labelDept.Font = null;
            this.labelDept.Name = "labelDept";
            this.labelRole.AccessibleDescription = null;
            this.labelRole.AccessibleName = null;
            manager.ApplyResources(this.labelRole, "labelRole");
            this.labelRole.Font = null;
            this.labelRole.Name = "labelRole";
            this.labelStatus.AccessibleDescription = null;
            this.labelStatus.AccessibleName = null;
            manager.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Font = null;
            this.labelStatus.Name = "labelStatus";
            this.textBoxUserID.AccessibleDescription = null;
            this.textBoxUserID.AccessibleName = null;
            this.textBoxUserID.AllowEmpty = false;
            manager.ApplyResources(this.textBoxUserID, "textBoxUserID");
            this.textBoxUserID.BackColor = Color.LightPink;
            this.textBoxUserID.BackgroundImage = null;
            this.textBoxUserID.Font = null;
            this.textBoxUserID.InputLength = 0x10;
            this.textBoxUserID.InvalidTextBackColor = Color.LightPink;
            this.textBoxUserID.Name = "textBoxUserID";
            this.textBoxUserID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NoComma;
            this.textBoxUserID.PatternString = "";
            this.textBoxUserID.UseColors = true;
            this.textBoxUserID.UseInvalidTextException = true;
            this.textBoxUserID.UseTooltip = true;
            this.textBoxUserID.ValidTextBackColor = Color.White;
            this.textBoxInitPassword.AccessibleDescription = null;
            this.textBoxInitPassword.AccessibleName = null;
            ((TextBoxRegex) this.textBoxInitPassword).AllowEmpty = false;
            manager.ApplyResources(this.textBoxInitPassword, "textBoxInitPassword");
            this.textBoxInitPassword.BackColor = Color.LightPink;
            this.textBoxInitPassword.BackgroundImage = null;
            this.textBoxInitPassword.Font = null;
            ((TextBoxRegex) this.textBoxInitPassword).InputLength = 0x20;
            ((TextBoxRegex) this.textBoxInitPassword).InvalidTextBackColor = Color.LightPink;
            this.textBoxInitPassword.Name = "textBoxInitPassword";
            ((TextBoxRegex) this.textBoxInitPassword).Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NoComma;
            ((TextBoxRegex) this.textBoxInitPassword).PatternString = "";
            ((TextBoxRegex) this.textBoxInitPassword).UseColors = true;
            ((TextBoxRegex) this.textBoxInitPassword).UseInvalidTextException = true;
            ((TextBoxRegex) this.textBoxInitPassword).UseTooltip = true;
            ((TextBoxRegex) this.textBoxInitPassword).ValidTextBackColor = Color.White;
            this.textBoxName.AccessibleDescription = null;
            this.textBoxName.AccessibleName = null;
            this.textBoxName.AllowEmpty = true;
            manager.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.BackColor = Color.White;
            this.textBoxName.BackgroundImage = null;
            this.textBoxName.Font = null;
            this.textBoxName.InputLength = 0x20;
            this.textBoxName.InvalidTextBackColor = Color.LightPink;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NoComma;
            this.textBoxName.PatternString = "";
            this.textBoxName.UseColors = true;
            this.textBoxName.UseInvalidTextException = true;
            this.textBoxName.UseTooltip = true;
            this.textBoxName.ValidTextBackColor = Color.White;
            this.comboBoxStatus.AccessibleDescription = null;
            this.comboBoxStatus.AccessibleName = null;
            manager.ApplyResources(this.comboBoxStatus, "comboBoxStatus");
            this.comboBoxStatus.BackgroundImage = null;
            this.comboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStatus.Font = null;
            this.comboBoxStatus.FormattingEnabled = true;
            object[] items = new object[] { manager.GetString("comboBoxStatus.Items"), manager.GetString("comboBoxStatus.Items1") };
            this.comboBoxStatus.Items.AddRange(items);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.OKButton.AccessibleDescription = null;
            this.OKButton.AccessibleName = null;
            manager.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.BackgroundColor = Color.Empty;
            this.OKButton.BackgroundImage = null;
            this.OKButton.FocusImage = null;
            this.OKButton.Font = null;
            this.OKButton.ForegroundColor = Color.Empty;
            this.OKButton.IsPaintImage = false;
            this.OKButton.Name = "OKButton";
            this.OKButton.NormalImage = null;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            manager.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackgroundColor = Color.Empty;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.FocusImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.ForegroundColor = Color.Empty;
            this.ButtonCancel.IsPaintImage = false;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.NormalImage = null;
            this.comboBoxDept.AccessibleDescription = null;
            this.comboBoxDept.AccessibleName = null;
            manager.ApplyResources(this.comboBoxDept, "comboBoxDept");
            this.comboBoxDept.BackgroundImage = null;
            this.comboBoxDept.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDept.Font = null;
            this.comboBoxDept.FormattingEnabled = true;
            this.comboBoxDept.Name = "comboBoxDept";
            this.checkBoxInitPassword.AccessibleDescription = null;
            this.checkBoxInitPassword.AccessibleName = null;
            manager.ApplyResources(this.checkBoxInitPassword, "checkBoxInitPassword");
            this.checkBoxInitPassword.BackgroundImage = null;
            this.checkBoxInitPassword.Font = null;
            this.checkBoxInitPassword.Name = "checkBoxInitPassword";
            this.checkBoxInitPassword.UseVisualStyleBackColor = true;
            this.checkBoxInitPassword.CheckedChanged += new EventHandler(this.CheckBoxInitPassword_CheckedChanged);
            this.checkedListBoxRole.AccessibleDescription = null;
            this.checkedListBoxRole.AccessibleName = null;
            manager.ApplyResources(this.checkedListBoxRole, "checkedListBoxRole");
            this.checkedListBoxRole.BackgroundImage = null;
            this.checkedListBoxRole.CheckItemsIndex = (ArrayList) manager.GetObject("checkedListBoxRole.CheckItemsIndex");
            this.checkedListBoxRole.CheckOnClick = true;
            this.checkedListBoxRole.Font = null;
            this.checkedListBoxRole.FormattingEnabled = true;
            this.checkedListBoxRole.Name = "checkedListBoxRole";
            this.checkedListBoxRole.SelectedValueChanged += new EventHandler(this.checkedListBoxRole_SelectedValueChanged);
            this.groupBox_ElectronicSignature.AccessibleDescription = null;
            this.groupBox_ElectronicSignature.AccessibleName = null;
            manager.ApplyResources(this.groupBox_ElectronicSignature, "groupBox_ElectronicSignature");
            this.groupBox_ElectronicSignature.BackColor = Color.Transparent;
            this.groupBox_ElectronicSignature.BackgroundImage = null;
            this.groupBox_ElectronicSignature.BorderColor = Color.FromArgb(0x3f, 0x5c, 0x7d);
            this.groupBox_ElectronicSignature.Controls.Add(this.button_Clear);
            this.groupBox_ElectronicSignature.Controls.Add(this.button_Viewer);
            this.groupBox_ElectronicSignature.Controls.Add(this.pictureBox_Viewer);
            this.groupBox_ElectronicSignature.Controls.Add(this.label_View);
            this.groupBox_ElectronicSignature.Controls.Add(this.label_Explain);
            this.groupBox_ElectronicSignature.Font = null;
            this.groupBox_ElectronicSignature.FontColor = SystemColors.ControlText;
            this.groupBox_ElectronicSignature.IsPaintBorder = true;
            this.groupBox_ElectronicSignature.Name = "groupBox_ElectronicSignature";
            this.groupBox_ElectronicSignature.TabStop = false;
            this.button_Clear.AccessibleDescription = null;
            this.button_Clear.AccessibleName = null;
            manager.ApplyResources(this.button_Clear, "button_Clear");
            this.button_Clear.BackgroundColor = Color.Empty;
            this.button_Clear.BackgroundImage = null;
            this.button_Clear.FocusImage = null;
            this.button_Clear.Font = null;
            this.button_Clear.ForegroundColor = Color.Empty;
            this.button_Clear.IsPaintImage = false;
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.NormalImage = null;
            this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
            this.button_Viewer.AccessibleDescription = null;
            this.button_Viewer.AccessibleName = null;
            manager.ApplyResources(this.button_Viewer, "button_Viewer");
            this.button_Viewer.BackgroundColor = Color.Empty;
            this.button_Viewer.BackgroundImage = null;
            this.button_Viewer.FocusImage = null;
            this.button_Viewer.Font = null;
            this.button_Viewer.ForegroundColor = Color.Empty;
            this.button_Viewer.IsPaintImage = false;
            this.button_Viewer.Name = "button_Viewer";
            this.button_Viewer.NormalImage = null;
            this.button_Viewer.Click += new EventHandler(this.button_Viewer_Click);
            this.pictureBox_Viewer.AccessibleDescription = null;
            this.pictureBox_Viewer.AccessibleName = null;
            manager.ApplyResources(this.pictureBox_Viewer, "pictureBox_Viewer");
            this.pictureBox_Viewer.BackgroundImage = null;
            this.pictureBox_Viewer.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_Viewer.Font = null;
            this.pictureBox_Viewer.ImageLocation = null;
            this.pictureBox_Viewer.Name = "pictureBox_Viewer";
            this.pictureBox_Viewer.TabStop = false;
            this.label_View.AccessibleDescription = null;
            this.label_View.AccessibleName = null;
            manager.ApplyResources(this.label_View, "label_View");
            this.label_View.Font = null;
            this.label_View.Name = "label_View";
            this.label_Explain.AccessibleDescription = null;
            this.label_Explain.AccessibleName = null;
            manager.ApplyResources(this.label_Explain, "label_Explain");
            this.label_Explain.Font = null;
            this.label_Explain.ForeColor = Color.Red;
            this.label_Explain.Name = "label_Explain";
            this.lblright.AccessibleDescription = null;
            this.lblright.AccessibleName = null;
            manager.ApplyResources(this.lblright, "lblright");
            this.lblright.Font = null;
            this.lblright.Name = "lblright";
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            manager.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.textBoxPhoneNumber.AccessibleDescription = null;
            this.textBoxPhoneNumber.AccessibleName = null;
            this.textBoxPhoneNumber.AllowEmpty = true;
            manager.ApplyResources(this.textBoxPhoneNumber, "textBoxPhoneNumber");
            this.textBoxPhoneNumber.BackColor = Color.White;
            this.textBoxPhoneNumber.BackgroundImage = null;
            this.textBoxPhoneNumber.Font = null;
            this.textBoxPhoneNumber.InputLength = 0x20;
            this.textBoxPhoneNumber.InvalidTextBackColor = Color.LightPink;
            this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
            this.textBoxPhoneNumber.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NoComma;
            this.textBoxPhoneNumber.PatternString = "";
            this.textBoxPhoneNumber.UseColors = true;
            this.textBoxPhoneNumber.UseInvalidTextException = true;
            this.textBoxPhoneNumber.UseTooltip = true;
            this.textBoxPhoneNumber.ValidTextBackColor = Color.White;
            base.AcceptButton = this.OKButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            base.AutoScaleMode = AutoScaleMode.None;
            manager.ApplyResources(this, "$this");
            this.BackColor = Color.FromArgb(0xf2, 0xf8, 0xfb);
            this.BackgroundImage = null;
            base.CancelButton = this.ButtonCancel;
            base.Controls.Add(this.lblright);
            base.Controls.Add(this.groupBox_ElectronicSignature);
            base.Controls.Add(this.checkBoxInitPassword);
            base.Controls.Add(this.checkedListBoxRole);
            base.Controls.Add(this.ButtonCancel);
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.comboBoxStatus);
            base.Controls.Add(this.comboBoxDept);
            base.Controls.Add(this.textBoxPhoneNumber);
            base.Controls.Add(this.textBoxName);
            base.Controls.Add(this.textBoxInitPassword);
            base.Controls.Add(this.textBoxUserID);
            base.Controls.Add(this.labelStatus);
            base.Controls.Add(this.labelRole);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.labelDept);
            base.Controls.Add(this.labelName);
            base.Controls.Add(this.labelInitPassword);
            base.Controls.Add(this.labelUserID);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = null;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AddModifyUserDialog";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.AddModifyUserDialog_Load);
            this.groupBox_ElectronicSignature.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox_Viewer).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returns true after warning and focusing the offending box. The ID is checked first, then
        /// the trimmed name, where a count above 0 means the name is taken.
        /// </summary>
        private bool IsUserIDExist(string userID)
        {
            // A null table counts as no match. The ID passed in is the validated text of the ID
            // box.
            DataTable userTable = this.acUcServerConfig.GetUserTableByUserID(userID);
            if ((userTable != null) && (userTable.Rows.Count > 0))
            {
                string detail = string.Format(Resource.IDExistDetail, userID);
                ErrorProcessing.ShowWarningDialog(Resource.UserIDExist, detail);
                this.textBoxUserID.Focus();
                this.textBoxUserID.SelectAll();
                return true;
            }
            // The name check runs only when the ID is free, so at most one warning is shown.
            if (this.acUcServerConfig.GetUserTableByUserName(this.textBoxName.Text.Trim()) > 0)
            {
                ErrorProcessing.ShowWarningDialog(Resource.UserIDExist, Resource.UserNameIsExist);
                this.textBoxName.Focus();
                this.textBoxName.SelectAll();
                return true;
            }
            return false;
        }

        /// <summary>
        /// "W" keeps the width and scales the height, e.g. 300 x 100 at width 150 gives 150 x 50.
        /// "H" does the same with the height fixed. "Cut" crops the centre to the target ratio. Any
        /// other mode stretches the whole image to width x height.
        /// </summary>
        private Image MakeThumbnail(string originalImagePath, int width, int height, string mode)
        {
            // FromFile keeps the source file open until the Dispose call at the end of this
            // method.
            Image image = Image.FromFile(originalImagePath);
            int targetWidth = width;
            int targetHeight = height;
            int sourceX = 0;
            int sourceY = 0;
            int sourceWidth = image.Width;
            int sourceHeight = image.Height;
            switch (mode)
            {
                case "W":
                    targetHeight = (image.Height * width) / image.Width;
                    break;

                case "H":
                    // Example: a 300 x 100 source with height 49 gives width 300*49/100 = 147, so
                    // the result is 147 x 49.
                    targetWidth = (image.Width * height) / image.Height;
                    break;

                case "Cut":
                    // For a 400 x 100 source and a 150 x 49 target, 4.0 > 3.06, so sourceWidth =
                    // 100*150/49 = 306 and sourceX = (400-306)/2 = 47. Integer division truncates
                    // both.
                    if (((double) image.Width / (double) image.Height) > ((double) targetWidth / (double) targetHeight))
                    {
                        sourceHeight = image.Height;
                        sourceWidth = (image.Height * targetWidth) / targetHeight;
                        sourceY = 0;
                        sourceX = (image.Width - sourceWidth) / 2;
                    }
                    else
                    {
                        sourceWidth = image.Width;
                        // In this branch height equals targetHeight. Example: a 100 x 400 source
                        // with a 150 x 49 target has ratio 0.25, which is below 3.06, so
                        // sourceHeight = 100*49/150 = 32 and sourceY = (400-32)/2 = 184.
                        sourceHeight = (image.Width * height) / targetWidth;
                        sourceX = 0;
                        sourceY = (image.Height - sourceHeight) / 2;
                    }
                    break;
            }
            // The new bitmap has the target size and is cleared to transparent before drawing.
            Image image2 = new Bitmap(targetWidth, targetHeight);
            Graphics graphics = Graphics.FromImage(image2);
            // High-quality interpolation and smoothing are used for the scaled drawing below.
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.Clear(Color.Transparent);
            // The chosen source rectangle is drawn into the whole target, which stretches it
            // whenever the two sizes differ.
            graphics.DrawImage(image, new Rectangle(0, 0, targetWidth, targetHeight), new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
            // Disposing the source image releases the file that FromFile opened.
            image.Dispose();
            graphics.Dispose();
            // The caller owns the returned image. The browse handler saves it and puts it in the
            // preview.
            return image2;
        }

        /// <summary>
        /// Checks run in order (ID, name, password) and stop at the first invalid box. The password
        /// is checked only when its box is enabled: always when adding, and when editing only if
        /// the checkbox is ticked.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (!this.textBoxUserID.IsTextValid())
            {
                ErrorProcessing.ShowWarningDialog(Resource.UserIDPattenInvalid);
                this.textBoxUserID.Focus();
                this.textBoxUserID.SelectAll();
            }
            else if (!this.textBoxName.IsTextValid())
            {
                ErrorProcessing.ShowWarningDialog(Resource.UserNamePattenInvalid);
                this.textBoxName.Focus();
                this.textBoxName.SelectAll();
            }
            else if (this.textBoxInitPassword.Enabled && !this.textBoxInitPassword.IsTextValid())
            {
                ErrorProcessing.ShowWarningDialog(Resource.PasswordPattenInvalid);
                this.textBoxInitPassword.Focus();
                this.textBoxInitPassword.SelectAll();
            }
            else
            {
                // Quick ID check before any file is read. IsUserIDExist below repeats it and also
                // rejects a name already in use.
                if (this.dialogType == DialogClass.add)
                {
                    // This early check uses the trimmed Text, while IsUserIDExist below uses
                    // TextValidated.
                    DataTable userTableByUserID = this.acUcServerConfig.GetUserTableByUserID(this.textBoxUserID.Text.Trim());
                    if (userTableByUserID.Rows.Count > 0)
                    {
                        ErrorProcessing.ShowWarningDialog(Resource.UserIDExist);
                        this.textBoxUserID.Focus();
                        this.textBoxUserID.SelectAll();
                        return;
                    }
                }
                try
                {
                    // An empty array is what is stored when no signature is chosen.
                    byte[] buffer = new byte[0];
                    // Holds the count returned by InsertUser and is used only in the add branch.
                    int status = 0;
                    if (this.imagePath != null)
                    {
                        // The using block closes the bmp, so a later browse can delete and rewrite
                        // it.
                        using (FileStream stream = new FileStream(this.imagePath, FileMode.Open, FileAccess.Read))
                        {
                            buffer = new byte[stream.Length];
                            stream.Read(buffer, 0, (int) stream.Length);
                        }
                    }
                    if (this.dialogType == DialogClass.add)
                    {
                        // Returns without closing, so the user can correct the ID or the name.
                        if (this.IsUserIDExist(this.textBoxUserID.TextValidated))
                        {
                            return;
                        }
                        // The validated name is read once and passed to InsertUser.
                        string userName = this.textBoxName.TextValidated;
                        // The status index is stored as "0" or "1" here. Editing maps any index
                        // other than 0 to "2".
                        status = this.acUcServerConfig.InsertUser(this.textBoxUserID.TextValidated, this.textBoxInitPassword.TextEncrypt, userName, (string) this.comboBoxDept.SelectedValue, this.comboBoxStatus.SelectedIndex.ToString(), new DateTime?(DateTime.Now), buffer);
                        // Each checked role name is turned back into its class ID by a second
                        // lookup by name.
                        foreach (string className in this.checkedListBoxRole.GetSelectedItmes())
                        {
                            DataTable roleClassTableByClassName = this.acUcServerConfig.GetRoleClassTableByClassName(className);
                            if (roleClassTableByClassName != null)
                            {
                                // Rows[0] takes the first class with that name.
                                this.acUcServerConfig.InsertRoleOfUser(this.textBoxUserID.TextValidated, Convert.ToInt32(roleClassTableByClassName.Rows[0]["CLASS_ID"]));
                            }
                        }
                        // Added on top of the checked roles. Class 10 is not in the filtered list,
                        // so editing never removes it.
                        if (!this.Flag)
                        {
                            this.acUcServerConfig.InsertRoleOfUser(this.textBoxUserID.TextValidated, 10);
                        }
                        // Keys are written only when InsertUser returned a positive count. Both
                        // strings from the container must be non-empty.
                        if (status > 0)
                        {
                            // Two keys are fetched for the new ID, one with false and one with
                            // true as the second argument, and both are written together.
                            string keyFromContainer = ValidateElecSign.GetKeyFromContainer(this.textBoxUserID.TextValidated, false);
                            string fullKeyFromContainer = ValidateElecSign.GetKeyFromContainer(this.textBoxUserID.TextValidated, true);
                            if (!string.IsNullOrEmpty(keyFromContainer) && !string.IsNullOrEmpty(fullKeyFromContainer))
                            {
                                this.acUcServerConfig.UpdateUserByUserID(this.textBoxUserID.TextValidated, keyFromContainer, fullKeyFromContainer);
                            }
                        }
                    }
                    else if (this.dialogType == DialogClass.modify)
                    {
                        // Index 0 is stored as "0" and any other index as "2".
                        string userStatus = "0";
                        // The selected index is compared as text, so index 1 becomes "2" here.
                        if (this.comboBoxStatus.SelectedIndex.ToString() != "0")
                        {
                            userStatus = "2";
                        }
                        // An unticked checkbox leaves the stored password as it is.
                        if (!this.checkBoxInitPassword.Checked)
                        {
                            // This path does not send a password, so the stored one is kept. Note
                            // that it uses Text rather than TextValidated.
                            this.acUcServerConfig.UpdateUser(this.textBoxUserID.Text, this.textBoxName.Text, (string) this.comboBoxDept.SelectedValue, userStatus, buffer);
                        }
                        else
                        {
                            // TextEncrypt supplies the new password in the form produced by the
                            // crypto text box.
                            this.acUcServerConfig.UpdateUserAll(this.textBoxUserID.Text, this.textBoxName.Text, this.textBoxInitPassword.TextEncrypt, (string) this.comboBoxDept.SelectedValue, userStatus, buffer);
                        }
                        // Brings stored roles in line with the list. Checked roles that are
                        // missing are inserted, and unchecked roles that are present are deleted.
                        // Roles not in the list are left alone.
                        foreach (object item in this.checkedListBoxRole.Items)
                        {
                            // GetItemText applies DisplayMember, so this is the role's CLASS_NAME.
                            string itemText = this.checkedListBoxRole.GetItemText(item);
                            DataTable classTable = this.acUcServerConfig.GetRoleClassTableByClassName(itemText);
                            // The class ID comes from the first row found for that name, and the
                            // same ID is used for both the insert and the delete.
                            bool roleExists = this.acUcServerConfig.IsRoleOfUserExist(this.textBoxUserID.Text, Convert.ToInt32(classTable.Rows[0]["CLASS_ID"]));
                            // Example: a checked role that is not stored is inserted, and an
                            // unchecked role that is stored is deleted. Other combinations are
                            // left unchanged.
                            if (this.checkedListBoxRole.CheckedItems.Contains(item))
                            {
                                if (!roleExists)
                                {
                                    this.acUcServerConfig.InsertRoleOfUser(this.textBoxUserID.Text, Convert.ToInt32(classTable.Rows[0]["CLASS_ID"]));
                                }
                            }
                            else if (roleExists)
                            {
                                this.acUcServerConfig.DeleteRoleOfUser(this.textBoxUserID.Text, Convert.ToInt32(classTable.Rows[0]["CLASS_ID"]));
                            }
                        }
                    }
                    // Reached only when no exception was thrown, so the dialog stays open after a
                    // failed save.
                    base.DialogResult = DialogResult.OK;
                    // Close runs only after every write above has finished without an exception.
                    base.Close();
                }
                catch (InvalidTextException exception)
                {
                    // A text-validation failure is shown as a warning, and the dialog stays open.
                    ErrorProcessing.ShowWarningDialog(exception.Message, string.Empty);
                }
                catch (WebException exception2)
                {
                    // A WebException is reported as a connection error. Exception types other than
                    // these two are not caught here.
                    ErrorProcessing.ProcessError(Resource.WebConnectErr, exception2);
                }
                // Runs after a save or a caught error, but not after the early returns above.
                // Failures are ignored.
                try
                {
                    Info info = new Info();
                    // The phone box text is written back to an Info instance.
                    info.PhoneNumber = this.textBoxPhoneNumber.Text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The second argument of each call is the text used when no translation is found. The
        /// ranges match InputLength: 1 to 16 for the ID, 1 to 32 for the password and name, and 0
        /// to 32 for the phone.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // The second argument of each call is the text used when no translation is found.
            this.button_Clear.Text = MultiLanguageSet.GetString("Btn_Clear", "清空");
            this.button_Viewer.Text = MultiLanguageSet.GetString("btnBrowse2", "浏览");
            // The "(&C)" and "(&O)" suffixes make C and O the Alt-key mnemonics for Cancel and OK.
            this.ButtonCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消") + "(&C)";
            this.checkBoxInitPassword.Text = MultiLanguageSet.GetString("InitPassword", "初始密码") + ":";
            // The two designer items are cleared and replaced with translated ones, in the same
            // order. Index 0 is still the normal status that OK stores as "0".
            this.comboBoxStatus.Items.Clear();
            this.comboBoxStatus.Items.Add(MultiLanguageSet.GetString("Normal", "正常"));
            this.comboBoxStatus.Items.Add(MultiLanguageSet.GetString("Logout", "注销"));
            this.groupBox_ElectronicSignature.Text = MultiLanguageSet.GetString("ElectronicSignature", "添加图片签名");
            this.label_Explain.Text = MultiLanguageSet.GetString("ImageExplain", "推荐使用150*49以下像素的图片");
            this.label_View.Text = MultiLanguageSet.GetString("PreView", "预览");
            this.label1.Text = MultiLanguageSet.GetString("PhoneNumber1", "电话号码") + ":";
            this.labelDept.Text = MultiLanguageSet.GetString("labelDept", "科    室") + ":";
            this.labelInitPassword.Text = MultiLanguageSet.GetString("InitPassword", "初始密码") + ":";
            this.labelName.Text = MultiLanguageSet.GetString("Chinese_Name", "姓    名") + ":";
            this.labelRole.Text = MultiLanguageSet.GetString("labelRole", "角    色") + ":";
            this.labelStatus.Text = MultiLanguageSet.GetString("Status", "状    态") + ":";
            this.labelUserID.Text = MultiLanguageSet.GetString("Login_UserName", "用 户 ID") + ":";
            this.lblright.Text = MultiLanguageSet.GetString("lblright", "权   限") + ":";
            this.OKButton.Text = MultiLanguageSet.GetString("Btn_Ok", "确定") + "(&O)";
            // Each tooltip is the trimmed label text followed by the range message. Example: the
            // password label followed by the range message filled with 1 and 32. Load later
            // replaces the ID and password tooltips.
            this.textBoxInitPassword.TooltipMessage = this.labelInitPassword.Text.Trim() + string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), 1, 0x20);
            this.textBoxName.TooltipMessage = this.labelName.Text.Trim() + string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), 1, 0x20);
            this.textBoxPhoneNumber.TooltipMessage = this.label1.Text.Trim() + string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), 0, 0x20);
            this.textBoxUserID.TooltipMessage = this.labelUserID.Text.Trim() + string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), 1, 0x10);
        }

        /// <summary>
        /// Returns true when there is no picture to save. Any failure is logged and gives false.
        /// </summary>
        private bool SaveElectronicSignature()
        {
            // Starts as true, so a null imagePath returns true without writing anything.
            bool saved = true;
            try
            {
                if (this.imagePath != null)
                {
                    FileStream stream = new FileStream(this.imagePath, FileMode.Open, FileAccess.Read);
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, (int) stream.Length);
                    AcUserManagement instance = AcUserManagement.GetInstance();
                    // Stores the file bytes as the signature for the trimmed ID through
                    // AcUserManagement, apart from the insert and update calls in OK.
                    instance.UpdateSignatureByUserId(buffer, this.textBoxUserID.Text.Trim());
                }
            }
            catch (Exception exception)
            {
                ErrorProcessing.WriteErrorLog(exception.Message + "\r\n" + exception.StackTrace);
                saved = false;
            }
            return saved;
        }

        /// <summary>
        /// Write-only. In modify mode, Load compares this value with IXSANIXDataCenter.Default.User
        /// to lock the status and role controls.
        /// </summary>
        public string UserID
        {
            set
            {
                this.userId = value;
            }
        }

        /// <summary>
        /// Write-only. Load reads it once to choose between the add and modify layouts, and OK
        /// reads it to choose between insert and update.
        /// </summary>
        public DialogClass DialogType
        {
            set
            {
                this.dialogType = value;
            }
        }

        private Label labelDept;
        private Label labelInitPassword;
        private Label labelName;
        private Label labelRole;
        private Label labelStatus;
        private Label labelUserID;
        private Label label1;
        private Label label_Explain;
        private Label label_View;
        private Label lblright;
        private TextBoxRegex textBoxName;
        private TextBoxRegex textBoxPhoneNumber;
        private TextBoxRegex textBoxUserID;
        private ComboBox comboBoxDept;
        private ComboBox comboBoxStatus;
        private IXSANIXButton ButtonCancel;
        private IXSANIXButton button_Clear;
        private IXSANIXButton button_Viewer;
        private CheckBox checkBoxInitPassword;
        private IXSANIXCheckListBox checkedListBoxRole;
        private IXSANIXGroupBox groupBox_ElectronicSignature;
        private IXSANIXButton OKButton;
        private PictureBox pictureBox_Viewer;
        /// <summary>
        /// A TextBoxCrypto, which InitializeComponent casts to TextBoxRegex to set its validation
        /// properties. OK reads its TextEncrypt value.
        /// </summary>
        private TextBoxCrypto textBoxInitPassword;

        /// <summary>
        /// add shows the password label and allows editing the ID. modify locks the ID and loads
        /// the existing account.
        /// </summary>
        public enum DialogClass
        {
            /// <summary>
            /// Value 0, and so the default for the dialogType field.
            /// </summary>
            add,
            modify
        }
    }
}
