/*
 * Collects a CA certificate path, a server certificate path and that certificate's password,
 * installs both certificates, and records the server certificate's serial number in system
 * settings. The OK handler checks the three inputs first. It then calls the three-argument
 * InstallCertificate, which calls the four-argument overload once for each certificate. The browse
 * buttons only fill the path text boxes, and the controls hold all of the form's state between
 * clicks. Each message and caption comes from MultiLanguageSet.GetString with a built-in fallback,
 * and the Load handler replaces the designer text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security;
using IXSANIX.Core.Error;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Dialog that puts a password-protected .p12 server certificate into the My store and a .cer
    /// CA certificate into the Root store, then saves the server certificate's serial number in
    /// system settings. It returns OK only when all three steps succeed.
    /// </summary>
    public class ImportCertificate : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelCer;
        private System.Windows.Forms.Label labelP12;
        private System.Windows.Forms.Label labelP12Pwd;
        private System.Windows.Forms.TextBox textBoxCerPath;
        private System.Windows.Forms.TextBox textBoxP12Path;
        private System.Windows.Forms.TextBox textBoxP12Pwd;
        private IXSANIX.Core.Controls.IXSANIXButton btnBrowserP12;
        private IXSANIX.Core.Controls.IXSANIXButton btnBrowserCer;
        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private IXSANIX.Core.Controls.IXSANIXButton btnCancel;

        /// <summary>
        /// The designer captions set here are replaced in ImportCertificate_Load.
        /// </summary>
        public ImportCertificate()
        {
            InitializeComponent();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, so only one error message shows
            // and the dialog stays open for correction.
            if (!IsFilePathValid(textBoxCerPath.Text, ".cer"))
            {
                ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("InvalidCACertificate", "CA证书无效!"), null);
                return;
            }
            if (!IsFilePathValid(textBoxP12Path.Text, ".p12"))
            {
                ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("InvalidServerCertificate", "服务端证书无效!"), null);
                return;
            }
            if (string.IsNullOrEmpty(textBoxP12Pwd.Text))
            {
                ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("ServerCertificatePwdCannotBeEmpty", "服务端证书密码不能为空!"), null);
                return;
            }

            // On failure the nested calls have already shown their own error dialog, so this
            // handler does nothing more and the form stays open with its inputs kept for another
            // try.
            if (InstallCertificate(textBoxCerPath.Text, textBoxP12Path.Text, textBoxP12Pwd.Text))
            {
                // Setting DialogResult before Close lets a caller using ShowDialog see OK. Cancel
                // needs no handler because btnCancel carries DialogResult.Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The empty check runs first, so a blank box returns false without calling EndsWith. For
        /// example, "D:\ca.cer" with ".cer" passes only if File.Exists also finds it.
        /// </summary>
        private bool IsFilePathValid(string strFilePath, string strExtension)
        {
            // EndsWith here is case-sensitive, so "a.CER" fails the ".cer" check even though the
            // file exists.
            return !string.IsNullOrEmpty(strFilePath) && strFilePath.EndsWith(strExtension) && File.Exists(strFilePath);
        }

        private void ShowErrorDialog(string strMsg, string strDetail)
        {
            // Every error box gets the same localized title that is also used as the form caption.
            ErrorProcessing.ShowErrorDialog(strMsg, strDetail, MultiLanguageLibrary.MultiLanguageSet.GetString("ImportCertificate", "导入证书"));
        }

        private void btnBrowserCer_Click(object sender, EventArgs e)
        {
            string strFile = BrowserFindFile("cer(*.cer)|*.cer");
            if (!string.IsNullOrEmpty(strFile))
            {
                textBoxCerPath.Text = strFile;
            }
        }

        private void btnBrowserP12_Click(object sender, EventArgs e)
        {
            string strFile = BrowserFindFile("p12(*.p12)|*.p12");
            if (!string.IsNullOrEmpty(strFile))
            {
                textBoxP12Path.Text = strFile;
            }
        }

        /// <summary>
        /// Multiselect is false, so FileName holds exactly one path.
        /// </summary>
        private string BrowserFindFile(string strFilter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = strFilter;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
            }
            // Null means the user cancelled the file dialog; callers then keep the path already in
            // the text box.
            return null;
        }

        /// <summary>
        /// The server certificate is installed first, then the CA certificate, and the serial
        /// number is saved only after both succeed. Nothing already added is removed when a later
        /// step fails.
        /// </summary>
        private bool InstallCertificate(string strCerPath, string strP12Path, string strP12Pwd)
        {
            // import server certificate
            string strSerialNo = InstallCertificate(strP12Path, StoreName.My, strP12Pwd, MultiLanguageLibrary.MultiLanguageSet.GetString("InstallCertificateFail", "证书安装失败!"));
            // An empty serial number means the server certificate step failed and has already
            // shown its error, so the CA step is skipped.
            if (!string.IsNullOrEmpty(strSerialNo))
            {
                // import CA certificate
                if (!string.IsNullOrEmpty(InstallCertificate(strCerPath, StoreName.Root, null, MultiLanguageLibrary.MultiLanguageSet.GetString("InstallCertificateFail", "证书安装失败!"))))
                {
                    // strData doubles as the failure flag: still null after the try means the
                    // settings save succeeded.
                    string strData = null;

                    try
                    {
                        // Any failure while saving the setting becomes the detail text of the
                        // error dialog instead of escaping the click handler.
                        IXSANIXDataCenter.Default.SystemSetting.CiperCertificateSerialNo = strSerialNo;
                        // Saved into the settings as stored, so values saved since the start stay.
                        SystemSetting stored = new SystemSetting();
                        stored.CiperCertificateSerialNo = strSerialNo;
                        stored.SaveSystemSetting();
                    }
                    catch (Exception ex)
                    {
                        strData = ex.Message;
                    }

                    if (string.IsNullOrEmpty(strData))
                    {
                        // ErrorPromptDialog is reused with the OK dialog type to show the
                        // localized success text joined to the restart notice by a newline.
                        using (ErrorPromptDialog promptDialog = new ErrorPromptDialog())
                        {
                            promptDialog.StartPosition = FormStartPosition.CenterScreen;
                            promptDialog.ErrorMessage = MultiLanguageLibrary.MultiLanguageSet.GetString("InstallCertificateSuccess", "证书安装成功!") + Environment.NewLine + MultiLanguageLibrary.MultiLanguageSet.GetString("Restart001", "  要生效请重启软件");
                            promptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.OK);
                        }
                        // ShowDialog is modal, so true is returned only after the user dismisses
                        // the success prompt.
                        return true;
                    }
                    // Here both certificates are already in their stores but false is returned, so
                    // pressing OK again adds them again before retrying the save.
                    ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("InstallCertificateFail", "证书安装失败!"), strData);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the certificate's serial number as a hex string, or null after showing an error.
        /// Only the four caught exception types are reported here; any other exception reaches the
        /// caller.
        /// </summary>
        private string InstallCertificate(string strPath, StoreName storeName, string strPwd, string strErrorMsg)
        {
            // Stays null unless store.Add returns, so every caught exception makes this method
            // return null.
            string strSerialNo = null;
            string strData = null;

            // A null or empty password selects the one-argument constructor, which the CA .cer
            // call uses. The .p12 call always has a password because button_ok_Click rejects an
            // empty one.
            try
            {
                // PersistKeySet keeps the imported private key after this object is disposed.
                // Without it the key would be deleted while the stored certificate still refers to
                // it.
                using (X509Certificate2 oCertificate = string.IsNullOrEmpty(strPwd) ? new X509Certificate2(strPath) : new X509Certificate2(strPath, strPwd, X509KeyStorageFlags.PersistKeySet))
                {
                    // With only a StoreName, the store opened is the current user's, not the
                    // machine's.
                    using (X509Store store = new X509Store(storeName))
                    {
                        // The store must be opened ReadWrite for Add to succeed.
                        store.Open(OpenFlags.ReadWrite);
                        store.Add(oCertificate);
                        // Read only after Add returns, so a non-null result means the certificate
                        // reached the store. X509Certificate2.SerialNumber gives the serial as a
                        // hex string.
                        strSerialNo = oCertificate.SerialNumber;
                    }
                }
            }
            catch (CryptographicException ex)
            {
                strData = ex.Message;
            }
            catch (SecurityException ex)
            {
                strData = ex.Message;
            }
            catch (ArgumentNullException ex)
            {
                strData = ex.Message;
            }
            catch (ArgumentException ex)
            {
                strData = ex.Message;
            }

            // The dialog is shown only for a caught exception whose message is non-empty.
            // strErrorMsg becomes the headline and the exception message the detail. If an
            // exception had an empty message, null would be returned with no dialog at all.
            if (!string.IsNullOrEmpty(strData))
            {
                ShowErrorDialog(strErrorMsg, strData);
            }
            return strSerialNo;
        }

        /// <summary>
        /// Captions are localized at Load, which runs after InitializeComponent has set the
        /// designer text.
        /// </summary>
        private void ImportCertificate_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }

        /// <summary>
        /// Runs on Load so captions follow the current language instead of the designer's literal
        /// text.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ImportCertificate", "导入证书");
            // The chained assignment gives both browse buttons the same localized caption.
            btnBrowserP12.Text = btnBrowserCer.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnBrowse2", "浏览");
            btnOK.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
            btnCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
            labelCer.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("CACertificate", "CA证书");
            labelP12.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ServerCertificate", "服务端证书");
            labelP12Pwd.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ServerCertificatePwd", "服务端证书密码");
        }

        /// <summary>
        /// This is the standard designer pattern: the components container is disposed only on an
        /// explicit dispose, and base.Dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-by-three table. Labels go in column 0 (fixed 147 px), text boxes in
        /// column 1, which stretches, and browse buttons in column 2 (fixed 117 px) for the first
        /// two rows only, so the password row has no button. OK and Cancel sit outside the table.
        /// The password box masks input with '*'. With btnCancel set as the form's CancelButton,
        /// Escape closes the form with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBrowserP12 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnBrowserCer = new IXSANIX.Core.Controls.IXSANIXButton();
            this.labelCer = new System.Windows.Forms.Label();
            this.labelP12 = new System.Windows.Forms.Label();
            this.labelP12Pwd = new System.Windows.Forms.Label();
            this.textBoxCerPath = new System.Windows.Forms.TextBox();
            this.textBoxP12Path = new System.Windows.Forms.TextBox();
            this.textBoxP12Pwd = new System.Windows.Forms.TextBox();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.Controls.Add(this.btnBrowserP12, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnBrowserCer, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelP12, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelP12Pwd, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCerPath, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxP12Path, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxP12Pwd, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 16);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(632, 133);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnBrowserP12
            // 
            this.btnBrowserP12.AutoEllipsis = true;
            this.btnBrowserP12.BackgroundColor = System.Drawing.Color.Empty;
            this.btnBrowserP12.FocusImage = null;
            this.btnBrowserP12.ForegroundColor = System.Drawing.Color.Empty;
            this.btnBrowserP12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBrowserP12.IsPaintImage = false;
            this.btnBrowserP12.Location = new System.Drawing.Point(518, 48);
            this.btnBrowserP12.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBrowserP12.Name = "btnBrowserP12";
            this.btnBrowserP12.NormalImage = null;
            this.btnBrowserP12.Size = new System.Drawing.Size(104, 33);
            this.btnBrowserP12.TabIndex = 9;
            this.btnBrowserP12.Text = "浏览";
            this.btnBrowserP12.Click += new System.EventHandler(this.btnBrowserP12_Click);
            // 
            // btnBrowserCer
            // 
            this.btnBrowserCer.AutoEllipsis = true;
            this.btnBrowserCer.BackgroundColor = System.Drawing.Color.Empty;
            this.btnBrowserCer.FocusImage = null;
            this.btnBrowserCer.ForegroundColor = System.Drawing.Color.Empty;
            this.btnBrowserCer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBrowserCer.IsPaintImage = false;
            this.btnBrowserCer.Location = new System.Drawing.Point(518, 5);
            this.btnBrowserCer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBrowserCer.Name = "btnBrowserCer";
            this.btnBrowserCer.NormalImage = null;
            this.btnBrowserCer.Size = new System.Drawing.Size(104, 33);
            this.btnBrowserCer.TabIndex = 8;
            this.btnBrowserCer.Text = "浏览";
            this.btnBrowserCer.Click += new System.EventHandler(this.btnBrowserCer_Click);
            // 
            // labelCer
            // 
            this.labelCer.AutoSize = true;
            this.labelCer.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelCer.Location = new System.Drawing.Point(96, 0);
            this.labelCer.Name = "labelCer";
            this.labelCer.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelCer.Size = new System.Drawing.Size(48, 43);
            this.labelCer.TabIndex = 1;
            this.labelCer.Text = "CA证书:";
            this.labelCer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelP12
            // 
            this.labelP12.AutoSize = true;
            this.labelP12.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelP12.Location = new System.Drawing.Point(78, 43);
            this.labelP12.Name = "labelP12";
            this.labelP12.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelP12.Size = new System.Drawing.Size(66, 43);
            this.labelP12.TabIndex = 2;
            this.labelP12.Text = "服务端证书:";
            this.labelP12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelP12Pwd
            // 
            this.labelP12Pwd.AutoSize = true;
            this.labelP12Pwd.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelP12Pwd.Location = new System.Drawing.Point(56, 86);
            this.labelP12Pwd.Name = "labelP12Pwd";
            this.labelP12Pwd.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelP12Pwd.Size = new System.Drawing.Size(88, 47);
            this.labelP12Pwd.TabIndex = 3;
            this.labelP12Pwd.Text = "服务端证书密码:";
            this.labelP12Pwd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCerPath
            // 
            this.textBoxCerPath.Location = new System.Drawing.Point(150, 4);
            this.textBoxCerPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCerPath.Name = "textBoxCerPath";
            this.textBoxCerPath.Size = new System.Drawing.Size(361, 22);
            this.textBoxCerPath.TabIndex = 4;
            // 
            // textBoxP12Path
            // 
            this.textBoxP12Path.Location = new System.Drawing.Point(150, 47);
            this.textBoxP12Path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxP12Path.Name = "textBoxP12Path";
            this.textBoxP12Path.Size = new System.Drawing.Size(361, 22);
            this.textBoxP12Path.TabIndex = 5;
            // 
            // textBoxP12Pwd
            // 
            this.textBoxP12Pwd.Location = new System.Drawing.Point(150, 90);
            this.textBoxP12Pwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxP12Pwd.Name = "textBoxP12Pwd";
            this.textBoxP12Pwd.PasswordChar = '*';
            this.textBoxP12Pwd.Size = new System.Drawing.Size(361, 22);
            this.textBoxP12Pwd.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.AutoEllipsis = true;
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.IsPaintImage = false;
            this.btnOK.Location = new System.Drawing.Point(421, 158);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(104, 38);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocusImage = null;
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.IsPaintImage = false;
            this.btnCancel.Location = new System.Drawing.Point(532, 158);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(104, 38);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // ImportCertificate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(660, 209);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportCertificate";
            this.Text = "导入证书";
            this.Load += new System.EventHandler(this.ImportCertificate_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
