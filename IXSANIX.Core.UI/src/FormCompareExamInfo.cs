/*
 * Shows a grid of exam records from which the user picks up to four to compare with the current
 * record. The constructor applies the skin, localizes the labels, appends the current exam time
 * and binds the given table with a date format from SystemSetting. OK appends the selected exam
 * IDs to the shared Common.CompareExamId list and closes with DialogResult.OK. Load and
 * SelectionChanged colour the current row according to the skin.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    public partial class FormCompareExamInfo : Form
    {
        /// <summary>
        /// Default highlight colour. Load replaces it when the skin is not "1", and
        /// SelectionChanged applies it row by row.
        /// </summary>
        private Color selectRowColor = Color.FromArgb(1, 122, 211);
        /// <summary>
        /// 回顾窗体
        /// </summary>
        /// <param name="currentTime">检查时间</param>
        /// <param name="compareInfo">病人检查信息</param>
        public FormCompareExamInfo(string currentTime,DataTable compareInfo)
        {
            // The static grid skin is assigned before InitializeComponent constructs dgCompare.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            ReloadControlStringForLanguage();
            // This must come after ReloadControlStringForLanguage, which would otherwise overwrite
            // the label. For example, "当前记录：" plus currentTime.
            this.lblCurrentRecord.Text = this.lblCurrentRecord.Text.Trim()+currentTime;

            SystemSetting syssetting=new SystemSetting();
            // Replaces the designer's "G" format with the configured date and time formats joined
            // by a space.
            this.dgCompare.Columns["examTime"].DefaultCellStyle.Format = syssetting.DateFormat + " " + syssetting.TimeFormat;
            this.dgCompare.DataSource = compareInfo;

            dgCompare.IsShowColumnHeader = false;
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            if (dgCompare.SelectedRows != null && dgCompare.SelectedRows.Count>0)
            {
                // One to four selected rows are accepted. With five or more, the limit message is
                // shown and the form stays open without touching the list.
                if (dgCompare.SelectedRows.Count >= 5)
                {
                    ErrorProcessing.ShowErrorDialog(lblRemark.Text, "");
                    return;
                }
                else
                {
                    // IDs are appended and the shared list is not cleared here, so any earlier
                    // entries remain. "examId" is the column name, and that column is bound to
                    // exam_id.
                    for (int i = 0; i < dgCompare.SelectedRows.Count; i++)
                    {
                        string examId = dgCompare.SelectedRows[i].Cells["examId"].Value.ToString();
                        Common.CompareExamId.Add(examId);
                    }
                }
                   
                   
            }
           // This is also reached with no rows selected, so an OK result does not mean any IDs
           // were added.
           this.DialogResult = DialogResult.OK;
           this.Close();
        }

        #region 多语言

        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("SelectRecord", "选择记录");
            lblRemark.Text = MultiLanguageSet.GetString("SelectRecord4", "最多只能选择4条记录！");
            this.lblCurrentRecord.Text = MultiLanguageSet.GetString("lblCurrentRecord", "当前记录：");
            this.btnok.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btncancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.examId.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            this.patientId.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            this.Pname.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            this.examTime.HeaderText = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
        }

        #endregion

        private void FormCompareExamInfo_Load(object sender, EventArgs e)
        {
            // Skin "1" keeps the default colour from the field initializer.
            if (ControlsSkin.currentSkin != "1")
            {
                selectRowColor = Color.FromArgb(25, 112, 158);
            }
        }

        private void dgCompare_SelectionChanged(object sender, EventArgs e)
        {
            // Only the current row is recoloured, and the colour is set on that row's own style.
            if (this.dgCompare.CurrentRow!=null&& this.dgCompare.CurrentRow.Selected)
            {
                this.dgCompare.CurrentRow.DefaultCellStyle.SelectionBackColor = this.selectRowColor;
            }
        }
    }
}
