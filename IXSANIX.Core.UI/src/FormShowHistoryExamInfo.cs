/*
 * Shows a patient's past exams in a read-only grid and lets the user pick one by double-clicking a
 * row. The constructor binds the supplied DataTable, applies the configured date and time format,
 * and passes each diagnosis cell through Common.FilterDiagResult before sizing the headers. On
 * Load the visible headers get localized text. A double-click on a data row sets DialogResult to
 * OK and copies that row's exam id and performed_by value into static Common fields, which the
 * caller reads once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;

using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    public class FormShowHistoryExamInfo : Form
    {
        private System.ComponentModel.IContainer components;
        private IXSANIXDataGridView dgHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn examId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExamTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn examItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn examStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn result;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamDeptId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellExamclass;

        public FormShowHistoryExamInfo(DataTable dtHistory)
        {
            // The grid skin is assigned before InitializeComponent constructs dgHistory.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            SystemSetting systemSetting = new SystemSetting();
            // Runs after InitializeComponent because the column exists only from then on, and it
            // replaces the "G" format set there; for example, a DateFormat of "yyyy-MM-dd" and a
            // TimeFormat of "HH:mm:ss" give "yyyy-MM-dd HH:mm:ss".
            dgHistory.Columns["ExamTime"].DefaultCellStyle.Format = systemSetting.DateFormat+" "+systemSetting.TimeFormat;
            // Columns pick their data by DataPropertyName, so the table needs columns named
            // exam_id, exam_date_time, exam_item, result_status, diag_result, performed_by and
            // exam_class_name.
            dgHistory.DataSource = dtHistory;
            // Rows exist only once DataSource is set. AllowUserToAddRows is false, so Rows.Count
            // holds only data rows and no empty new-row line.
            for (int i = 0; i < dgHistory.Rows.Count; i++)
            {
                string result = dgHistory.Rows[i].Cells["result"].Value.ToString();
                dgHistory.Rows[i].Cells["result"].Value = Common.FilterDiagResult(result);
            }
            dgHistory.AutoHeaderWidth();
        }

        private void dgHistory_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each lookup passes a key and a built-in text. Only five headers are relabelled here; the
        /// performed_by and exam class columns keep the header text from the form's resources.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("HistoryRecord", "历史记录");
            this.dgHistory.Columns["examId"].HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            this.dgHistory.Columns["ExamTime"].HeaderText = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            this.dgHistory.Columns["examItem"].HeaderText = MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            this.dgHistory.Columns["examStatus"].HeaderText = MultiLanguageSet.GetString("ExamStatus", "检查状态");
            this.dgHistory.Columns["result"].HeaderText = MultiLanguageSet.GetString("Diag_Result", "诊断结果");
        }

        private void FormShowHistoryExamInfo_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }

        private void dgHistory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which is ignored.
            if (e == null || e.RowIndex < 0)
            {
                return;
            }
            // Set before the null check, so a modal caller gets OK even when the exam id cell is
            // empty and Common is left unchanged.
            DialogResult = DialogResult.OK;
            // MultiSelect is false and SelectionMode is FullRowSelect, so SelectedRows[0] is the
            // single selected row.
            if (dgHistory.SelectedRows != null && dgHistory.SelectedRows[0].Cells["examId"].Value != null)
            {
                Common.ExamId = dgHistory.SelectedRows[0].Cells["examId"].Value.ToString();
                // Common.HisPerformed_by is filled from the hidden-by-default performed_by column,
                // not from the department name.
                Common.HisPerformed_by = dgHistory.SelectedRows[0].Cells["cellexamDeptId"].Value.ToString();
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every column is read-only and the first five cannot be sorted. The form
        /// is TopMost, so it stays above other windows while open.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShowHistoryExamInfo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgHistory = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.examId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExamTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.examItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.examStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamDeptId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellExamclass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // dgHistory
            // 
            this.dgHistory.AllowUserToAddRows = false;
            this.dgHistory.AllowUserToDeleteRows = false;
            this.dgHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.examId,
            this.ExamTime,
            this.examItem,
            this.examStatus,
            this.result,
            this.cellexamDeptId,
            this.cellExamclass});
            resources.ApplyResources(this.dgHistory, "dgHistory");
            this.dgHistory.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.dgHistory.IsShowCellmeasure = false;
            this.dgHistory.IsShowColumnDisableDoctor = false;
            this.dgHistory.IsShowColumnDisableTime = false;
            this.dgHistory.IsShowColumnHeader = true;
            this.dgHistory.IsShowColumnReason = false;
            this.dgHistory.IsShowConsultationStatus = false;
            this.dgHistory.IsShowSerialNo = false;
            this.dgHistory.MultiSelect = false;
            this.dgHistory.Name = "dgHistory";
            this.dgHistory.ReadOnly = true;
            this.dgHistory.RowHeadersVisible = false;
            this.dgHistory.RowStatusPropertyName = null;
            this.dgHistory.RowTemplate.Height = 23;
            this.dgHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHistory.Settings = null;
            this.dgHistory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHistory_CellDoubleClick);
            this.dgHistory.DoubleClick += new System.EventHandler(this.dgHistory_DoubleClick);
            // 
            // examId
            // 
            this.examId.DataPropertyName = "exam_id";
            resources.ApplyResources(this.examId, "examId");
            this.examId.Name = "examId";
            this.examId.ReadOnly = true;
            this.examId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ExamTime
            // 
            this.ExamTime.DataPropertyName = "exam_date_time";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            this.ExamTime.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ExamTime, "ExamTime");
            this.ExamTime.Name = "ExamTime";
            this.ExamTime.ReadOnly = true;
            this.ExamTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // examItem
            // 
            this.examItem.DataPropertyName = "exam_item";
            resources.ApplyResources(this.examItem, "examItem");
            this.examItem.Name = "examItem";
            this.examItem.ReadOnly = true;
            this.examItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // examStatus
            // 
            this.examStatus.DataPropertyName = "result_status";
            resources.ApplyResources(this.examStatus, "examStatus");
            this.examStatus.Name = "examStatus";
            this.examStatus.ReadOnly = true;
            this.examStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // result
            // 
            this.result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.result.DataPropertyName = "diag_result";
            resources.ApplyResources(this.result, "result");
            this.result.Name = "result";
            this.result.ReadOnly = true;
            this.result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cellexamDeptId
            // 
            this.cellexamDeptId.DataPropertyName = "performed_by";
            resources.ApplyResources(this.cellexamDeptId, "cellexamDeptId");
            this.cellexamDeptId.Name = "cellexamDeptId";
            this.cellexamDeptId.ReadOnly = true;
            // 
            // cellExamclass
            // 
            this.cellExamclass.DataPropertyName = "exam_class_name";
            resources.ApplyResources(this.cellExamclass, "cellExamclass");
            this.cellExamclass.Name = "cellExamclass";
            this.cellExamclass.ReadOnly = true;
            // 
            // FormShowHistoryExamInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.dgHistory);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShowHistoryExamInfo";
            this.ShowIcon = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormShowHistoryExamInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
