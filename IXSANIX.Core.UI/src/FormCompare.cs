/*
 * Shows a read-only, single-select grid of a patient's other examinations. The patient/exam
 * constructor fetches that patient's exam history, drops the row for the current exam, removes
 * three columns that are not shown, sorts the rows newest first and binds them to the grid. When
 * the form loads, the window title, button captions and column headers are replaced with localized
 * text, and the header widths are then adjusted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 对比选择窗口
    /// </summary>
    public partial class FormCompare : Form
    {
        /// <summary>
        /// 当前检查单号
        /// </summary>
        private string strExamID = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormCompare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="patientID">病人ID</param>
        /// <param name="examID">检查单号</param>
        public FormCompare(string patientID,string examID)
        {
            InitializeComponent();
            // examID must not be null because it is trimmed here. It is stored before
            // GetDatasource runs, since that method compares each row against it.
            strExamID = examID.Trim();
            // With no patient ID the grid is left unbound and no history lookup is made.
            if (string.IsNullOrEmpty(patientID))
            {
                dataGridView_Compare.DataSource = null;
                return;
            }
            DataTable dt = GetDatasource(patientID);
            // DataColumnCollection.Remove throws if a named column is absent, so the history table
            // must contain all three of these columns.
            dt.Columns.Remove("QUEUE_SERIAL_NUMBER");
            dt.Columns.Remove("CALL_STATUS");
            dt.Columns.Remove("CONSULTATION_STATUS");
            DataView view = dt.DefaultView;
            // ToTable below copies the rows in this view's order. For example, exams at 09:00,
            // 11:00 and 10:00 are bound as 11:00, 10:00, 09:00.
            view.Sort = "EXAM_DATE_TIME DESC";
            IXSANIX.Core.Data.SystemSetting setting = new IXSANIX.Core.Data.SystemSetting();
            // The date column's display format is the configured date format and time format
            // joined by a space.
            dataGridView_Compare.Columns["EXAM_DATE_TIME"].DefaultCellStyle.Format = setting.DateFormat + " " + setting.TimeFormat;
            dataGridView_Compare.DataSource = view.ToTable();
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        private DataTable GetDatasource(string patientID)
        {
            DataTable dt = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetHistoryDataByPatient_ID(patientID.Trim());
            foreach (DataRow dr in dt.Rows)
            {
                // Only the first row whose EXAM_ID equals the trimmed current exam ID is removed.
                // The break is required because removing from Rows during foreach would make the
                // enumerator throw on its next step.
                if (dr["EXAM_ID"].ToString() == strExamID)
                {
                    dt.Rows.Remove(dr);
                    break;
                }
            }
            return dt;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FormCompare_Load(object sender, EventArgs e)
        {
           ReloadControlStringForLanguage();
           dataGridView_Compare.AutoHeaderWidth();
        }

        /// <summary>
        /// 多语言转换
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("SelectRecord", "选择记录");
            // Appending "(&B)" makes Alt+B the button's mnemonic; the cancel button below uses
            // Alt+T.
            this.buttonOK.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定") + "(&B)";
            this.buttonCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消") + "(&T)";

            this.EXAM_IDColumn.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamID", "检查号");
            this.PATIENT_IDColumn.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
            this.Col_PATIENT_NAME.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Chinese_Name", "姓名");
            this.EXAM_DATE_TIME.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            
        }
    }
}
