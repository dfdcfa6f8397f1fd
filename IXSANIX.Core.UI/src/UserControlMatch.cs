using System;
using System.Collections;
using System.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Manual matching: the received recordings that the automatic match could not place
    /// (exam_manually_match, written by AutoMatch) on the left, the registered exams on the right.
    /// Matching hands the recording's files to the chosen exam, gives the exam the recording's
    /// status and time, and removes the recording from the waiting list.
    /// </summary>
    public partial class UserControlMatch : IXSANIXControl
    {
        /// <summary>Raised after the waiting list has changed.</summary>
        public event MatchRefreshEventHandler MatchRefreshEvent;

        private readonly UcMatch ucMatch = new UcMatch(IXSANIX.Core.Data.DbType.GetDbType());

        public UserControlMatch()
        {
            InitializeComponent();
            this.btnRefresh.Text = MultiLanguageSet.GetString("Refresh", "刷新");
            this.btnMatch.Text = MultiLanguageSet.GetString("Match", "匹配");
        }

        private void UserControlMatch_Load(object sender, EventArgs e)
        {
            LoadLists();
        }

        /// <summary>Every recording waiting for a manual match.</summary>
        public DataTable GetWaitMatchDataTable()
        {
            return ucMatch.GetManuallyMatchListTable();
        }

        /// <summary>
        /// The waiting recordings of the departments the user works in (performed_by).
        /// </summary>
        public DataTable GetWaitMatchDataTable_MyDept()
        {
            DataTable all = GetWaitMatchDataTable();
            DataTable mine = all.Clone();
            ArrayList deptCodes = AcCommon.GetDeptCodeList(IXSANIXDataCenter.Default.User);
            foreach (DataRow row in all.Rows)
            {
                if (deptCodes.Contains(row["performed_by"].ToString()))
                {
                    mine.ImportRow(row);
                }
            }
            return mine;
        }

        public void Button_refresh_Click(object sender, EventArgs e)
        {
            LoadLists();
            OnMatchRefresh();
        }

        private void LoadLists()
        {
            try
            {
                dgvWait.DataSource = GetWaitMatchDataTable_MyDept();
                dgvExam.DataSource = ucMatch.GetExamMasterListTable();
                lblCount.Text = string.Format(MultiLanguageSet.GetString("ManuallyMatchInfo", "匹配失败记录数： {0}条"), dgvWait.Rows.Count);
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        private void btnMatch_Click(object sender, EventArgs e)
        {
            if (dgvWait.SelectedRows.Count != 1 || dgvExam.SelectedRows.Count != 1)
            {
                ErrorProcessing.ShowInfoDialog(FormOperateHis.Message, "");
                return;
            }
            DataRowView recording = (DataRowView)dgvWait.SelectedRows[0].DataBoundItem;
            DataRowView exam = (DataRowView)dgvExam.SelectedRows[0].DataBoundItem;
            try
            {
                Match(recording.Row, exam["exam_id"].ToString());
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
            Button_refresh_Click(sender, e);
        }

        /// <summary>
        /// Gives the waiting recording to the exam: its files, its status and exam time, and the
        /// user as technician; then the recording leaves the waiting list.
        /// </summary>
        private void Match(DataRow recording, string examId)
        {
            string guid = recording["guid"].ToString();
            DataTable status = ucMatch.GetExamStatusListTableByName(recording["exam_result_status_name"].ToString());
            string statusCode = status.Rows.Count > 0 ? status.Rows[0]["exam_result_status_code"].ToString() : "2";
            DateTime? examDateTime = recording["exam_date_time"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(recording["exam_date_time"]);
            ucMatch.UpdateExamItemDataRow(examId, guid);
            ucMatch.UpdateExamMasterRow(examId, examDateTime, IXSANIXDataCenter.Default.User, statusCode);
            ucMatch.DeleteExamMatchRow(guid);
        }

        private void OnMatchRefresh()
        {
            if (MatchRefreshEvent != null)
            {
                MatchRefreshEvent();
            }
        }
    }
}
