/*
 * Shows a modal list of exams in a read-only grid fed through a binding source, and lets the user
 * confirm one row. Selection changes keep the OK button enabled only while exactly one row is
 * selected, and a double-click takes the same OK path. On OK, the row's exam ID and time are
 * captured and that exam's files are downloaded. The form closes with DialogResult.OK only when
 * the download returns 0, after which callers read SelectedExamID and SelectedExamTime.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class QuickSearchExam : Form
    {
        public string SelectedExamID
        {
            get
            {
                return selectedExamID;
            }
        }
        public DateTime? SelectedExamTime
        {
            get
            {
                return selectedExamTime;
            }
        }
        private string mainDataExamID;
        private string[] examIDFilter;
        private DateTime? selectedExamTime=null;
        private string selectedExamID = null;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="filter"></param>
        public QuickSearchExam(string examID,string[] filter)
        {
            InitializeComponent();
            mainDataExamID = examID;
            this.examIDFilter = filter;
        }

        private void QuickSearchExam_Load(object sender, EventArgs e)
        {
            this.sEQ_EXAM_LISTENSDataGridView.AutoHeaderWidth();
        }

        private void sEQ_EXAM_LISTENSDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Zero selected rows and several selected rows both disable OK, so a confirmation
            // always needs a single row.
            if (this.sEQ_EXAM_LISTENSDataGridView.SelectedRows.Count != 1)
            {
                this.ButtonOK.Enabled = false;
            }
            else
            {
                this.ButtonOK.Enabled = true;
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (this.sEQ_EXAM_LISTENSDataGridView.SelectedRows.Count != 1)
            {
                return;
            }
            selectedExamID = this.sEQ_EXAM_LISTENSDataGridView.SelectedRows[0].Cells["ExamID"].Value as string;
            // A DBNull exam time leaves SelectedExamTime unchanged: null, unless an earlier OK
            // press set it.
            if(!this.sEQ_EXAM_LISTENSDataGridView.SelectedRows[0].Cells["ExamDateTime"].Value.Equals(DBNull.Value))
            {
                selectedExamTime = (DateTime)this.sEQ_EXAM_LISTENSDataGridView.SelectedRows[0].Cells["ExamDateTime"].Value;
            }

            System.Collections.Generic.List<string> nonDownloadExams;
            IXSANIX.Core.AccessFile.AccessFile accessFile = new IXSANIX.Core.AccessFile.AccessFile();
            // A return of 0 means the download succeeded; any other value shows the error and
            // keeps the dialog open for another choice.
            if (accessFile.DownloadFilesByExamID(selectedExamID, out nonDownloadExams) == 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                Error.ErrorProcessing.ShowErrorDialog(global::IXSANIX.Core.UI.Resources.QuickSearchExam.DownloadFail, null);
            }
        }

        private void sEQ_EXAM_LISTENSDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Checking that OK is enabled means a double-click acts only when exactly one row is
            // selected; the handler never reads its event arguments, so null is passed.
            if (this.ButtonOK.Enabled && this.ButtonOK.Visible)
            {
                ButtonOK_Click(sender, null);
            }
        }
    }
}
