/*
 * Collects a folder, file name and output format for the current exam's ECG report, then asks the
 * viewer control to write the report. On load it fills the format list, proposes a file name from
 * the exam ID and restores the last folder and format from user settings. If no folder was saved,
 * it creates and uses an Export folder under the startup path. Every edit to folder, name or
 * format rebuilds the read-only full-path preview. OK validates the input, removes clashing files
 * once the user confirms, saves the settings, builds an XML request and hands it to SaveECGReport,
 * which reports the result and may pass the preview path to the native email export.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AxECGViewerOCXLib;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Scan;
using System.Runtime.InteropServices;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using System.Data;
using IXSANIX.Core.AccessData;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    public partial class FormSaveReport : Form
    {
        /// <summary>
        /// Supplies ExamID for the default name and the operation record, and ExamItem for the SCP
        /// check in btnOk_Click.
        /// </summary>
        private ExamInformation ExamInfo = null;
        private AxECGViewerOCX ViewerOcx = null;

        /// <summary>
        /// Native export, called only after a successful save when chkSend is checked, with the
        /// preview path from txtSavePath.
        /// </summary>
        [DllImport("Email.dll")]
        private static extern void SendEmail(string fileName);

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormSaveReport(ExamInformation examInfo, AxECGViewerOCX ocx)
        {
            InitializeComponent();
            // Both references are stored before the form is shown, because the Load and OK
            // handlers read them.
            this.ViewerOcx = ocx;
            this.ExamInfo = examInfo;
        }


        /// <summary>
        /// 窗体装载完毕事件
        /// </summary>
        private void FormSaveReport_Load(object sender, EventArgs e)
        {
            // Fills the control texts in the current language before any other setup.
            ReloadControlStringForLanguage();
            this.GetFileName();
            InitReportData();
            // The startup path here only seeds the default Export folder; the saved setting
            // replaces it a few lines below.
            txtPath.Text = Application.StartupPath;
            // The separator depends on a trailing backslash: "C:\App" gives "C:\App\Export", and
            // "C:\" gives "C:\Export".
            string tmpPath = @"\Export";
            if (txtPath.Text.EndsWith("\\"))
                tmpPath = "Export";
            string path = txtPath.Text+ tmpPath;
            try
            {
                Setting.UcSearchRetrieve ucSearchRetrieve = Setting.UcSearchRetrieve.Default;
                // An empty saved path falls through to the default-folder branch below.
                txtPath.Text = ucSearchRetrieve.SaveReportPath;
                //保存报告的格式，默认是PDF
                if (ucSearchRetrieve.SaveReportPostfix.Trim() == "")
                {
                    // No saved format selects the first row, which is PDF.
                    this.cboPostfix.SelectedIndex = 0;
                }
                else
                {
                    // Restores the saved format by its display text, such as "JPG".
                    this.cboPostfix.Text = ucSearchRetrieve.SaveReportPostfix;
                }
                // With no saved folder, the default Export folder is created if it is missing and
                // then used. Otherwise `path` follows the saved folder, so the preview below
                // agrees with txtPath.
                if (txtPath.Text.Trim() == "")
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    txtPath.Text = path;
                }
                else
                {
                    path = txtPath.Text;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the form keeps whatever values were set before the
                // failure.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
            // Only WORD is mapped to another extension, "doc". Other formats use their display
            // text, for example ".PDF".
            string postfix = cboPostfix.Text;
            if (cboPostfix.Text == "WORD")
            {
                postfix = "doc";
            }
            if (path.EndsWith("\\"))
            {
                // Example: path "D:\Out", name "R1" and WORD give "D:\Out\R1.doc".
                txtSavePath.Text = path + txtFileName.Text + "." + postfix;
            }
            else
            {
                txtSavePath.Text = path + @"\" + txtFileName.Text + "." + postfix;
            }
            // InitReportData has already run above, so this second call happens only if the list
            // came back empty.
            if (cboPostfix.Items.Count == 0)
            {
                this.InitReportData();
            }
        }

        private void InitReportData()
        {
            // The display text ("value") drives the extension and the format checks. The key
            // ("key") is sent as ReportFormat in the save request.
            DataTable dt = Common.GetDataTable();
            dt.Rows.Add("1", "PDF");
            dt.Rows.Add("2", "JPG");
            dt.Rows.Add("4", "BMP");
            dt.Rows.Add("8", "WORD");
            this.cboPostfix.DataSource = dt;
            this.cboPostfix.DisplayMember = "value";
            this.cboPostfix.ValueMember = "key";
        }

        /// <summary>
        /// 设置默认文件名称
        /// </summary>
        private void GetFileName()
        {
            try
            {
                FileTransformerOutput fileTransformerOutput = new FileTransformerOutput();
                // If this fails, the error is reported and the name stays empty, which btnOk_Click
                // then rejects.
                this.txtFileName.Text = fileTransformerOutput.GetFileName(this.ExamInfo.ExamID);
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        #region 主窗体菜单事件
        /// <summary>
        /// 点击浏览按钮
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog is created anew each time, so a cancel leaves SelectedPath empty and the
            // current folder unchanged.
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowDialog();
            if (folder.SelectedPath != "")
            {
                txtPath.Text = folder.SelectedPath;
            }
            string postfix = cboPostfix.Text;
            if (cboPostfix.Text == "WORD")
            {
                postfix = "doc";
            }

            string separator = "";
            if (!txtPath.Text.EndsWith("\\"))
            {
                separator = "\\";
            }
            // Rebuilds the preview from the current folder, name and format, adding a backslash
            // only when the folder lacks one.
            txtSavePath.Text = txtPath.Text + separator + txtFileName.Text + "." + postfix;
        }

        /// <summary>
        /// 点击“确定”按钮
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Localized messages may hold &lt; and &gt;, which are turned back into < and > for
            // display.
            if (Common.TextFilter(this.txtFileName) == false)
            {
                // Invalid characters are checked before emptiness, so each case shows its own
                // message.
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("errorFileName", "文件名不能包括\\/:*?\"&<>|字符").Replace("&lt;", "<").Replace("&gt;", ">"), "");
                return;
            }
            if (Common.PathFilter(this.txtPath) == false)
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("errorFilePath", "保存路径不能包括/*<>:?|字符").Replace("&lt;", "<").Replace("&gt;", ">"), "");
                return;
            }
            //判断文件名称
            if (txtFileName.Text.Trim() == "")
            {
                // A name made only of blanks counts as empty.
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("EmptyFileName", "文件名不能为空！"), "");
                return;
            }
            if (txtPath.Text.Trim() == "")
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("FilePath", "保存路径不能为空"), "");
                return;
            }

            string examItem = ExamInfo.ExamItem;
            // SCP output is rejected for the listed ExamItem codes before any file is touched.
            if (cboPostfix.Text == "SCP")
            {
                if (examItem == "6"
                    || examItem == "12"
                    || examItem == "13"
                    || examItem == "10"
                    || examItem == "21"
                    || examItem == "22"
                    || examItem == "23"
                    || examItem == "24"
                    || examItem == "25"
                    )
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                    return;
                }
            }
            try
            {
                // A folder that cannot be created goes to the catch below, which reports an
                // invalid output folder and stops.
                if (!Directory.Exists(txtPath.Text))
                {
                    Directory.CreateDirectory(txtPath.Text);
                }
                // The file name is joined without an extension, for example "D:\Out\R1". The
                // extension is added per format below.
                var fileNameWithPath = !txtPath.Text.EndsWith("\\") ? (txtPath.Text + "\\" + txtFileName.Text ) : (txtPath.Text + txtFileName.Text ) ;
                var postfix = cboPostfix.Text == "WORD" ? "doc" : cboPostfix.Text;
                var fileExistTip = MultiLanguageSet.GetString("FileExist", "文件已存在，是否需要覆盖？");
                var hintTip = MultiLanguageSet.GetString("Hint", "提示");
                // Image formats are checked under numbered names. If the plain name, such as
                // "R1.jpg", exists, only that file is collected. Otherwise every existing "R1
                // 1.jpg" to "R1 9.jpg" is collected.
                if (cboPostfix.Text == "JPG" || cboPostfix.Text == "BMP")
                {
                    var existFilenames = new System.Collections.ArrayList();
                    var itemFileName = fileNameWithPath + "." + postfix;
                    if (File.Exists(itemFileName))
                    {
                        existFilenames.Add(itemFileName);
                    }
                    else
                    {
                        // 文件名编号从1到9；目前最多支持9个
                        for (int i = 1; i < 10; i++)
                        {
                            itemFileName = fileNameWithPath + " " + string.Format("{0}", i) + "." + postfix;
                            if (File.Exists(itemFileName))
                            {
                                existFilenames.Add(itemFileName);
                            }
                        }
                    }

                    if (existFilenames.Count > 0)
                    {
                        // One confirmation deletes every collected file. Answering No leaves
                        // without saving.
                        if (MessageBox.Show(fileExistTip, hintTip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            foreach (var filename in existFilenames)
                            {
                                File.Delete((string)filename);
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Other formats produce a single file, so only that name is checked and
                    // deleted on confirmation.
                    var itemFileName = fileNameWithPath + "." + postfix;
                    if (File.Exists(itemFileName))
                    {
                        if (MessageBox.Show(fileExistTip, hintTip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            File.Delete(itemFileName);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string OutputPath = MultiLanguageSet.GetString("OutputPath", "输出目录");
                string RoleInvalid = MultiLanguageSet.GetString("RoleInvalid", "无效");
                // The shown message joins the localized "output folder" and "invalid" strings, and
                // the detail holds the path and the exception.
                ErrorProcessing.ProcessError(OutputPath + RoleInvalid, txtPath.Text + ex.ToString());

                return;
            }

            // Folder and format are saved once the checks pass, before the save result is known,
            // so a failed save still remembers them.
            Setting.UcSearchRetrieve ucSearchRetrieve = Setting.UcSearchRetrieve.Default;
            ucSearchRetrieve.SaveReportPath = txtPath.Text;
            ucSearchRetrieve.SaveReportPostfix = cboPostfix.Text;
            ucSearchRetrieve.Save();

            // The operation record is written only when not running as the demo.
            if (!Common.IsPcecgDemo)
            {
                AcSystemSetting.GetInstance().InsertOperateRecord(this.ExamInfo.ExamID, IXSANIXDataCenter.Default.User, cboPostfix.Text, "EXAM_SAVEREPORT_HISTORY");
            }

            // The request carries the format key, the folder and the name without extension, and
            // Sync TRUE. Folder and name pass through SecurityElement.Escape so that characters
            // such as & or < keep the XML well formed.
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"UTF-16\" ?><root>");
            xml.Append("<ReportFormat>");
            // SelectedValue is the key column, for example "8" when WORD is chosen.
            xml.Append(cboPostfix.SelectedValue.ToString());
            xml.Append("</ReportFormat>");
            xml.Append("<FilePath>");
            xml.Append(System.Security.SecurityElement.Escape(txtPath.Text));
            xml.Append("</FilePath>");
            xml.Append("<FileName>");
            xml.Append(System.Security.SecurityElement.Escape(txtFileName.Text));
            xml.Append("</FileName>");
            xml.Append("<Sync>");
            xml.Append("TRUE");
            xml.Append("</Sync>");
            xml.Append("</root>");

            // Writing the report, showing the result and closing the form all happen in
            // SaveECGReport.
            SaveECGReport(xml.ToString());

        }

        private void EnableSavingInfoVisible(bool bVisible)
        {
            labelSaveReport.Visible = bVisible;
            // Refresh repaints the label at once, so it shows before the SaveCurrentReport call
            // runs on this thread.
            labelSaveReport.Refresh();
        }

        private void SaveECGReport(object xml)
        {
            try
            {
                EnableSavingInfoVisible(true);
                // The returned code picks the outcome: 1 reports a failure, 0 means success, and
                // any other value goes to Common.ReturnResult.
                int result = ViewerOcx.SaveCurrentReport(xml.ToString());

                EnableSavingInfoVisible(false);
                if (result == 1)
                {
                    var failTip = MultiLanguageSet.GetString("SaveFail", "文件保存失败");
                    ErrorProcessing.ProcessError(failTip, failTip);
                }
                else if (result == 0)
                {
                    var tips = MultiLanguageSet.GetString("SaveSuccess", "保存成功");

                    ErrorProcessing.ShowInfoDialog(tips, "");

                    // Email is sent only on success, with the preview path, and the form closes
                    // afterwards. On any other result the form stays open.
                    if (chkSend.Checked)
                    {
                        SendEmail(this.txtSavePath.Text);
                    }
                    this.Close();
                }
                else
                {
                    Common.ReturnResult(result);
                }
            }
            catch (Exception ex)
            {
                // Errors thrown by the control or the email call are reported here.
                ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 文件名改变事件
        /// </summary>
        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // Same preview rule as btnBrowse_Click: WORD becomes doc, and a backslash is added
            // only if the folder has none.
            string postfix = cboPostfix.Text;
            if (cboPostfix.Text == "WORD")
            {
                postfix = "doc";
            }

            string separator = "";
            if (!txtPath.Text.EndsWith("\\"))
            {
                separator = "\\";
            }
            txtSavePath.Text = txtPath.Text + separator + txtFileName.Text + "." + postfix;
        }

        /// <summary>
        /// 路径改变事件
        /// </summary>
        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            // Also fires when Load assigns txtPath, so the preview follows each programmatic
            // change of the folder.
            string postfix = cboPostfix.Text;
            if (cboPostfix.Text == "WORD")
            {
                postfix = "doc";
            }

            string separator = "";
            if (!txtPath.Text.EndsWith("\\"))
            {
                separator = "\\";
            }
            txtSavePath.Text = txtPath.Text + separator + txtFileName.Text + "." + postfix;
        }

        private void cboPostfix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires when the selection changes, including when Load restores the saved format.
            string postfix = cboPostfix.Text;
            if (cboPostfix.Text == "WORD")
            {
                postfix = "doc";
            }

            string separator = "";
            if (!txtPath.Text.EndsWith("\\"))
            {
                separator = "\\";
            }
            txtSavePath.Text = txtPath.Text + separator + txtFileName.Text + "." + postfix;
        }


        /// <summary>
        /// 加载
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Each text has a Chinese default that is used when the current language has no entry.
            // The button text gets "..." appended after lookup.
            this.Text = MultiLanguageSet.GetString("BtnSaveReport", "保存报告");
            this.btnBrowse.Text = MultiLanguageSet.GetString("btnBrowse2", "浏览") + "...";
            this.btnOk.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.chkSend.Text = MultiLanguageSet.GetString("BtnSend", "发送");
            this.label1.Text = MultiLanguageSet.GetString("FileName", "文件名称");
            this.label2.Text = MultiLanguageSet.GetString("FilePathSave", "保存路径");
            this.labelSaveReport.Text = MultiLanguageSet.GetString("FileSavIng", "正在保存报告，请稍等...");
        }

    }
}
