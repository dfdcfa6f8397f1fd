/*
 * Shows the operation history of one exam ID as read-only tabs, built on Load by walking the
 * Tables array row by row. Each row gives a tab titled from its language key and a grid bound to
 * the DataTable that GetOperateRecord returns for that history table and exam. Tabs keep the
 * array's order, eleven in all, and examId is set in the constructor before Load reads it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The operation history of one exam: one tab per history table that
    /// AcSystemSetting.InsertOperateRecord writes, each read with GetOperateRecord.
    /// </summary>
    public partial class FormOperateHis : Form
    {
        /// <summary>The notice shown when the action needs exactly one selected record.</summary>
        public static string Message
        {
            // GetString runs on every read, so the text follows the current language.
            get { return MultiLanguageSet.GetString("SelectOneRecord", "请选择一条记录！"); }
        }

        /// <summary>History table, language key and default title of each tab.</summary>
        private static readonly string[,] Tables = new string[,]
        {
            { "exam_master", "ExamInfoHistory", "检查信息" },
            { "EXAM_PATIENT_HISTORY", "ModifyPatientHistory", "修改病人信息" },
            { "EXAM_MEASURE_HISTORY", "ModifyMeasureHistory", "修改测量值" },
            { "EXAM_READING_HISTORY", "ReadingHistory", "阅读" },
            { "EXAM_PRINT_HISTORY", "PrintHistory", "打印" },
            { "EXAM_UPLOAD_HISTORY", "UploadHistory", "上传" },
            { "EXAM_DOWNLOAD_HISTORY", "DownloadHistory", "下载" },
            { "EXAM_EXPORT_HISTORY", "ExportHistory", "导出" },
            { "EXAM_SAVEREPORT_HISTORY", "SaveReportHistory", "保存报告" },
            { "EXAM_REASON_HISTORY", "ReasonHistory", "修改原因" },
            { "EXAM_DISABLE_HISTORY", "DisableHistory", "作废" },
        };

        /// <summary>
        /// The single exam whose records every tab queries.
        /// </summary>
        private readonly string examId;

        public FormOperateHis(string examId)
        {
            InitializeComponent();
            this.examId = examId;
            // The title carries the exam ID, so two history windows can be told apart.
            this.Text = MultiLanguageSet.GetString("OperateHistory", "操作记录") + " - " + examId;
            this.btnClose.Text = MultiLanguageSet.GetString("Btn_Close", "关闭");
        }

        private void FormOperateHis_Load(object sender, EventArgs e)
        {
            AcSystemSetting setting = AcSystemSetting.GetInstance();
            // GetLength(0) counts the rows of the two-dimensional array (11), not its 33 cells.
            for (int i = 0; i < Tables.GetLength(0); i++)
            {
                // Column 1 is the language key and column 2 its fallback title.
                TabPage page = new TabPage(MultiLanguageSet.GetString(Tables[i, 1], Tables[i, 2]));
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.RowHeadersVisible = false;
                // Each column widens to its longest cell, header included.
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                try
                {
                    // A table that fails to load is logged and its tab stays empty.
                    DataTable dt = setting.GetOperateRecord(examId, Tables[i, 0]);
                    // Binding the DataTable makes the grid generate one column per table column.
                    grid.DataSource = dt;
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog("FormOperateHis " + Tables[i, 0] + ": " + ex.Message);
                }
                // The grid and tab are added even when the load failed, so every history table
                // always has its tab.
                page.Controls.Add(grid);
                tabHistory.TabPages.Add(page);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
