/*
 * Sets the localized captions of the main window's toolbar, shows tooltips and hover images for
 * its tiles, opens the exercise-ECG and Holter patient dialogs, and manages exam XML files that
 * failed matching. The timer trRefreshCall polls the transfer folder's Error subfolder. When XML
 * files appear, it shows the tmserror label and stops itself. Clicking that label loads the files
 * into FormErrorData; if the dialog reports Flag, the label is hidden and polling resumes. Every
 * MouseEnter handler stores a new ToolTip in the shared tip field. Auto printing after upload is
 * marshalled onto the UI thread through InvokeAutoPrint.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;

using IXSANIX.Core.Controls;
using IXSANIX.Core.UI;
using MultiLanguageLibrary;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using IXSANIX.Properties;
using System.Collections.Generic;
using IXSANIX.Core.Skin;
using Common = IXSANIX.Core.UI.Common;
using RegisterDialog = IXSANIX.Core.UI.RegisterDialog;
using IXSANIX.Core.Scan;

namespace IXSANIX
{
    public partial class MainFrame : FormBase
    {
        /// <summary>
        /// Each caption is fetched from MultiLanguageSet by key, with Chinese text as the second
        /// argument. Several keys differ from the control names ("label_Archives", "Logout",
        /// "BtnStaticstisc", "BtnRegister", "HolterECG"), so these exact strings must match the
        /// language resources.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.DiskStatusLabel1.Text = MultiLanguageSet.GetString("DiskStatusLabel1", "数据存储已用空间");
            this.label_RestingECG.Text = MultiLanguageSet.GetString("RestingECG", "静态心电");
            this.label_SportsECG.Text = MultiLanguageSet.GetString("SportsECG", "运动心电");
            this.label_HolterManagement.Text = MultiLanguageSet.GetString("HolterECG", "动态心电");
            this.label_Register.Text = MultiLanguageSet.GetString("BtnRegister", "预约");
            this.label_Search.Text = MultiLanguageSet.GetString("label_Archives", "数据管理");
            this.label_Setting.Text = MultiLanguageSet.GetString("label_Setting", "系统设置");
            this.label_ShortcutECG.Text = MultiLanguageSet.GetString("label_ShortcutECG", "快捷心电图");
            this.label_Statistics.Text = MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            this.labelRestart.Text = MultiLanguageSet.GetString("Logout", "注销");
            this.lblcollection.Text = MultiLanguageSet.GetString("lblcollection", "教学病历");
            this.lblholter.Text = MultiLanguageSet.GetString("lblholter", "Holter分析");
            this.StatusLabelExplain.Text = MultiLanguageSet.GetString("StatusLabelExplain", "就绪");
            this.tmserror.Text = MultiLanguageSet.GetString("tmserror", "匹配错误数据");
        }

        private void tmserror_Click(object sender, EventArgs e)
        {
            // The Error subfolder is formed by appending "\Error" to TranferFolder. If the folder
            // does not exist, the click does nothing.
            DirectoryInfo dir = new DirectoryInfo(this.systemSetting.TranferFolder + "\\Error");//实例化这个目录

            if (dir.Exists)
            {
                // Only *.xml files directly in the Error folder are loaded; subfolders are
                // ignored.
                FileInfo[] files = dir.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                List<ExamInformation> infos = new List<ExamInformation>();
                for (int i = 0; i < files.Length; i++)
                {
                    // Each file gets its own ExamInformation, so the dialog receives one entry per
                    // file, in the order GetFiles returns them.
                    ExamInformation info = new ExamInformation();
                    info.LoadXMLFile(files[i].FullName);
                    infos.Add(info);
                }
                FormErrorData errorData = new FormErrorData(infos);
                errorData.ShowDialog();
                // Created is checked because Invoke needs the form's window handle. Hiding the
                // label and re-enabling the timer lets it reappear as soon as error files are
                // found again.
                if (errorData.Flag && this.Created)
                {
                    this.Invoke(new EanbleButton(EnableTmserror), false);
                    this.trRefreshCall.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Polls for error files. With an empty or missing Error folder, the timer keeps running
        /// and the label keeps its current visibility.
        /// </summary>
        private void trRefreshCall_Tick(object sender, EventArgs e)
        {
            DirectoryInfo dir = new DirectoryInfo(this.systemSetting.TranferFolder + "\\Error");//实例化这个目录

            if (dir.Exists)
            {
                FileInfo[] files = dir.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                // As soon as at least one XML file exists, the label is shown and the timer stops.
                // It restarts only when tmserror_Click re-enables it after a dialog that set Flag.
                if (files.Length != 0 && this.Created)
                {
                    this.Invoke(new EanbleButton(EnableTmserror), true);
                    this.trRefreshCall.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Target of the EanbleButton delegate that the timer and click handlers run through
        /// Invoke; it only toggles the label's visibility.
        /// </summary>
        private void EnableTmserror(bool f)
        {
            this.tmserror.Visible = f;
        }

        /// <summary>
        /// Each MouseEnter handler builds a fresh ToolTip, replaces the tip field with it and
        /// attaches the related label's current text. Tooltips therefore follow the language loaded
        /// by ReloadControlStringForLanguage.
        /// </summary>
        private void lblcollection_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.lblcollection, this.lblcollection.Text);
            this.tip.ShowAlways = true;
        }

        private void pancelCollectionData_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            // The panel takes its tooltip text from lblcollection, so the panel and the label read
            // the same.
            this.tip.SetToolTip(this.pancelCollectionData, this.lblcollection.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBox_NewPatient_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            // Picture boxes show the caption of their companion label, not text of their own.
            this.tip.SetToolTip(this.pictureBox_NewPatient, this.label_RestingECG.Text);
            this.tip.ShowAlways = true;
        }

        private void label_NewPatient_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            // Although named for label_NewPatient, this handler attaches the tooltip to
            // label_RestingECG.
            this.tip.SetToolTip(this.label_RestingECG, this.label_RestingECG.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBox_ShortcutECG_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.pictureBox_ShortcutECG, this.label_ShortcutECG.Text);
            this.tip.ShowAlways = true;
        }

        private void label_ShortcutECG_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.label_ShortcutECG, this.label_ShortcutECG.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBox_StatisticsBg_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.pictureBox_StatisticsBg, this.label_Statistics.Text);
            this.tip.ShowAlways = true;
        }

        private void label_Statistics_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.label_Statistics, this.label_Statistics.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBox_SearchBg_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.pictureBox_SearchBg, this.label_Search.Text);
            this.tip.ShowAlways = true;
        }

        private void label_Search_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.label_Search, this.label_Search.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBox_SettingBg_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.pictureBox_SettingBg, this.label_Setting.Text);
            this.tip.ShowAlways = true;
        }

        private void label_Setting_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.label_Setting, this.label_Setting.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBoxLogoutBg_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.pictureBoxLogoutBg, this.labelRestart.Text);
            this.tip.ShowAlways = true;
        }

        private void labelRestart_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.labelRestart, this.labelRestart.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBox_SportsECG_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.pictureBox_SportsECG, this.label_SportsECG.Text);
            this.tip.ShowAlways = true;
        }

        /// <summary>
        /// Leaving the tile disposes whichever ToolTip tip currently holds, then restores the
        /// normal look. With IsChangeToolImage set, the skin's image at index 0 is used; otherwise
        /// Resources.ShortcutECGOut. The label returns to colorForDarkBack.
        /// </summary>
        private void pictureBox_SportsECG_MouseLeave(object sender, EventArgs e)
        {
            if (this.tip != null)
            {
                this.tip.Dispose();
            }
            this.pictureBox_SportsECG.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SportsECGBox[0] : Resources.ShortcutECGOut;
            this.label_SportsECG.ForeColor = colorForDarkBack;
        }

        /// <summary>
        /// Runs on every mouse move over the tile, reapplying the hover image (skin index 1 or
        /// Resources.ShortcutECGMove) and colorForLightBack each time.
        /// </summary>
        private void pictureBox_SportsECG_MouseMove(object sender, MouseEventArgs e)
        {
            this.pictureBox_SportsECG.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SportsECGBox[1] : Resources.ShortcutECGMove;
            this.label_SportsECG.ForeColor = colorForLightBack;
        }

        private void pictureBox_HolterManagement_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.pictureBox_HolterManagement, this.label_HolterManagement.Text);
            this.tip.ShowAlways = true;
        }

        private void pictureBox_HolterManagement_MouseLeave(object sender, EventArgs e)
        {
            if (this.tip != null)
            {
                this.tip.Dispose();
            }
            // The Holter tile falls back to the same ShortcutECG resources as the exercise-ECG
            // tile when skin images are off.
            this.pictureBox_HolterManagement.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.HolterManagementBox[0] : Resources.ShortcutECGOut;
            this.label_HolterManagement.ForeColor = colorForDarkBack;
        }

        private void pictureBox_HolterManagement_MouseMove(object sender, MouseEventArgs e)
        {
            this.pictureBox_HolterManagement.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.HolterManagementBox[1] : Resources.ShortcutECGMove;
            this.label_HolterManagement.ForeColor = colorForLightBack;
        }

        /// <summary>
        /// Opens the exercise-ECG new-patient dialog, but refuses with an info message while the
        /// ECG viewer (IsShowECGViewer) is open.
        /// </summary>
        private void pictureBox_SportsECG_Click(object sender, EventArgs e)
        {
            if (IXSANIX.Core.UI.Common.IsShowECGViewer)
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                return;
            }
            // IsCheckRecord is cleared before the dialog opens, so the new form starts with it
            // false.
            Common.IsCheckRecord = false;
            // The form is kept in Common.FormNewPatientSportECGPage so that other code can reach
            // the open dialog. Each click replaces any previous instance.
            Common.FormNewPatientSportECGPage = new FormNewPatientSportECG("", IXSANIX.Core.UI.Common.ShowPatientInfoType.Normal);
            Common.FormNewPatientSportECGPage.ShowDialog();
            // The registration dialog's patient ID is refreshed whatever result the exercise
            // dialog returned.
            if (IXSANIX.Core.UI.Common.registerDialog != null)
            {
                IXSANIX.Core.UI.Common.registerDialog.RefreshPatientId();
            }
        }

        private void pictureBox_HolterManagement_Click(object sender, EventArgs e)
        {
            if (IXSANIX.Core.UI.Common.IsShowECGViewer)
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                return;
            }
            Common.IsCheckRecord = false;
            Common.FormNewPatientHolterPage = new FormNewPatientHolter("", IXSANIX.Core.UI.Common.ShowPatientInfoType.Normal);
            // Unlike the exercise-ECG path, follow-up work runs only when the Holter dialog
            // returns OK. The patient ID is refreshed, isSampleViewer is set, and RefreshData is
            // queued with BeginInvoke so it runs after this handler returns.
            if (Common.FormNewPatientHolterPage.ShowDialog(this) == DialogResult.OK)
            {
                if (IXSANIX.Core.UI.Common.registerDialog != null)
                {
                    IXSANIX.Core.UI.Common.registerDialog.RefreshPatientId();
                }
                Common.isSampleViewer = true;
                BeginInvoke(new Action(RefreshData));
            }
        }

        private void label_SportsECG_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.label_SportsECG, this.label_SportsECG.Text);
            this.tip.ShowAlways = true;
        }

        private void label_HolterManagement_MouseEnter(object sender, EventArgs e)
        {
            this.tip = new ToolTip();
            this.tip.SetToolTip(this.label_HolterManagement, this.label_HolterManagement.Text);
            this.tip.ShowAlways = true;
        }

        /// <summary>
        /// Prints an uploaded exam's report. It reads the exam row, picks the ViewOcxTile for the
        /// exam's department, and creates a new FormECGViewer stored in Common.EcgViewer, replacing
        /// any earlier viewer there. It then passes the exam's class, item and reporter to
        /// PrintReport.
        /// </summary>
        private void AutoPrintAfterUploadComlete(string examID) 
        {
            DataTable dt = AcUcSearch.GetacUcSearchInstance().GetExamInfoById(examID);
            ViewOcxTile viewocx = ViewOcxTile.GetObject(AcUcSearch.GetacUcSearchInstance().GetDeptNoByExamID(examID));
            IXSANIX.Core.UI.Common.EcgViewer = new FormECGViewer(UcSearch.MainForm.Text, viewocx);

            // Requires GetExamInfoById to return at least one row; an empty table makes Rows[0]
            // throw. Only the first row is read.
            string examClass = dt.Rows[0]["exam_class"].ToString();
            string examItem = dt.Rows[0]["exam_item"].ToString();
            string reporter = dt.Rows[0]["reporter"].ToString();
            IXSANIX.Core.UI.Common.EcgViewer.PrintReport(examID, examClass, examItem, reporter);
        }

        /// <summary>
        /// Callable from any thread. Invoke runs the print on the UI thread and blocks the caller
        /// until it finishes, passing examID through as the single delegate argument.
        /// </summary>
        private void InvokeAutoPrint(string examID)
        {
            DelgAutoPrintAfterUpload _invokePrint = new DelgAutoPrintAfterUpload(AutoPrintAfterUploadComlete);
            this.Invoke(_invokePrint, examID);
        }
        /// <summary>
        /// Disposes the components container, if any, before base disposal. Nothing is released
        /// when called from a finalizer (disposing false).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
