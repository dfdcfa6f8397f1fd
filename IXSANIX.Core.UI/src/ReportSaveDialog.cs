/*
 * Shows a dialog that collects a report file name, a target folder and a format, restores the last
 * folder and format from Setting.OutputFile, and writes them back when OK succeeds. The
 * constructor fills the path and name boxes. Every change to the name, the path or the format
 * rebuilds label_textPath, which becomes FilePath on success. The two regex boxes report validity
 * through TextBoxInvalidError, which records each box's message under its Tag (1 for name, 2 for
 * path). button_ok_Click refuses to proceed while any message is recorded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using IXSANIX.Core.Controls;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 保存报告文件
    /// </summary>
    public partial class ReportSaveDialog : Form
    {
        /// <summary>
        /// After a successful OK, strFilePath holds the whole preview (folder, name and extension),
        /// not just the folder, and strFileFormat holds the item text rather than its index.
        /// </summary>
        private String strFileFormat = string.Empty;
        private string strFilePath = string.Empty;
        private string strFileName = string.Empty;

        // 已经确认错误的KeyValuePair列表
        private Dictionary<int, string> textboxErrors = new Dictionary<int, string>();
        /// <summary>
        /// Holds the same keys as textboxErrors, kept sorted so the OK error list shows the name
        /// problem before the path problem.
        /// </summary>
        private List<int> textboxErrorsList = new List<int>();

        #region 属性

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get { return strFilePath; } set { strFilePath = value; } }
        /// <summary>
        /// 文件格式
        /// </summary>
        public string FileFormat { get { return strFileFormat; } set { strFileFormat = value; } }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get { return strFileName; } set { strFileName = value; } }
        #endregion

        /// <summary>
        /// ReportSaveDialog类的构造函数
        /// </summary>
        /// <param name="strFileName">文件名</param>
        public ReportSaveDialog(string strFileName)
        {
            InitializeComponent();
            CenterToScreen();
            Setting.OutputFile outputFile = new Setting.OutputFile();
            // The ComboBox setter accepts only -1 or an index of one of the five designer items.
            // Setting it raises SelectedIndexChanged, which rebuilds the label before the boxes
            // are filled.
            comboBox_Format.SelectedIndex = outputFile.FileFormat;
            if (string.Empty == outputFile.FilePath)
            {
                try
                {
                    // When no folder has been stored, the default is an IXSANIXReport folder at the
                    // root of the system drive. If it cannot be created, the error is logged and
                    // the path box stays empty.
                    string path = Path.GetPathRoot(Environment.SystemDirectory) + @"IXSANIXReport\";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    textBox_Path.Text = path;
                }
                catch (System.Exception nsE)
                {
                    ErrorProcessing.WriteErrorLog(nsE.Message + nsE.StackTrace);
                }
            }
            else
            {
                // Assigning Text raises textBox_Path_TextChanged, so the preview follows each
                // assignment.
                textBox_Path.Text = outputFile.FilePath;
            }
            textBox_Name.Text = strFileName;
            // Called explicitly because TextChanged does not fire when a box's text is unchanged,
            // for example an empty name on an empty box.
            UpdateLabelText();
        }

        private void UpdateLabelText()
        {
            // The path box text is used as a prefix, so a path of "C:\IXSANIXReport\", name "a" and
            // the selected format item give "C:\IXSANIXReport\a." followed by that item.
            this.label_textPath.Text = this.textBox_Path.Text + this.textBox_Name.Text + "." + (string)comboBox_Format.SelectedItem;
        }

        #region 事件处理
        private void TextBoxInvalidError(object sender, Controls.TextInvalidEventArgs e)
        {
            // Both regex boxes share this handler, and the error key comes from each box's Tag.
            Controls.TextBoxRegex textBox = e.ErrorControl as Controls.TextBoxRegex;
            if (textBox.Tag != null)
            {
                // An unboxing cast, so Tag must hold a boxed int, as the designer sets it.
                int key = (int)textBox.Tag;
                // The same event arrives when a box becomes valid again, and that case clears its
                // entry.
                if (textBox.IsTextValid()) // 已修正错误
                {
                    textboxErrors.Remove(key);
                    textboxErrorsList.Remove(key);
                }
                else
                {
                    // A repeated report for a box already listed keeps the first recorded message
                    // and adds no duplicate key.
                    if (textboxErrorsList.Contains(key))
                    {
                        return;
                    }
                    textboxErrors[key] = textBox.TooltipMessage;
                    textboxErrorsList.Add(key);
                }
                textboxErrorsList.Sort();
            }
        }
        private void button_path_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.folderBrowserDialog.ShowDialog())
            {
                try
                {
                    // The DriveInfo constructor throws for paths such as UNC shares. That
                    // exception and any other are caught below and the choice is dropped. Drive
                    // types other than fixed or removable are ignored without a message.
                    DriveInfo driveInfo = new DriveInfo(this.folderBrowserDialog.SelectedPath);
                    if (driveInfo.DriveType == DriveType.Fixed || driveInfo.DriveType == DriveType.Removable)
                    {
                        // Appends a separator unless one is already last, so "D:\Reports" becomes
                        // "D:\Reports\" while a root like "D:\" is kept as is.
                        if (this.folderBrowserDialog.SelectedPath.LastIndexOf('\\') < (this.folderBrowserDialog.SelectedPath.Length - 1))
                        {
                            this.textBox_Path.Text = this.folderBrowserDialog.SelectedPath + "\\";
                        }
                        else
                        {
                            this.textBox_Path.Text = this.folderBrowserDialog.SelectedPath;
                        }
                        this.UpdateLabelText();
                    }
                }
                catch (System.Exception)
                {
                    return;
                }

            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            //检验Textbox文本格式
            if (textboxErrors.Count != 0)
            {
                ErrorPromptDialog errorPromptDialog = new ErrorPromptDialog();
                errorPromptDialog.ErrorMessage = MultiLanguageSet.GetString("TextInviladFailed", "文本框内容格式不对！");
                errorPromptDialog.ErrorDetail = MultiLanguageSet.GetString("Attention", "请注意") + @":";
                int index = 1;
                foreach (int item in textboxErrorsList)
                {
                    errorPromptDialog.ErrorDetail += Environment.NewLine + index.ToString() + "." + textboxErrors[item];
                    index++;
                }
                errorPromptDialog.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.OK);
                return;
            }

            // Both boxes set AllowEmpty, so an empty or blank name passes the regex check and is
            // caught only here.
            if (textBox_Name.Text.Trim() == string.Empty)
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("EmptyFileName", "文件名不能为空！"));
                textBox_Name.Focus();
                return;
            }
            // A relative path is checked against the process's current directory.
            if (!Directory.Exists(textBox_Path.Text.Trim()))
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("InvalidatePath", "保存路径无效！"));
                textBox_Path.Focus();
                return;
            }
            string trimmedPath = textBox_Path.Text.Trim();
            // Setting Text refires TextChanged, so label_textPath gains the separator before it is
            // copied into strFilePath.
            if (!trimmedPath.EndsWith("\\") && !trimmedPath.EndsWith("/"))
            {
                textBox_Path.Text = trimmedPath + "\\";
            }
            Setting.OutputFile outputFile = new Setting.OutputFile();

            // When the format box is hidden, the format a fresh OutputFile carries is saved
            // unchanged.
            if (comboBox_Format.Visible)
            {
                outputFile.FileFormat = comboBox_Format.SelectedIndex;
            }
            outputFile.FilePath = textBox_Path.Text;
            try
            {
                outputFile.Save();
                strFileFormat = (string)comboBox_Format.SelectedItem;
                strFilePath = label_textPath.Text;
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception nsE)
            {
                ErrorProcessing.ProcessError(MultiLanguageSet.GetString("SaveSettingFailed", "保存设置失败！"), nsE);
                // Either way the form closes, and a failed save returns DialogResult.No instead of
                // OK.
                this.DialogResult = DialogResult.No;
            }
            Close();
        }
        #endregion

        /// <summary>
        /// This handler and the two TextChanged handlers below keep the preview label in step with
        /// the format, name and path.
        /// </summary>
        private void comboBox_Format_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLabelText();
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            UpdateLabelText();
        }

        private void textBox_Path_TextChanged(object sender, EventArgs e)
        {
            UpdateLabelText();
        }
        /// <summary>
        /// 语言变化控件刷新
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("BtnSaveReport", "保存报告");
            this.button_cancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.button_ok.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.label_nameList.Text = MultiLanguageSet.GetString("labelfilename", "文件名") + @":";
            this.label_path.Text = MultiLanguageSet.GetString("FilePathSave", "保存路径") + @":";
            this.label_place.Text = MultiLanguageSet.GetString("Save_place", "保存位置") + @":";
            // These tooltip texts are the messages TextBoxInvalidError stores and the OK error
            // list prints.
            this.textBox_Path.TooltipMessage = MultiLanguageSet.GetString("InvalidatePath", "保存路径无效！");
            this.textBox_Name.TooltipMessage = MultiLanguageSet.GetString("InvalidateChar", "文件名存在\"\\/*？\"<>|\"等非法字符");

        }
    }
}
