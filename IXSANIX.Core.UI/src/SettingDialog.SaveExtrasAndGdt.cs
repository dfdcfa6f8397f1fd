/*
 * Reads the settings dialog's controls and writes the results into the shared setting objects. It
 * also keeps the file-naming combo boxes distinct, collects combo box validation errors, handles
 * the signature image and thumbnail, and loads and saves the DICOM worklist and GDT pages. Each
 * Save method returns false on bad input or a logged exception, so the caller can tell which step
 * failed. Several Save methods set the shared isNeedRestart flag and pass a group or tab caption
 * to AddModifiedSettingNeedToRestartToValid. That flag is only ever set to true here, so once one
 * step sets it, later steps that check it also report their own captions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using MultiLanguageLibrary;
using System.Drawing;
using System.IO;
using IXSANIX.Core.UI.Setting;
using System.Data;




namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 通用设置
    /// </summary>
    public partial class SettingDialog : Form
    {

        #region Save额外的方法
        /// <summary>
        /// 保存自定义2
        /// </summary>
        /// <returns>保存结果</returns>
        private bool SaveCustomSecondName()
        {
            // Starts as true; each failure path below turns it to false, and it is returned at the
            // end.
            bool bFlag = true;
            try
            {
                string secondName = this.txtCustom2.Text.Trim();


                Common common = new Common();
                // The limit is 20 as measured by Common.GetStringLength; a longer name shows a
                // warning and nothing is written.
                if (common.GetStringLength(secondName) <= 20)
                {
                    // The database update decides the result: if UpdateCustomTitle reports
                    // failure, the method returns false and the two setting objects below are not
                    // touched.
                    if (AcSystemSetting.GetInstance().UpdateCustomTitle("2", secondName))
                    {
                        // A fresh search-setting instance gets Custom2 set to true after the title
                        // is stored; Save is not called on it here.
                        IXSANIX.Core.UI.Setting.FormUnitedSearchSetting s = new IXSANIX.Core.UI.Setting.FormUnitedSearchSetting();

                        s.Custom2 = true;

                        // The trimmed name is also copied onto a new PcecgXml instance, so that
                        // object's CustomSecondName matches what went into the database.
                        IXSANIX.Core.Data.PcecgXml xml = new IXSANIX.Core.Data.PcecgXml();
                        xml.CustomSecondName = secondName;

                        bFlag = true;
                    }
                    else
                    {
                        bFlag = false;
                    }
                }
                else
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("CustomSecondNameRunOver", "保存自定义2失败，长度超过范围"), string.Empty);
                    bFlag = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their stack trace, not shown, and the method reports
                // failure.
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }

            return bFlag;
        }

        /// <summary>
        /// 保存记忆1
        /// </summary>
        /// <returns></returns>
        private bool SaveMemoryFirst()
        {
            bool bFlag = true;
            try
            {
                IXSANIX.Core.UI.Setting.FormPatientInfoSetting setting;

                // Each call builds its own FormPatientInfoSetting, sets only the Custom1 memory
                // flag from checkBox1 and saves at once, so this step is independent of the other
                // Save methods.
                setting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
                if (this.checkBox1.Checked)
                {
                    setting.Custom1Memery = true;
                }
                else
                {
                    setting.Custom1Memery = false;
                }

                setting.Save();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }

            return bFlag;
        }

        /// <summary>
        /// 保存记忆2
        /// </summary>
        /// <returns></returns>
        private bool SaveMemorySecond()
        {
            bool bFlag = true;
            try
            {
                IXSANIX.Core.UI.Setting.FormPatientInfoSetting setting;

                // Same pattern as SaveMemoryFirst, but for the Custom2 memory flag driven by
                // checkBox2.
                setting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
                if (checkBox2.Checked)
                {
                    setting.Custom2Memery = true;
                }
                else
                {
                    setting.Custom2Memery = false;
                }

                setting.Save();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }

            return bFlag;
        }

        /// <summary>
        /// 保存日期格式、时间格式
        /// </summary>
        /// <returns>返回保存结果</returns>
        private bool SaveDateFormat()
        {
            // Date and time codes are written to two places: this PcecgXml instance and the shared
            // systemSetting. A restart is flagged when either store changes.
            IXSANIX.Core.Data.PcecgXml setting = new IXSANIX.Core.Data.PcecgXml();
            bool bFlag = true;
            try
            {
                #region 如果设置的日期格式与原始不同则重启

                // Combo text maps to a code: "yyyy-MM-dd" is "0", "MM-dd-yyyy" is "1" and
                // "dd-MM-yyyy" is "2". For example, choosing "dd-MM-yyyy" when both stores hold
                // "0" sets both to "2" and flags a restart.
                if (this.comboBox_Date.Text.Trim() == "yyyy-MM-dd")
                {
                    if (this.systemSetting.DateSetting != "0")
                    {
                        this.systemSetting.DateSetting = "0";
                        this.isNeedRestart = true;
                    }
                    if (setting.DateFormat != "0")
                    {
                        setting.DateFormat = "0";
                        this.isNeedRestart = true;
                    }
                }
                else if (this.comboBox_Date.Text.Trim() == "MM-dd-yyyy")
                {
                    if (this.systemSetting.DateSetting != "1")
                    {
                        this.systemSetting.DateSetting = "1";
                        this.isNeedRestart = true;
                    }
                    if (setting.DateFormat != "1")
                    {
                        setting.DateFormat = "1";
                        this.isNeedRestart = true;
                    }
                }
                else if (this.comboBox_Date.Text.Trim() == "dd-MM-yyyy")
                {
                    if (this.systemSetting.DateSetting != "2")
                    {
                        this.systemSetting.DateSetting = "2";
                        this.isNeedRestart = true;
                    }
                    if (setting.DateFormat != "2")
                    {
                        setting.DateFormat = "2";
                        this.isNeedRestart = true;
                    }
                }
                else
                {
                    // Text that matches none of the three formats resets both stores to "0",
                    // returns false and does not set the restart flag.
                    this.systemSetting.DateSetting = "0";
                    setting.DateFormat = "0";
                    bFlag = false;
                }

                #endregion



                #region 如果时间格式不同则重启
                // The two stores use opposite time codes. For 24-hour time,
                // systemSetting.TimeSetting is "0" but PcecgXml.TimeFormat is "1"; for 12-hour
                // time it is "1" and "0". Swapping them in one place alone would break the match.
                if (this.comboBox_Time.Text.Trim() == MultiLanguageSet.GetString("TimeFormatA", "24小时制"))
                {
                    if (this.systemSetting.TimeSetting != "0")
                    {
                        this.systemSetting.TimeSetting = "0";
                        this.isNeedRestart = true;
                    }
                    if (setting.TimeFormat != "1")
                    {
                        setting.TimeFormat = "1";
                        this.isNeedRestart = true;
                    }
                }
                else if (this.comboBox_Time.Text.Trim() == MultiLanguageSet.GetString("TimeFormatB", "12小时制"))
                {
                    if (this.systemSetting.TimeSetting != "1")
                    {
                        this.systemSetting.TimeSetting = "1";
                        this.isNeedRestart = true;
                    }
                    if (setting.TimeFormat != "0")
                    {
                        setting.TimeFormat = "0";
                        this.isNeedRestart = true;
                    }
                }
                else
                {
                    // Unrecognised time text sets both stores to "0" and returns false.
                    this.systemSetting.TimeSetting = "0";
                    setting.TimeFormat = "0";
                    bFlag = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }

            // Tests the shared flag, not a local change, so a restart already flagged by an
            // earlier save step also adds this group's caption.
            if (this.isNeedRestart == true)
            {
                this.AddModifiedSettingNeedToRestartToValid(this.groupBox_DateTimeSetting.Text);
            }

            return bFlag;
        }

        /// <summary>
        /// 保存功能算法
        /// </summary>
        /// <returns>返回保存结果</returns>
        private bool SaveFunAndAlgorithm()
        {
            bool bFlag = true;
            try
            {
                // Raw SelectedIndex values are stored, so -1 is stored when nothing is selected.
                this.pcecgSetting.NormalAutoDiagnosis = this.comboBoxNormalDiag.SelectedIndex;
                this.pcecgSetting.AdvancedAutoDiagnosis = this.comboBoxAdvanceDiag.SelectedIndex;

                // Normal diagnosis indexes 0, 1 and 2 are passed to the broker as "0", "1" and "2"
                // with false for the normal path; any other index, including -1, makes no broker
                // call.
                switch (this.comboBoxNormalDiag.SelectedIndex)
                {
                    case 0: //室内心电图
                        SetBrokerRemoveAutoDiagnosisFromECG("0", false);
                        break;
                    case 1: //医生诊断
                        SetBrokerRemoveAutoDiagnosisFromECG("1", false);
                        break;
                    case 2: //自动诊断
                        SetBrokerRemoveAutoDiagnosisFromECG("2", false);
                        break;
                }

                // The advanced path has two states: index 0 sends "0", and every other index,
                // including -1, sends "1", each with true for the advanced flag.
                if (this.comboBoxAdvanceDiag.SelectedIndex == 0)
                {
                    SetBrokerRemoveAutoDiagnosisFromECG("0", true);
                }
                else
                {
                    SetBrokerRemoveAutoDiagnosisFromECG("1", true);
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }
            return bFlag;
        }

        /// <summary>
        /// 保存自动分析
        /// </summary>
        /// <returns>保存结果</returns>
        private bool SaveAutoAnalyse()
        {
            bool bFlag = true;
            try
            {
                // AutoAnalysis is stored as the string "1" or "0", not as a bool.
                if (this.checkBox_AutoAnalyse.Checked)
                {
                    this.pcecgSetting.AutoAnalysis = "1";
                }
                else
                {
                    this.pcecgSetting.AutoAnalysis = "0";
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }
            return bFlag;
        }

        /// <summary>
        /// 保存执行程序
        /// </summary>
        /// <returns>保存结果</returns>
        private bool SaveExecuteProgram()
        {
            // Reports success without reading controls or writing any setting.
            return true;
        }

        /// <summary>
        /// 保存文件命名方式
        /// </summary>
        /// <returns></returns>
        private bool SaveFileName()
        {
            bool bFlag = true;
            try
            {
                // Rejected only when all five boxes are empty after trimming; if at least one
                // holds a value, the empty ones are saved as "-1".
                if (string.IsNullOrEmpty(this.comboBox_FileNameA.Text.Trim())
                    && string.IsNullOrEmpty(this.comboBox_FileNameB.Text.Trim())
                    && string.IsNullOrEmpty(this.comboBox_FileNameC.Text.Trim())
                    && string.IsNullOrEmpty(this.comboBox_FileNameD.Text.Trim())
                    && string.IsNullOrEmpty(this.comboBox_FileNameE.Text.Trim()))
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("FileNameCannotBeNull", "文件命名方式不能为空！"), string.Empty);
                    bFlag = false;
                }
                else
                {
                    // Each call also appends "." and the code to this.FileName, so the order A to
                    // E here decides the order of that suffix.
                    this.systemSetting.FileNameA = this.GetFileNameSettingValue(this.comboBox_FileNameA);
                    this.systemSetting.FileNameB = this.GetFileNameSettingValue(this.comboBox_FileNameB);
                    this.systemSetting.FileNameC = this.GetFileNameSettingValue(this.comboBox_FileNameC);
                    this.systemSetting.FileNameD = this.GetFileNameSettingValue(this.comboBox_FileNameD);
                    this.systemSetting.FileNameE = this.GetFileNameSettingValue(this.comboBox_FileNameE);
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }
            return bFlag;
        }

        /// <summary>
        /// 保存批量分析
        /// </summary>
        /// <returns></returns>
        private bool SaveBatchDiagnose()
        {
            bool bFlag = true;
            try
            {
                // Copies the check state straight into systemSetting.IsBatchDiagnose; nothing is
                // persisted in this method.
                if (this.checkBox_BatchDiagnose.Checked)
                {
                    this.systemSetting.IsBatchDiagnose = true;
                }
                else
                {
                    this.systemSetting.IsBatchDiagnose = false;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }
            return bFlag;
        }

        /// <summary>
        /// 保存ID生成方式
        /// </summary>
        /// <returns></returns>
        private bool SaveBuildIDType()
        {
            bool bFlag = true;
            try
            {
                // For Auto and Manual, the restart flag is set only when the stored type actually
                // changes.
                if (this.rdoBuildIDAuto.Checked)
                {
                    if (this.systemSetting.BuildIDType != "Auto")
                    {
                        this.systemSetting.BuildIDType = "Auto";
                        isNeedRestart = true;
                    }
                }
                else if (this.rdoBuildIDManual.Checked)
                {
                    if (this.systemSetting.BuildIDType != "Manual")
                    {
                        this.systemSetting.BuildIDType = "Manual";
                        isNeedRestart = true;
                    }
                }
                else if (this.rdoBuildIDAccumulative.Checked)
                {
                    // Accumulative counts as changed if the type, the prefix or the postfix text
                    // differs from what is stored, so editing only the prefix also triggers a save
                    // and a restart.
                    if (this.systemSetting.BuildIDType != "Accumulative"
                        || this.systemSetting.BuildIDPrefix != this.txtPrefix.Text
                        || this.systemSetting.BuildIDPostfix != this.txtPostfix.Text)
                    {
                        this.systemSetting.BuildIDType = "Accumulative";
                        // An empty postfix shows a hint and returns false. The type has already
                        // been set to Accumulative and the restart flag is still set, but prefix
                        // and postfix keep their old values.
                        if (!string.IsNullOrEmpty(txtPostfix.Text))
                        {
                            this.systemSetting.BuildIDPrefix = this.txtPrefix.Text;
                            this.systemSetting.BuildIDPostfix = this.txtPostfix.Text;
                        }
                        else
                        {
                            string msg = MultiLanguageSet.GetString("PleaseInputIDAddValue", "请输入累加ID的初始值！");
                            string title = MultiLanguageSet.GetString("Hint", "提示");
                            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            bFlag = false;
                        }
                        isNeedRestart = true;
                    }
                }
                else
                {
                    // With no radio checked, the type falls back to "Auto" without flagging a
                    // restart.
                    this.systemSetting.BuildIDType = "Auto";
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }
            // Uses the shared flag, so an earlier step's restart also records this group's
            // caption.
            if (isNeedRestart == true)
            {
                this.AddModifiedSettingNeedToRestartToValid(this.ixsanixGroupBox11.Text);
            }
            return bFlag;
        }

        /// <summary>
        /// 保存工作模式
        /// </summary>
        /// <returns></returns>
        private bool SaveWorkMode()
        {
            bool bFlag = true;
            AccessFileSetting setting = new AccessFileSetting();
            try
            {
                // Starts from the current mode and changes it only when rdoLocal is checked, so
                // leaving rdoLocal unchecked keeps whatever mode is stored.
                string mode = dbType.WorkMode;
                if (this.rdoLocal.Checked)
                {
                    mode = "Local";
                }

                // The restart flag and the group caption are recorded only when the mode really
                // changes, for example from another mode to "Local".
                if (mode != dbType.WorkMode)
                {
                    dbType.WorkMode = mode;
                    this.isNeedRestart = true;
                    AddModifiedSettingNeedToRestartToValid(this.ixsanixGroupBox12.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                bFlag = false;
            }
            return bFlag;
        }

        /// <summary>
        /// 设置主窗体中Holter入口是否显示
        /// </summary>
        /// <param name="bFlag">是否显示</param>
        private void SetHolterAnalyseShow(bool bFlag)
        {
            // Does nothing when the main form reference is null.
            if (UcSearch.MainForm != null)
            {
                // Walks a fixed chain of names: tableLayoutPanelMain, then panel_ToolBar, then the
                // Holter label and picture box. If a name is missing, nothing is changed; a
                // control with one of these names but of another type makes the direct cast throw.
                foreach (Control control in UcSearch.MainForm.Controls)
                {
                    if (control.Name == "tableLayoutPanelMain")
                    {
                        //查看主窗体的方法如下匹配
                        TableLayoutPanel tableLayoutPanel = (TableLayoutPanel)control;
                        foreach (Control tableLayoutControl in tableLayoutPanel.Controls)
                        {
                            if (tableLayoutControl.Name == "panel_ToolBar")
                            {
                                Panel panelToolBar = (Panel)tableLayoutControl;
                                foreach (Control panelControl in panelToolBar.Controls)
                                {
                                    if (panelControl.Name == "label_Holter")
                                    {
                                        panelControl.Visible = bFlag;
                                    }
                                    if (panelControl.Name == "pictureBox_Holter")
                                    {
                                        panelControl.Visible = bFlag;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据数据库表格中的英文缩写获取某一类型的英文
        /// </summary>
        /// <param name="combox">ComboBox控件</param>
        /// <returns></returns>
        private string GetFileNameSettingValue(ComboBox combox)
        {
            // Maps the localized combo text to a numeric code: empty is "-1", patient ID "0", exam
            // time "1", name "2", age "3", sex "4", first name "5", last name "6", request number
            // "7". Any text not in the list also gives "-1".
            string fileNameValue = "-1";
            if (combox.Text.Trim() == string.Empty)      //提交的为 无
            {
                fileNameValue = "-1";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("PatientID", "病人ID"))       //提交的为 病人ID
            {
                fileNameValue = "0";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("Exam_Datetime", "检查时间")) //提交的为 检查时间
            {
                fileNameValue = "1";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("Chinese_Name", "姓名"))       //提交的为 姓名
            {
                fileNameValue = "2";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("Age", "年龄"))               //提交的为 年龄
            {
                fileNameValue = "3";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("Sex", "性别"))             //提交的为 性别
            {
                fileNameValue = "4";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("lblName", "名字"))       //提交的为 名字
            {
                fileNameValue = "5";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("LastName", "姓"))       //提交的为 姓
            {
                fileNameValue = "6";
            }
            else if (combox.Text.Trim() == MultiLanguageSet.GetString("Req_ID", "申请号"))       //提交的为 申请号
            {
                fileNameValue = "7";
            }
            else
            {
                fileNameValue = "-1";
            }


            // Side effect: each call grows this.FileName. For example, with A set to patient ID, B
            // to exam time and C to E empty, the five calls in SaveFileName append
            // ".0.1.-1.-1.-1".
            this.FileName = this.FileName + "." + fileNameValue;
            return fileNameValue;
        }

        /// <summary>
        /// 判断是否是和其他三个同样的项
        /// </summary>
        /// <param name="combox">指定的控件</param>
        /// <returns>True表示相同，false表示不同</returns>
        private bool IsComBoxSameItem(ComboBox combox)
        {
            // Compares the box with every other ComboBox in tableLayoutPanel3 by trimmed text. Two
            // empty boxes also count as equal, but clearing an empty box changes nothing.
            foreach (Control item in this.tableLayoutPanel3.Controls)
            {
                if (item.Name != combox.Name && combox.GetType() == item.GetType() && (item as ComboBox).Text.Trim() == combox.Text.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Save额外的方法

        #region 计数字典中的值用的方法

        /// <summary>
        /// 捕获非法字符产生的联动信号
        /// </summary>
        /// <param name="sender">触发事件的起源对象</param>
        /// <param name="e">附加参数</param>
        private void ComboBoxInvalidError(object sender, TextInvalidEventArgs e)
        {
            // Keeps cbboxErrors keyed by control name. A box that becomes valid is removed, and an
            // invalid one adds or overwrites its single tooltip message, so each box contributes
            // at most one entry.
            ComboBoxRegex txt = e.ErrorControl as ComboBoxRegex;
            if (txt.IsTextValid())
            {
                this.cbboxErrors.Remove(txt.Name);
            }
            else
            {
                cbboxErrors[txt.Name] = txt.TooltipMessage;
            }
        }

        /// <summary>
        /// 返回错误
        /// </summary>
        /// <returns></returns>
        private int CheckComboBoxError()
        {
            // With no entries, no dialog is shown and 0 is returned; callers can treat any
            // non-zero count as a blocked save.
            if (0 < this.cbboxErrors.Count)
            {
                ErrorPromptDialog error = new ErrorPromptDialog();
                error.ErrorMessage = MultiLanguageSet.GetString("SaveSettingFailed", "保存设置失败！");
                error.ErrorDetail = MultiLanguageSet.GetString("Attention", "请注意");
                // Details are numbered from 1 in the dictionary's enumeration order, for example
                // "1.<message>" and then "2.<message>" on new lines.
                int n = 1;
                foreach (KeyValuePair<string, string> item in this.cbboxErrors)
                {
                    error.ErrorDetail += Environment.NewLine + n.ToString() + "." + item.Value;
                    ++n;
                }
                error.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.ERROR);
            }
            return this.cbboxErrors.Count;
        }

        #endregion

        #region linkLabel,点击事件
        /// <summary>
        /// 加载医院logo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_AddLogo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The logo form is shown modally; exceptions here are shown to the user, not only
                // logged.
                FormLoadHospitalLogo loadLogo = new FormLoadHospitalLogo();
                loadLogo.ShowDialog();
            }
            catch (Exception ex)
            {

                ErrorProcessing.ShowErrorDialog(ex.Message, ex.StackTrace);

            }
        }



        /// <summary>
        /// 选择电子签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Viewer_Click(object sender, EventArgs e)
        {
            try
            {
                // Only .jpg files can be picked. The chosen image is copied or shrunk into an
                // ElectronicSignature folder under the startup path, under one fixed file name.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "(*.jpg)|*.jpg";
                openFileDialog.Title = MultiLanguageSet.GetString("FindElectronicSignature", "查找图片签名");
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = openFileDialog.FileName;
                    string path1 = System.Windows.Forms.Application.StartupPath + "\\ElectronicSignature";
                    // Directory.CreateDirectory does nothing when the folder already exists, so
                    // this step makes sure the folder is there before the delete and save.
                    if (!File.Exists(path1))
                    {
                        Directory.CreateDirectory(path1);
                    }
                    // Any previous signature file is removed first, so the copy or save below does
                    // not collide with it; File.Delete does not throw when the file is absent.
                    File.Delete(path1 + "\\ElectronicSignature.jpg");
                    #region 判断图片大小
                    Image image = new System.Drawing.Bitmap(path);

                    // The limit is 150 by 49 pixels. For example, a 300 by 98 image is too large
                    // and is redrawn by MakeThumbnail in "HW" mode to exactly 150 by 49, while a
                    // 120 by 40 image is copied unchanged.
                    if (image.Width > 150 || image.Height > 49)
                    {
                        // The loaded bitmap is disposed before MakeThumbnail opens the same file
                        // again.
                        image.Dispose();
                        Image thumbnail = MakeThumbnail(path, 150, 49, "HW");
                        thumbnail.Save(path1 + "\\ElectronicSignature.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    else
                    {
                        File.Copy(path, path1 + "\\ElectronicSignature.jpg");
                    }
                    #endregion
                    // Only the target path is kept here; clearing the signature, by contrast,
                    // updates the user record at once.
                    imagePath = path1 + "\\ElectronicSignature.jpg";
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowErrorDialog(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="originalImagePath">源图路径（物理路径）</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">生成缩略图的方式</param>
        /// <returns></returns>
        private Image MakeThumbnail(string originalImagePath, int width, int height, string mode)
        {
            // The caller owns the returned bitmap; the source image and the Graphics object are
            // disposed before returning.
            Image originalImage = Image.FromFile(originalImagePath);
            int towidth = width;
            int toheight = height;

            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;

            // The mode sets the output size and the source rectangle. "W" keeps the given width
            // and scales the height, "H" does the reverse, "Cut" crops the source to the target
            // aspect ratio, and "HW" or any other value stretches the whole image to exactly width
            // by height.
            switch (mode)
            {
                case "W":
                    // Integer arithmetic: for a 300 by 120 source and width 150, toheight is
                    // 120*150/300 = 60.
                    toheight = originalImage.Height * width / originalImage.Width;
                    break;
                case "H":
                    towidth = originalImage.Width * height / originalImage.Height;
                    break;
                case "Cut":
                    // Cut, wider source: a 400 by 100 source with target 150 by 49 has ratio 4.0 >
                    // 3.06, so ow = 100*150/49 = 306 and x = (400-306)/2 = 47, a horizontally
                    // centred crop.
                    if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        // Cut, taller source: the full width is kept and a vertically centred band
                        // of height width*height/towidth is taken.
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / towidth;

                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                case "HW":
                    break;
                default:
                    break;
            }

            //新建一个bmp图片
            Bitmap bitmap = new Bitmap(towidth, toheight);

            //新建一个画板
            Graphics g = Graphics.FromImage(bitmap);

            //设置高质量插值法
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

            //设置高质量,低速度呈现平滑程度
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            //清空画布并以透明背景色填充
            g.Clear(Color.Transparent);

            //在指定位置并且按指定大小绘制原图片的指定部分
            g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);

            originalImage.Dispose();
            g.Dispose();
            return bitmap;
        }

        /// <summary>
        /// 清空签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the in-form path and writes a null signature for the current user
                // straight away, without waiting for the dialog's save.
                imagePath = null;
                AcUserManagement.GetInstance().UpdateSignatureByUserId(null, IXSANIXDataCenter.Default.User);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// 指定我们ECG的执行程序的路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ViewPCECG_Click(object sender, EventArgs e)
        {
            // Opens a picker limited to .exe files.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "(*.exe)|*.exe";
            openFileDialog.Title = MultiLanguageSet.GetString("FindPCECGPath", "查找PCECG程序");
            openFileDialog.ShowDialog();
        }

        /// <summary>
        /// 关联按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_PCECG_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 设置密码
        /// </summary>
        /// <param name="sender">事件起源对象</param>
        /// <param name="e">事件附加参数</param>
        private void btnSettingPassword_Click(object sender, EventArgs e)
        {
            // The password dialog is opened modally and is given the form's inifile.
            PasswordSetting passwordSetting = new PasswordSetting(this.inifile);
            passwordSetting.ShowDialog();
        }

        /// <summary>
        /// Each file-name box, A through E, has the same handler: after a selection, it is cleared
        /// if another ComboBox in tableLayoutPanel3 shows the same trimmed text.
        /// </summary>
        private void comboBox_FileNameB_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果和其他三个下拉框的值相同，则清空
            if (this.IsComBoxSameItem(this.comboBox_FileNameB))
            {
                this.comboBox_FileNameB.Text = "";
            }
        }

        //规则：不能三个一样
        private void comboBox_FileNameA_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果和其他三个下拉框的值相同，则清空
            if (this.IsComBoxSameItem(this.comboBox_FileNameA))
            {
                this.comboBox_FileNameA.Text = "";
            }
        }

        #region 判断是否和其他的重复,如果重复则清空--新文件命名

        private void comboBox_FileNameC_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果和其他三个下拉框的值相同，则清空
            if (this.IsComBoxSameItem(this.comboBox_FileNameC))
            {
                this.comboBox_FileNameC.Text = "";
            }
        }

        private void comboBox_FileNameD_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果和其他三个下拉框的值相同，则清空
            if (this.IsComBoxSameItem(this.comboBox_FileNameD))
            {
                this.comboBox_FileNameD.Text = "";
            }
        }

        private void comboBox_FileNameE_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果和其他三个下拉框的值相同，则清空
            if (this.IsComBoxSameItem(this.comboBox_FileNameE))
            {
                this.comboBox_FileNameE.Text = "";
            }
        }
        #endregion




        /// <summary>
        /// PCECG的设置窗口
        /// </summary>
        /// <param name="sender">事件缘对象</param>
        /// <param name="e">事件参数</param>
        private void SettingDialog_Load(object sender, EventArgs e)


        {


            // Tooltip timings are in milliseconds: shown for 5 seconds, appearing after 0.5
            // seconds, and 0.3 seconds between tips.
            this.tip = new ToolTip();
            this.tip.AutoPopDelay = 5000;
            this.tip.InitialDelay = 500;
            this.tip.ReshowDelay = 300;
            this.tip.ShowAlways = true;

            // Control texts are reloaded for the current language before the enable handlers run.
            this.ReloadControlStringForLanguage();

            //初始化
            this.chkAllEnable_CheckedChanged(null, null);
            // Both change handlers are called with null arguments so that dependent controls match
            // the loaded check states.
            this.chkRegisterEnable_CheckedChanged(null, null);

            // In demo mode, the DICOM worklist and GDT tabs are removed. The Contains checks make
            // Remove run only when the page is still in the tab control.
            if (Common.IsPcecgDemo)
            {
                if (this.tabControlCommon.TabPages.Contains(this.tabPageDicomWorklist))
                {
                    this.tabControlCommon.TabPages.Remove(this.tabPageDicomWorklist);
                }
                if (this.tabControlCommon.TabPages.Contains(this.tabPageGdt))
                {
                    this.tabControlCommon.TabPages.Remove(this.tabPageGdt);
                }
            }
        }

        #region Dicom worklist

        /// <summary>
        /// Fills the worklist controls from DicomWorkList.Default. A stored port of 0 is shown as
        /// an empty box rather than "0".
        /// </summary>
        private void InitDicomWorklistSetting()
        {
            this.ckbUseDicomWorklist.Checked = IXSANIX.Core.UI.Setting.DicomWorkList.Default.UseDicomWorkList;
            this.txtworklistIp.Text = IXSANIX.Core.UI.Setting.DicomWorkList.Default.ServerIP;
            this.txtDicomWorklistPort.Text = IXSANIX.Core.UI.Setting.DicomWorkList.Default.Port == 0 ? "" : IXSANIX.Core.UI.Setting.DicomWorkList.Default.Port.ToString();
            this.txtDicomWorklistAE.Text = IXSANIX.Core.UI.Setting.DicomWorkList.Default.AEHead;
            this.txtclientae_C.Text = IXSANIX.Core.UI.Setting.DicomWorkList.Default.braletiaAE_S;
            this.txtdownloadcount.Text = IXSANIX.Core.UI.Setting.DicomWorkList.Default.downloadmaxcount;
            this.txtrefresh.Text = IXSANIX.Core.UI.Setting.DicomWorkList.Default.refreshTime;
            this.chkautoworklist.Checked = IXSANIX.Core.UI.Setting.DicomWorkList.Default.autoworklist;
            // Called with null arguments so that the enabled state of the worklist fields matches
            // the check box just loaded.
            this.ckbUseDicomWorklist_CheckedChanged(null, null);

        }

        /// <summary>
        /// 设置文本框为0-9的数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true discards the key, so only '0' to '9' pass; backspace (char
            // 8) is then allowed again. For example, typing 'a' is dropped.
            e.Handled = (e.KeyChar > '9' || e.KeyChar < '0');//处理事件:只允许输入数字
            if (e.KeyChar == 8)//backspace键
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 设置文本框为0-9的数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtip_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit filter as the port box, but the '.' character is also allowed so that
            // dotted addresses can be typed.
            e.Handled = (e.KeyChar > '9' || e.KeyChar < '0');//处理事件:只允许输入数字
            if (e.KeyChar == 8 || e.KeyChar == '.')//backspace键
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 设置文本框为0-9的数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDicomWorklistPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only, as for the other port box.
            e.Handled = (e.KeyChar > '9' || e.KeyChar < '0');//处理事件:只允许输入数字
            if (e.KeyChar == 8)//backspace键
            {
                e.Handled = false;
            }
        }
        #endregion

        #region GDT Configuration


        /// <summary>
        /// 文件传输路径选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGdtBrowse_Click(object sender, EventArgs e)
        {
            // If no folder is picked, SelectedPath stays empty and the text box keeps its previous
            // value.
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowDialog();
            if (folder.SelectedPath != "")
            {
                this.txtGdtPath.Text = folder.SelectedPath;
            }

        }


        /// <summary>
        /// Checks run in order: the five required texts, the path filter, the name filter, then
        /// folder creation. Any failure shows an error and returns false before a GDT setting is
        /// written.
        /// </summary>
        private bool SaveGDT()
        {
            if (
                string.IsNullOrEmpty(this.txtGdtPath.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtOutputFileName.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtInputFileName.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtECGName.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtEDPName.Text.Trim())
                )
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("GDTText", " GDT设置中的文本输入框不能为空！"), "");
                return false;
            }

            // Common.PathFilter is given the text box itself and decides whether the path text is
            // allowed.
            if (!Common.PathFilter(txtGdtPath))
            {
                // Localized strings can hold the XML entities &lt; and &gt;, so they are turned
                // back into < and > before display.
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("pathfilter", " GDT传输路径不能包含/:*?\"<>|字符").Replace("&lt;", "<").Replace("&gt;", ">"), "");
                return false;
            }

            // All four name fields must pass Common.TextFilter; one failure rejects the whole
            // save.
            if (!(Common.TextFilter(this.txtOutputFileName) && Common.TextFilter(this.txtInputFileName) && Common.TextFilter(this.txtECGName) && Common.TextFilter(this.txtEDPName)))
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("txtfilter", " GDT设置中文件名和名称缩写不包括\\/*<>:?字符").Replace("&lt;", "<").Replace("&gt;", ">"), "");
                return false;
            }

            try
            {
                //检查并确保路径存在
                if (!System.IO.Directory.Exists(this.txtGdtPath.Text))
                {
                    // A missing transfer folder is created here; if creation fails, for example
                    // because access is denied, the save stops with false.
                    System.IO.Directory.CreateDirectory(this.txtGdtPath.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowErrorDialog(ex.Message, ex.ToString());
                return false;
            }

            try
            {
                IXSANIX.Core.UI.Setting.GDT gdtSetting = new IXSANIX.Core.UI.Setting.GDT();
                // The restart flag and the tab caption are recorded only when the StartGDT state
                // actually changes.
                if (gdtSetting.StartGDT != this.chkStartGDT.Checked)
                {
                    gdtSetting.StartGDT = this.chkStartGDT.Checked;
                    isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(this.tabPageGdt.Text);
                }

                if (this.chkStartGDT.Checked)
                {
                    // While GDT is on, a new DbType instance gets IsConnectNet set to "0".
                    IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();
                    dbType.IsConnectNet = "0";
                }

                gdtSetting.OutputDiagnose = this.chkOutputdiagnose.Checked;
                gdtSetting.OutputSample = this.chkOutputSample.Checked;
                gdtSetting.OutFileName = this.txtOutputFileName.Text;
                gdtSetting.InFileName = this.txtInputFileName.Text;
                gdtSetting.EcgName = this.txtECGName.Text;
                gdtSetting.EdpName = this.txtEDPName.Text;
                gdtSetting.GdtPath = this.txtGdtPath.Text;
                // The GDT file extension is ".001" when rad001 is checked and ".gdt" otherwise.
                if (this.rad001.Checked)
                {
                    gdtSetting.postfix = ".001";
                }
                else
                {
                    gdtSetting.postfix = ".gdt";
                }
                gdtSetting.Save();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
                return false;
            }

            #region GDT编码方式
            //写系统配置表GDTCodeType字段
            string saveTemp = string.Empty;
            // If none of the three encoding radios is checked, the empty string is saved as the
            // encoding.
            if (this.radANSI.Checked)
            {
                saveTemp = "ANSI";
            }
            else if (this.radIBM437.Checked)
            {
                saveTemp = "IBM437";
            }
            else if (this.rad7Bit.Checked)
            {
                saveTemp = "utf-7";
            }

            IXSANIX.Core.Data.SystemSetting ss = new IXSANIX.Core.Data.SystemSetting();
            // The same encoding is written for both reading and writing. SaveSystemSetting
            // persists it here, outside any try, so an exception from it reaches the caller.
            this.systemSetting.SaveGDTCodeType = saveTemp;
            this.systemSetting.ReadGDTCodeType = saveTemp;
            this.systemSetting.SaveSystemSetting();
            #endregion
            return true;
        }

        /// <summary>
        /// 初始化GDTSetting
        /// </summary>
        private void InitGDT()
        {
            try
            {
                // Fills the GDT page from a new GDT setting instance; any failure is passed to
                // ProcessError with the localized load-failure text.
                IXSANIX.Core.UI.Setting.GDT gdtSetting = new IXSANIX.Core.UI.Setting.GDT();
                this.chkStartGDT.Checked = gdtSetting.StartGDT;
                this.chkOutputdiagnose.Checked = gdtSetting.OutputDiagnose;
                this.chkOutputSample.Checked = gdtSetting.OutputSample;
                this.txtGdtPath.Text = gdtSetting.GdtPath;
                this.txtOutputFileName.Text = gdtSetting.OutFileName;
                this.txtInputFileName.Text = gdtSetting.InFileName;
                this.txtECGName.Text = gdtSetting.EcgName;
                this.txtEDPName.Text = gdtSetting.EdpName;
                // Only the exact value ".gdt" selects radget; any other stored postfix, including
                // empty, selects rad001.
                if (gdtSetting.postfix == ".gdt")
                {
                    this.radget.Checked = true;
                    this.rad001.Checked = false;
                }
                else
                {
                    this.radget.Checked = false;
                    this.rad001.Checked = true;
                }
                // When the new-patient form is not shown, the output-sample check box gets a
                // different caption.
                if (!Common.IsShowNewPatientForm)
                {
                    this.chkOutputSample.Text = MultiLanguageSet.GetString("OutPutAfterReceive", "数据接收后自动输出");
                }

                #region GDT编码方式
                IXSANIX.Core.Data.SystemSetting ss = new IXSANIX.Core.Data.SystemSetting();
                // The encoding radios are set from systemSetting.SaveGDTCodeType. A value other
                // than "ANSI", "IBM437" or "utf-7" leaves the radios as they were.
                if (this.systemSetting.SaveGDTCodeType == "ANSI")
                {
                    this.radANSI.Checked = true;
                    this.radIBM437.Checked = false;
                    this.rad7Bit.Checked = false;
                }
                else if (this.systemSetting.SaveGDTCodeType == "IBM437")
                {
                    this.radANSI.Checked = false;
                    this.radIBM437.Checked = true;
                    this.rad7Bit.Checked = false;
                }
                else if (this.systemSetting.SaveGDTCodeType == "utf-7")
                {
                    this.radANSI.Checked = false;
                    this.radIBM437.Checked = false;
                    this.rad7Bit.Checked = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(MultiLanguageSet.GetString("GDTFail", " 加载GDT设置项失败！"), ex);
            }
        }

        #endregion
    }
}
