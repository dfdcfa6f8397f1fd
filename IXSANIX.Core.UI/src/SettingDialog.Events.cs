/*
 * Handles the events of a multi-tab settings dialog, working on the application base directory and
 * on the static flags in Common. Factory reset copies the BaseSetting files over the live ones;
 * export packs the top-level XML files and a copy of the user config into one gzip archive; import
 * hands a chosen archive to GZip.ImportSetting and closes the dialog on success. Each tab is
 * filled the first time it is selected, through a page-level flag and a second flag inside the
 * LoadX helpers, so the init calls for a tab run once per dialog. Other handlers filter keystrokes
 * and keep related controls enabled, visible or selected together.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.ElectronicSignature;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 常用设置
    /// </summary>
    public partial class SettingDialog : Form
    {
        #region
        /// <summary>
        /// Walks an XML node list recursively and appends print rows to printContents, moving the
        /// shared row position nY down by nHeight for each row. Elements that hold only text (or
        /// nothing) become a name/value pair, with the name at nLeft and the value at nLeft + 200.
        /// Elements that contain markup become a heading in title2 and their children are printed
        /// 10 units further right. Example: &lt;A&gt;&lt;B&gt;1&lt;/B&gt;&lt;/A&gt; with nLeft 0,
        /// nY 0 and nHeight 20 gives heading A at (0,0), then B at (10,20) and "1" at (210,20),
        /// leaving nY at 40 for the caller.
        /// </summary>
        private void ScanAllNode(string strBasePath, XmlNodeList list, int nLeft, ref int nY, int nHeight, Font text, Font title2)
        {
            // Only element nodes produce output. Comments, processing instructions and loose text
            // siblings are skipped here, and text inside an element is printed through its
            // parent's InnerText.
            foreach (XmlNode node in list)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.HasChildNodes)
                    {
                        // InnerText equals InnerXml when the content has no child markup, so the
                        // node is printed as a leaf. Any child element makes the two differ and
                        // sends the node down the heading branch.
                        if (node.InnerText == node.InnerXml)
                        {
                            printContents.Add(new PrintContent(node.Name, text, nLeft, nY));
                            printContents.Add(new PrintContent(node.InnerText, text, nLeft + 200, nY));
                            nY = nY + nHeight;
                        }
                        else
                        {
                            printContents.Add(new PrintContent(node.Name, title2, nLeft, nY));
                            nY = nY + nHeight;
                            // nY is passed by ref, so rows printed by the recursive call push down
                            // every row that follows at this level.
                            ScanAllNode(strBasePath + node.Name + "/", node.ChildNodes, nLeft + 10, ref nY, nHeight, text, title2);
                        }
                    }
                    else
                    {
                        // An empty element such as <X/> lands here, giving a row whose value
                        // column is empty.
                        printContents.Add(new PrintContent(node.Name, text, nLeft, nY));
                        printContents.Add(new PrintContent(node.InnerText, text, nLeft + 200, nY));
                        nY = nY + nHeight;
                    }
                }
            }

        }

        #endregion
        #region 恢复出厂设置
        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {

            // Asks for confirmation first because the copy below overwrites the live setting files
            // and cannot be undone from the dialog.
            string msg = MultiLanguageSet.GetString("ConfirmReset", "恢复后所有系统设置改变将不被保存，确定要恢复出厂设置吗？");
            string caption = MultiLanguageSet.GetString("Hint", "提示");
            if (MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The defaults are the files in the BaseSetting subfolder of the application
                // directory. Each one replaces the file with the same name in the application
                // directory.
                string basePath = AppDomain.CurrentDomain.BaseDirectory + "BaseSetting\\";
                if (Directory.Exists(basePath))
                {
                    DirectoryInfo pDir = new DirectoryInfo(basePath);
                    // Only files directly in BaseSetting are copied. Subfolders are not searched.
                    FileInfo[] fileArray = pDir.GetFiles("*.*");

                    foreach (FileInfo file in fileArray)
                    {
                        // The overwrite flag is true, so existing files are replaced. An I/O error
                        // here, for example a locked file, is not caught in this handler.
                        File.Copy(file.FullName, AppDomain.CurrentDomain.BaseDirectory + Path.GetFileName(file.FullName), true);
                    }
                    string success = MultiLanguageSet.GetString("Success001", "成功");
                    ErrorProcessing.ShowInfoDialog(btnReset.Text + success, "");
                    // Closed without saving, so its old values are not written over the defaults.
                    Close();
                }
                else
                {
                    // A missing BaseSetting folder is reported as a failure and nothing is
                    // changed. The dialog stays open.
                    string failed = MultiLanguageSet.GetString("Failed001", "失败");
                    ErrorProcessing.ShowInfoDialog(btnReset.Text + failed, "");
                }
            }

        }
        #endregion
        #region 设置参数导出

        /// <summary>
        /// 配置信息导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettingExport_Click(object sender, EventArgs e)
        {
            // The dialog opens in the Export subfolder of the application directory and offers
            // "Setupfile" as the default name with a .gzip filter.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "gzip files (*.gzip)|*.gzip";
            string InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "Export";

            saveFileDialog.InitialDirectory = InitialDirectory;
            saveFileDialog.FileName = "Setupfile";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string temp = MultiLanguageSet.GetString("Success001", "成功");
                string temp1 = MultiLanguageSet.GetString("Failed001", "失败");
                // ExportSetting returns true on success, and the message shows the button caption
                // followed by the localized success or failure word.
                bool flag = ExportSetting(saveFileDialog.FileName);
                ErrorProcessing.ShowInfoDialog(btnSettingExport.Text + (flag ? temp : temp1), "");
            }
        }
        /// <summary>
        /// Builds the file list, then compresses it into the target folder under the chosen file
        /// name. The application base directory is passed to GZip.Compress alongside the list.
        /// Success means the CompressionResult reports no errors.
        /// </summary>
        private bool ExportSetting(string fileName)
        {
            FileInfo[] fileInfo = getExportFileList();
            FileInfo file = new FileInfo(fileName);
            CompressionResult result = GZip.Compress(fileInfo, null, AppDomain.CurrentDomain.BaseDirectory, file.DirectoryName, file.Name);
            return !result.Errors;
        }

        /// <summary>
        ///  生成导出文件
        /// </summary>
        /// <returns></returns>
        private FileInfo[] getExportFileList()
        {
            //获取当前文件夹下的所有*.XML文件
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Only *.xml files at the top level of the application directory go into the export.
            // Subfolders such as BaseSetting and Export are left out.
            System.IO.FileInfo[] filenames = dirInfo.GetFiles("*.xml", SearchOption.TopDirectoryOnly);

            // One extra slot is reserved for the user config copy, so the array always holds
            // filenames.Length + 1 entries.
            FileInfo[] arrayfile = new FileInfo[filenames.Length + 1];

            for (int i = 0; i < filenames.Length; i++)
            {
                arrayfile[i] = filenames[i];
            }
            // The user config is copied next to the XML files under a fixed name so it can go into
            // the archive with them. A file by that name left from an earlier export is
            // overwritten.
            string configuser = AppDomain.CurrentDomain.BaseDirectory + "importusersetting001.config";
            // When the user config file does not exist, nothing is copied, but the fixed-name
            // entry is still appended below. Any file left at that name from an earlier export is
            // what gets listed.
            if (File.Exists(IXSANIXDataCenter.Default.UserConfigFilePath))
            {
                File.Copy(IXSANIXDataCenter.Default.UserConfigFilePath, configuser, true);
            }
            //将配置文件作为导出文件 
            arrayfile[filenames.Length] = new System.IO.FileInfo(configuser);
            filenames = arrayfile;

            return filenames;
        }
        #endregion
        #region 配置信息导入
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettingImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The open dialog starts in the application directory, not in Export where
                // btnSettingExport_Click saves by default.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "gzip files (*.gzip)|*.gzip";
                string InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

                openFileDialog.InitialDirectory = InitialDirectory;
                openFileDialog.FileName = "Setupfile";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {

                    // The flag here is the Errors value itself, so true means failure. That is the
                    // opposite of ExportSetting's return value.
                    bool flag = GZip.ImportSetting(openFileDialog.FileName).Errors;
                    // The import flag is set whether or not the import succeeded.
                    Common.IsClickImportButton = true;
                    string temp = MultiLanguageSet.GetString("Success001", "成功");
                    string temp1 = MultiLanguageSet.GetString("Failed001", "失败");
                    string temp2 = MultiLanguageSet.GetString("Restart001", "要生效请重启软件");
                    // On success the message also tells the user to restart for the settings to
                    // take effect. On failure only the failure word is shown and the dialog stays
                    // open.
                    ErrorProcessing.ShowInfoDialog(btnSettingImport.Text + (flag ? temp1 : temp + "," + temp2), "");
                    // After a successful import the dialog is closed at once so that it cannot
                    // save its in-memory values over the imported files.
                    if (!flag)
                    {
                        //强制退出
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged. No message is shown, so a failed import that
                // throws looks to the user as if nothing happened.
                ErrorProcessing.WriteErrorLog(ex.ToString());//文件被占用时一直无响应
            }
        }

        #endregion

        #region --------   通讯设置   --------
        private void rdoLocal_CheckedChanged(object sender, EventArgs e)
        {
            // The basic-settings button is usable only while the local option is selected.
            butBasicSet.Enabled = rdoLocal.Checked;
        }

        private void txtPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is rejected by default and then re-allowed only if it is an ASCII letter,
            // an ASCII digit or backspace ('\b'). Other characters, including spaces and non-ASCII
            // letters, are swallowed.
            e.Handled = true;
            if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
        }

        private void txtPostfix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same pattern as txtPrefix_KeyPress but narrower: only the digits 0-9 and backspace
            // get through.
            e.Handled = true;
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
        }

        private void chkSound_CheckedChanged(object sender, EventArgs e)
        {
            // Sound on enables the voice-type and prompt-span combos. The begin/end hour and
            // minute pickers and their labels appear only when sound is on and the span text
            // equals the localized "Continuous" string.
            bool soundOn = chkSound.Checked;
            comboBox_PromptVoiceType.Enabled = soundOn;
            comboBox_PromptSpan.Enabled = soundOn;
            // The comparison is against the same localized string used to fill the combo, so it
            // matches in any language as long as both use this key and default.
            string continuous = MultiLanguageSet.GetString("Continuous", " 连续提示");
            bool showTime = soundOn && comboBox_PromptSpan.Text == continuous;
            nudBeginHH.Visible = showTime;
            nudBeginMM.Visible = showTime;
            nudEndHH.Visible = showTime;
            nudEndMM.Visible = showTime;
            labela.Visible = showTime;
            labelb.Visible = showTime;
            labelc.Visible = showTime;
            labeld.Visible = showTime;
            labele_min.Visible = showTime;
            // Sound forces flashing on and locks that box. LoadBraletia applies the same rule when
            // the tab first loads.
            if (chkSound.Checked)
            {
                chkFlash.Checked = true;
                chkFlash.Enabled = false;
            }
            else
            {
                chkFlash.Enabled = true;
            }
        }

        private void btnCallServerConfig_Click(object sender, EventArgs e)
        {
            // The advanced settings form opens only after the password form returns OK. Cancelling
            // it does nothing.
            FormPcecgDemoPwd pwdForm = new FormPcecgDemoPwd();
            if (pwdForm.ShowDialog() == DialogResult.OK)
            {
                // The advanced form is told it is running in old-patient-form mode exactly when
                // Common.IsShowNewPatientForm is false.
                bool isOldPatientForm = false;
                if (!Common.IsShowNewPatientForm)
                {
                    isOldPatientForm = true;
                }
                FrmAdvancedSet advancedSet = new FrmAdvancedSet(false, isOldPatientForm);
                advancedSet.ShowDialog();
            }
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            // The product name passed on is "Release" when Common.ModelFlag contains the character
            // "3" and "viewer" otherwise. The same test is passed as the third constructor
            // argument.
            string product = "viewer";
            if (Common.ModelFlag.Contains("3"))
            {
                product = "Release";
            }
            ProductSetting productSetting = new ProductSetting(Common.IsBraletia, Common.IsConnectionPcecg, Common.ModelFlag.Contains("3"), Common.IsHL7, Common.IsGDT, Common.IsDicom, Common.IsHolterManagement, Common.IsGlasgow);
            productSetting.Procduct = product;
            productSetting.ShowDialog();
        }

        private void chkRegisterEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The registered-list box is editable only while registration is enabled.
            if (chkRegisterEnable.Checked)
            {
                textBox_registedList.Enabled = true;
            }
            else
            {
                textBox_registedList.Enabled = false;
            }
        }

        private void chkAllEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The text box is editable only while the matching check box is checked.
            if (chkAllEnable.Checked)
            {
                txtAll.Enabled = true;
            }
            else
            {
                txtAll.Enabled = false;
            }
        }

        private void comboBox_PromptSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            string continuous = MultiLanguageSet.GetString("Continuous", " 连续提示");
            // SelectedItem is used here, while chkSound_CheckedChanged reads the combo's Text.
            // Both are compared with the same localized "Continuous" string to decide whether the
            // time pickers are visible.
            bool showTime = chkSound.Checked && comboBox_PromptSpan.SelectedItem.ToString() == continuous;
            nudBeginHH.Visible = showTime;
            nudBeginMM.Visible = showTime;
            nudEndHH.Visible = showTime;
            nudEndMM.Visible = showTime;
            labela.Visible = showTime;
            labelb.Visible = showTime;
            labelc.Visible = showTime;
            labeld.Visible = showTime;
            labele_min.Visible = showTime;
        }
        #endregion

        #region 过滤掉&&的后面的字符
        private void txtCustom1_TextChanged(object sender, EventArgs e)
        {
            // Every '&' is stripped as it is typed or pasted. Setting Text raises TextChanged
            // again, and that second pass finds no '&' left.
            if (txtCustom1.Text.Contains("&"))
            {
                txtCustom1.Text = txtCustom1.Text.Replace("&", "");
            }
            // The limit is checked against commonClass.GetStringLength, while MaxLength counts
            // characters. When the measured length reaches 20, MaxLength is frozen at the current
            // character count, so no more can be typed. Below 20, the cap is 20 characters.
            if (commonClass.GetStringLength(txtCustom1.Text) >= 20)
            {
                txtCustom1.MaxLength = txtCustom1.Text.Length;
            }
            else
            {
                txtCustom1.MaxLength = 20;
            }
        }

        private void txtCustom2_TextChanged(object sender, EventArgs e)
        {
            // Same rules as txtCustom1_TextChanged: '&' is removed and the length is capped at 20
            // as measured by GetStringLength.
            if (txtCustom2.Text.Contains("&"))
            {
                txtCustom2.Text = txtCustom2.Text.Replace("&", "");
            }
            if (commonClass.GetStringLength(txtCustom2.Text) >= 20)
            {
                txtCustom2.MaxLength = txtCustom2.Text.Length;
            }
            else
            {
                txtCustom2.MaxLength = 20;
            }
        }

        private void textBox_CustomTitle_TextChanged(object sender, EventArgs e)
        {
            // Same capping scheme as the custom fields, with a limit of 40 and no '&' filtering.
            if (commonClass.GetStringLength(textBox_CustomTitle.Text) >= 40)
            {
                textBox_CustomTitle.MaxLength = textBox_CustomTitle.Text.Length;
            }
            else
            {
                textBox_CustomTitle.MaxLength = 40;
            }
        }
        #endregion

        #region 身高体重单位联动
        private void cmbHeightUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The height and weight unit combos are kept on the same index, so both hold the same
            // entry of their matching unit lists. The null checks skip the sync while either combo
            // has no bound value, for example while it is being filled.
            if (cmbHeightUnit.SelectedValue != null && cmbWeightUnit.SelectedValue != null)
            {
                // Setting the other combo raises its own SelectedIndexChanged, which copies the
                // index back. The index is already equal, so the back-and-forth stops after one
                // round.
                cmbWeightUnit.SelectedIndex = cmbHeightUnit.SelectedIndex;
            }
        }

        private void cmbWeightUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbHeightUnit.SelectedValue != null && cmbWeightUnit.SelectedValue != null)
            {
                // Mirror of cmbHeightUnit_SelectedIndexChanged so that changing either unit moves
                // the other.
                cmbHeightUnit.SelectedIndex = cmbWeightUnit.SelectedIndex;
            }
        }
        #endregion

        #region --------   条形码  设置    --------
        /// <summary>
        /// 只允许输入数字
        /// </summary>
        private void MaskText(TextBox txt)
        {
            // Only the last character is tested, since typing adds one character at a time. If it
            // does not parse as an int, that character is removed with Replace and the caret is
            // moved to the end of the text.
            int number = 0;
            // An empty text is left alone, which also keeps the indexing of the last character in
            // range.
            if (txt.Text != "")
            {
                string lastChar = txt.Text[txt.Text.Length - 1].ToString();
                if (!int.TryParse(lastChar, out number))
                {
                    txt.Text = txt.Text.Replace(lastChar, "");
                    // Changing Text resets the caret, so it is put back at the end to let typing
                    // continue there.
                    txt.Select(txt.Text.Length, 0);
                }
            }
        }

        /// <summary>
        /// Each start (S) and end (E) barcode position box below is limited to digits through
        /// MaskText.
        /// </summary>
        private void txtIdS_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtIdS);
        }

        private void txtIdE_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtIdE);
        }

        private void txtYearS_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtYearS);
        }

        private void txtYearE_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtYearE);
        }

        private void txtNameS_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtNameS);
        }

        private void txtNameE_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtNameE);
        }

        private void txtMonthS_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtMonthS);
        }

        private void txtMonthE_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtMonthE);
        }

        private void txtFamilyNameS_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtFamilyNameS);
        }

        private void txtFamilyNameE_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtFamilyNameE);
        }

        private void txtDayS_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtDayS);
        }

        private void txtDayE_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtDayE);
        }

        private void txtSexS_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtSexS);
        }

        private void txtSexE_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtSexE);
        }

        private void txtManCode_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtManCode);
        }

        private void txtWomanCode_TextChanged(object sender, EventArgs e)
        {
            MaskText(txtWomanCode);
        }
        #endregion

        #region --------   扫描枪初始化按钮    --------
        private void btninit_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the events fire, and handlers may change the static
                // Common.InitScanner. The success message below is shown only if it is still true
                // afterwards.
                Common.InitScanner = true;
                if (InitScannerEvent != null)
                {
                    InitScannerEvent();
                }
                if (ActiveScannerEvent != null)
                {
                    // Both events are invoked only when they have subscribers. The activate event
                    // is raised with null sender and args.
                    ActiveScannerEvent(null, null);
                }
                // When a scanner port is known, it is written as the value attribute of the first
                // child of the first PortSetting element in Scanner.xml, and the file is saved
                // back.
                if (Common.ScannerPort.HasValue)
                {
                    string scannerPath = AppDomain.CurrentDomain.BaseDirectory + "\\Scanner.xml";
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(File.ReadAllText(scannerPath));
                    doc.GetElementsByTagName("PortSetting").Item(0).ChildNodes[0].Attributes["value"].Value = Convert.ToString(Common.ScannerPort);
                    doc.Save(scannerPath);
                    // Ports are 1-based and combo indexes 0-based. For example, port 3 selects
                    // index 2, but only when the combo has at least 3 items. Otherwise the
                    // selection is left unchanged.
                    if (cboDevicePort.Items.Count > Convert.ToInt32(Common.ScannerPort) - 1)
                    {
                        cboDevicePort.SelectedIndex = Convert.ToInt32(Common.ScannerPort) - 1;
                    }
                }
                if (Common.InitScanner)
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("InitScanner", " 扫描枪初始化成功"), "");
                    // After a successful init the button is disabled, so initialization runs once
                    // per dialog instance.
                    btninit.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing or malformed Scanner.xml, is only logged, and no
                // success message appears.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        #endregion

        #region --------   Dicom通讯设置  --------
        private void btnECHO_Click(object sender, EventArgs e)
        {
            // Echo-tests the storage target with the local AE title and the store AE, IP and port
            // as entered.
            EchoDicom(txtclientae_H.Text, storeAE.Text, storeIp.Text, storePort.Text, "DICOM");
        }
        private void chkstore_Click(object sender, EventArgs e)
        {
            // The store panel stays enabled while any of the four store options (store, diagnose
            // store, sample store, create ECG SR) is checked. It is disabled only when all four
            // are off.
            if (chkstore.Checked)
            {
                pnlstore.Enabled = true;
            }
            else if (!chkDiagnoseStore.Checked && !chksampleStore.Checked && !ckbCreateECGSR.Checked)
            {
                pnlstore.Enabled = false;
            }
            else
            {
                pnlstore.Enabled = true;
            }
        }
        private void chkDiagnoseStore_CheckedChanged(object sender, EventArgs e)
        {
            // Runs the one-time file-output initialisation first, so that it happens before, not
            // after, the check box assignments below.
            LoadFileOutput();
            if (chkDiagnoseStore.Checked)
            {
                pnlstore.Enabled = true;
                // Checking diagnose-store also checks DICOM output on diagnosis. Clearing it
                // always clears that box, whatever state the other store options are in.
                ckbDICOMOutputWhenDiagnose.Checked = true;
            }
            else if (!chkstore.Checked && !chksampleStore.Checked && !ckbCreateECGSR.Checked)
            {
                pnlstore.Enabled = false;
                ckbDICOMOutputWhenDiagnose.Checked = false;
            }
            else
            {
                pnlstore.Enabled = true;
                ckbDICOMOutputWhenDiagnose.Checked = false;
            }
        }

        private void chksampleStore_CheckedChanged(object sender, EventArgs e)
        {
            LoadFileOutput();
            if (chksampleStore.Checked)
            {
                pnlstore.Enabled = true;
                // ckbDICOMOutputAfterSample is shared with chkstore. Clearing sample store leaves
                // it checked while chkstore is still checked and clears it otherwise. For example,
                // store on and sample off keeps it checked, while store off and diagnose on clears
                // it.
                ckbDICOMOutputAfterSample.Checked = true;
            }
            else if (!chkstore.Checked && !chkDiagnoseStore.Checked && !ckbCreateECGSR.Checked)
            {
                pnlstore.Enabled = false;
                ckbDICOMOutputAfterSample.Checked = false;
            }
            else if (chkstore.Checked)
            {
                pnlstore.Enabled = true;
                ckbDICOMOutputAfterSample.Checked = true;
            }
            else
            {
                pnlstore.Enabled = true;
                ckbDICOMOutputAfterSample.Checked = false;
            }
        }

        private void btnworklist_Click(object sender, EventArgs e)
        {
            // Echo-tests the worklist server with the client AE for that service and the worklist
            // AE, IP and port.
            EchoDicom(txtclientae_C.Text, txtDicomWorklistAE.Text, txtworklistIp.Text, txtDicomWorklistPort.Text, "DICOM");

        }
        #endregion
        #region

        /// <summary>
        /// Each LoadX helper below uses its own flag so that its init calls run at most once per
        /// dialog, even when reached both from a tab change and from a handler.
        /// </summary>
        private void LoadDispSet()
        {
            if (!dispSet)
            {
                dispSet = true;
                InitDisplaySetting();
            }
        }

        private void LoadBraletia()
        {
            if (!braletia)
            {
                braletia = true;
                // In old-patient-form mode the exam device controls are hidden and the four "after
                // sample" output boxes are relabelled as output after data is received.
                if (!Common.IsShowNewPatientForm)
                {
                    HideExamDevice();
                    ckbSCPOutputAfterSample.Text = ckbPDFOutputAfterSample.Text = ckbDICOMOutputAfterSample.Text = ckbFDAXMLOutputAfterSample.Text = MultiLanguageSet.GetString("OutPutAfterReceive", "数据接收后自动输出");
                }
                InitCommunicationSetting();
                // Applies the rule that sound forces flashing on, once the communication settings
                // have been loaded into the controls.
                if (chkSound.Checked)
                {
                    chkFlash.Checked = true;
                    chkFlash.Enabled = false;
                }
                else
                {
                    chkFlash.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Can run before the file-output tab is ever shown, because the store check box handlers
        /// call it. The inner flag keeps the report, file name and output init to one run.
        /// </summary>
        private void LoadFileOutput()
        {
            if (!fileoutput)
            {
                fileoutput = true;
                InitReportData();
                InitDicomReportData();
                InitFileName();
                if (!Common.IsShowNewPatientForm)
                {
                    ckbSCPOutputAfterSample.Text = ckbPDFOutputAfterSample.Text = ckbDICOMOutputAfterSample.Text = ckbFDAXMLOutputAfterSample.Text = MultiLanguageSet.GetString("OutPutAfterReceive", "数据接收后自动输出");
                }
                InitFileOutputSetting();
            }
            // The demo lock-out sits outside the one-time guard and is applied on every call. The
            // output and ECG SR boxes therefore stay disabled after handlers have touched them.
            if (Common.IsPcecgDemo)
            {
                ckbSCPOutputAfterSample.Enabled = false;
                ckbSCPOutputWhenDiagnose.Enabled = false;
                ckbPDFOutputAfterSample.Enabled = false;
                ckbPDFOutputWhenDiagnose.Enabled = false;
                ckbFDAXMLOutputAfterSample.Enabled = false;
                ckbFDAXMLOutputWhenDiagnose.Enabled = false;
                ckbDICOMOutputAfterSample.Enabled = false;
                ckbDICOMOutputWhenDiagnose.Enabled = false;
                ckbCreateECGSR.Enabled = false;
            }
        }

        private void LoadGDT()
        {
            if (!gdt)
            {
                gdt = true;
                InitGDT();
            }
        }
        private void LoadDicom()
        {
            if (!dicom)
            {
                dicom = true;
                InitDicom();
                InitDicomWorklistSetting();
                InitMPPSSetting();
                InitStorageCommitmentSetting();
                // Focus goes to the use-worklist check box once the DICOM worklist, MPPS and
                // storage commitment settings are loaded.
                ckbUseDicomWorklist.Focus();
            }
        }
        private void LoadScanner()
        {
            if (!scanner)
            {
                scanner = true;
                InitBarcode();
            }
        }

        private void LoadOther()
        {
            if (!other)
            {
                other = true;
                InitDateLanguage();
                InitPressureUnit();
                InitHeightUnit();
                InitWeightUnit();
                InitDateFormat();
                InitSkin();
                InitFunAndAlgorithm();
            }
        }
        private void tabControlCommon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs are matched by control Name. Any tab not listed, such as the basic and display
            // tabs, falls to default and shares the single IsLoadDefault flag.
            switch (tabControlCommon.SelectedTab.Name)
            {
                case "tabPage_otherSetting":
                    // For each tab the page-level flag guards the LoadPageX call, and the LoadX
                    // helper has its own flag. For example, LoadFileOutput may already have run
                    // from a store check box while LoadPageFileOutput still runs on the first
                    // visit to the tab.
                    if (IsLoadOtherSetting == false)
                    {
                        // Unlike the other cases, this flag is set only after both loads return.
                        // An exception inside them leaves it false, so the load is tried again on
                        // the next visit.
                        LoadOtherSetting();
                        LoadOther();
                        IsLoadOtherSetting = true;
                    }
                    break;
                case "tabPageBarCode":
                    if (IsLoadBarCode == false)
                    {
                        IsLoadBarCode = true;
                        LoadPageBarCode();
                        LoadScanner();
                    }
                    break;
                case "tabPageDicomWorklist":
                    if (IsLoadDicomWorklist == false)
                    {
                        IsLoadDicomWorklist = true;
                        LoadPageDicomWorklist();
                        LoadPageMPPS();
                        LoadPageStorageCommitment();
                        LoadDicom();
                    }
                    break;
                case "tabPageGdt":
                    if (IsLoadGdt == false)
                    {
                        IsLoadGdt = true;
                        LoadPageGdt();
                        LoadGDT();
                    }
                    break;
                case "tabPageFileOutput":
                    if (IsLoadFileOutPut == false)
                    {
                        IsLoadFileOutPut = true;
                        LoadPageFileOutput();
                        LoadFileOutput();
                    }
                    break;
                case "tabPageCommunicationSetting":
                    if (IsLoadCommunicationSetting == false)
                    {
                        IsLoadCommunicationSetting = true;
                        LoadCommunicationSetting();
                        LoadBraletia();
                        // The deliver-on-diagnosis box is set straight from systemSetting after
                        // the communication controls are loaded.
                        ckbDeliveryWhenDiagnose.Checked = systemSetting.IsDeliveryWhenDiagnose;
                    }
                    break;

                case "tabPageHL7Setting":
                    if (IsLoadHL7 == false)
                    {
                        IsLoadHL7 = true;
                        LoadHL7Text();
                    }
                    break;
                default:
                    if (IsLoadDefault == false)
                    {
                        IsLoadDefault = true;
                        LoadDisplaySetting();
                        LoadDispSet();
                    }
                    break;
            }
        }

        private void chkstore_CheckedChanged(object sender, EventArgs e)
        {
            LoadFileOutput();
            if (chkstore.Checked)
            {
                pnlstore.Enabled = true;
                ckbDICOMOutputAfterSample.Checked = true;
            }
            else if (!chkDiagnoseStore.Checked && !chksampleStore.Checked && !ckbCreateECGSR.Checked)
            {
                pnlstore.Enabled = false;
                ckbDICOMOutputAfterSample.Checked = false;
            }
            else if (chksampleStore.Checked)
            {
                pnlstore.Enabled = true;
                ckbDICOMOutputAfterSample.Checked = true;
            }
            else
            {
                pnlstore.Enabled = true;
                ckbDICOMOutputAfterSample.Checked = false;
            }
        }
        #endregion

        /// <summary>
        /// 国际化刷新
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            try
            {
                // Re-reads every tab caption and its tooltip, plus the OK and Cancel buttons, from
                // the language resources. Each key's default text is used when no translation is
                // found.
                this.Text = MultiLanguageSet.GetString("label_Setting", "系统设置");
                //常用设置
                tabPage_basicSetting.Text = MultiLanguageSet.GetString("tabPage_basicSetting", "基本设置");
                tabPage_basicSetting.ToolTipText = MultiLanguageSet.GetString("tabPage_basicSetting", "基本设置");
                //基础设置
                tabPage_displaySetting.Text = MultiLanguageSet.GetString("tabPage_displaySetting", "显示设置");
                tabPage_displaySetting.ToolTipText = MultiLanguageSet.GetString("tabPage_displaySetting", "显示设置");
                //通讯设置
                tabPageCommunicationSetting.Text = MultiLanguageSet.GetString("tabPageCommunicationSetting", "通讯设置");
                tabPageCommunicationSetting.ToolTipText = MultiLanguageSet.GetString("tabPageCommunicationSetting", "通讯设置");
                //文件输出设置

                tabPageFileOutput.Text = MultiLanguageSet.GetString("tabPageFileOutput", "文件输出设置");
                tabPageFileOutput.ToolTipText = MultiLanguageSet.GetString("tabPageFileOutput", "文件输出设置");
                //GDT
                tabPageGdt.Text = MultiLanguageSet.GetString("tabPageGdt", "GDT设置");
                tabPageGdt.ToolTipText = MultiLanguageSet.GetString("tabPageGdt", "GDT设置");
                //Dicom                
                tabPageDicomWorklist.Text = MultiLanguageSet.GetString("tabPageDicomWorklist", "Dicom设置");
                tabPageDicomWorklist.ToolTipText = MultiLanguageSet.GetString("tabPageDicomWorklist", "Dicom设置");
                //条形码
                tabPageBarCode.Text = MultiLanguageSet.GetString("tabPageBarCode", "条形码设置");
                tabPageBarCode.ToolTipText = MultiLanguageSet.GetString("tabPageBarCode", "条形码设置");
                //其他设置
                tabPage_otherSetting.Text = MultiLanguageSet.GetString("tabPage_otherSetting", "其他设置");
                tabPage_otherSetting.ToolTipText = MultiLanguageSet.GetString("tabPage_otherSetting", "其他设置");
                button_cancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
                button_ok.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");

                tabPageHL7Setting.Text = MultiLanguageSet.GetString("tabPageHL7Setting", "HL7设置");
                tabPageHL7Setting.ToolTipText = MultiLanguageSet.GetString("tabPageHL7Setting", "HL7设置");
                chkAutoPrintAfterSample.Text = MultiLanguageSet.GetString("AutoPrintAfterSampleFinish", "采集完成后自动打印");
                //证书
                ixsanixButtonImportCertificate.Text = MultiLanguageSet.GetString("ImportCertificate", "导入证书");
                // Tooltips are switched on so that the tab tooltips set above, which repeat the
                // captions, are shown on hover.
                tabControlCommon.ShowToolTips = true;
                // Basic settings are reloaded after the captions are set. Any error here or above
                // goes to ProcessError rather than only to the log.
                LoadBasic();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        #region 初始化皮肤
        private void InitSkin()
        {
            try
            {
                gbskin.Text = MultiLanguageSet.GetString("systemSkin", "系统主题");
                // The skin table has key "0" for the bright skin and key "1" for the classic skin.
                // The selection below is made by row index, so it relies on the row order matching
                // the key values.
                DataTable dt = Common.GetDataTable();
                dt.Rows.Add(new object[] { "0", MultiLanguageSet.GetString("skin2", "亮丽") });
                dt.Rows.Add(new object[] { "1", MultiLanguageSet.GetString("skin1", "经典") });

                cboskin.DataSource = dt;
                cboskin.DisplayMember = "value";
                cboskin.ValueMember = "key";
                if (string.IsNullOrEmpty(systemSetting.Skin) == false)
                {
                    // The stored skin string is parsed as the row index. For example, "0" selects
                    // the bright skin. A non-numeric or out-of-range value throws and is only
                    // logged.
                    cboskin.SelectedIndex = Convert.ToInt32(systemSetting.Skin);
                }
                else
                {
                    // With no stored skin, index 1, the classic skin, is chosen.
                    cboskin.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        #endregion

        #region 功能&&算法 设置
        private void InitFunAndAlgorithm()
        {
            try
            {
                //功能&&算法
                ixsanixGroupBoxFunctionAndAlgorithm.Text = MultiLanguageSet.GetString("ixsanixGroupBoxFunctionAndAlgorithm", "功能&算法设置");
                labelNormalAutoDiag.Text = MultiLanguageSet.GetString("labelNormalAutoDiag", "常规自动诊断");
                labelAdvanceAutoDiag.Text = MultiLanguageSet.GetString("labelAdvanceAutoDiag", "高级功能自动诊断");
                #region 常规自动诊断选择
                // Items are cleared first so that repeated calls do not duplicate them. The item
                // order fixes the meaning of the stored value: 0 is on, 1 is off and 2 is
                // show-normal-ECG-only.
                comboBoxNormalDiag.Items.Clear();
                comboBoxNormalDiag.Items.Add(MultiLanguageSet.GetString("AutoDiagOn", "开启"));
                comboBoxNormalDiag.Items.Add(MultiLanguageSet.GetString("FuncClosed", "关闭"));
                comboBoxNormalDiag.Items.Add(MultiLanguageSet.GetString("DispalyNormalEcg", "只显示正常心电图"));
                // The stored setting is used directly as the index. A value outside 0-2 throws,
                // which skips the rest of this method and is logged.
                comboBoxNormalDiag.SelectedIndex = pcecgSetting.NormalAutoDiagnosis;
                #endregion

                #region 高级功能自动诊断
                // The advanced combo has only on (0) and off (1), so a stored value of 2 or more
                // throws here.
                comboBoxAdvanceDiag.Items.Clear();
                comboBoxAdvanceDiag.Items.Add(MultiLanguageSet.GetString("AutoDiagOn", "开启"));
                comboBoxAdvanceDiag.Items.Add(MultiLanguageSet.GetString("FuncClosed", "关闭"));
                //高级功能只开启和关闭两项
                comboBoxAdvanceDiag.SelectedIndex = pcecgSetting.AdvancedAutoDiagnosis;
                #endregion

                #region 功能&&算法设置各个 Lable 设置 tooltip
                // A tooltip is attached to the normal auto-diagnosis label through UIHelper,
                // passing the label's own text and the form's font.
                UIHelper.SetControlTooptipWhenCanShowAllText(tip, labelNormalAutoDiag, labelNormalAutoDiag.Text, labelNormalAutoDiag.Text, this.Font);
                #endregion
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        #endregion
    }
}
