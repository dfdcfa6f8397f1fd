/*
 * Lets the user combine numeric filters on ECG measurement columns with an exam date range and a
 * diagnosis text, then counts the matching exams, shows what share they are of a baseline count,
 * and lists them page by page. Load fills the measure and operator lists, and each Add click
 * appends a row to dgCondition holding display text in column 0 and a SQL fragment in column 1.
 * The statistic button turns those rows into searchCondition, runs both counts, and SearchData
 * sets up the pager or the record label. Grid rows are fetched only in the PageTurned handler,
 * using the stored searchCondition, and export reuses the summary, count and percent saved by the
 * last statistic run.
 */
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using System;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using System.Data;
using System.Drawing;
using IXSANIX.Core.UI.Properties;
using MultiLanguageLibrary;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.UI
{
    public partial class UcStatisticMeasureTotal : UserControl
    {
        /// <summary>
        /// Static, so it is shared by every instance of this control; SearchData sets it to the
        /// result of ContinueDownload on each statistic run.
        /// </summary>
        public static bool downloadData = false;
        /// <summary>
        /// Holds the table bound by the last page load so ClearData can empty it; it stays null
        /// until the first page has been fetched.
        /// </summary>
        DataTable dtEmpty;
        /// <summary>
        /// Highlight that SelectionChanged applies to the current row; ChangeSkin replaces it when
        /// the current skin is not "1".
        /// </summary>
        Color selectRowColor = Color.FromArgb(1, 122, 211);

        /// <summary>
        /// Format string with one placeholder for the record count; ReloadControlStringForLanguage
        /// replaces it with the localized text before first use.
        /// </summary>
        string Str_Record = " {0} Records in total";

        /// <summary>
        /// Data access object supplying both the count queries and the paged row query.
        /// </summary>
        AcUcStatistic acUcStatistic = AcUcStatistic.GetAcUcStatisticInstance();

        /// <summary>
        /// Readable summary of the last statistic run's filters, built in the statistic click and
        /// passed to the Excel export.
        /// </summary>
        string searchConditionForExcel = string.Empty;
        string searchConditionFormat = string.Empty;

        /// <summary>
        /// SQL filter fragment built by LoadSearchCondition; page turns keep using it, so
        /// conditions edited after a run take effect only when the statistic button is pressed
        /// again.
        /// </summary>
        string searchCondition = "";
        /// <summary>
        /// Percentage text from the last statistic run, kept for the export.
        /// </summary>
        string percent = string.Empty;
        /// <summary>
        /// Count from the last statistic run as text, kept for the export.
        /// </summary>
        string searchTotal = string.Empty;


        public UcStatisticMeasureTotal()
        {
            // The static grid skin is assigned before InitializeComponent creates the grid, and
            // ChangeSkin has to run after it because it touches controls created there.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            ChangeSkin();
            // On a primary screen whose working area is at least 1440 pixels wide, the diagnosis
            // column fills the leftover width; narrower screens keep the width from resources.
            if (Screen.PrimaryScreen.WorkingArea.Width >= 1440)
            {
                this.ixsanixDataGridView_measureTotal.Columns["Col_DIAG_RESULT"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }



        private void UcStatisticMeasureTotal_Load(object sender, EventArgs e)
        {
            // Localizing first means Str_Record is already the translated format when the label is
            // set to zero records just below.
            ReloadControlStringForLanguage();
            label_recordTotal_1.Text = string.Format(Str_Record, 0);
            try
            {
                ixsanixDataGridView_measureTotal.ForeColor = SystemColors.ControlText;
                ixsanixDataGridView_measureTotal.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                SystemSetting setting = new SystemSetting();
                // The date selector gets its items, the configured date format and a default of
                // the last month before being repositioned.
                Common.InitDateTimePickerSelectItems(dateSelectorDept);
                dateSelectorDept.Title = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
                dateSelectorDept.CustomFormate = setting.DateFormat;
                dateSelectorDept.CurrentItem = MultiLanguageSet.GetString("DateTimeOneMonth", "最近一个月");
                dateSelectorDept.ChangePosition();

                // Each row has a key, the column name later written into the SQL condition, and a
                // value, the localized label shown in the list.
                DataTable dt = Common.GetDataTable();

                dt.Rows.Add(new object[] { "HEART_RATE", MultiLanguageSet.GetString("HeartRate", "心率") });
                dt.Rows.Add(new object[] { "P_DURATION", MultiLanguageSet.GetString("PDuration", "P时限") });
                dt.Rows.Add(new object[] { "PR_INTERVAL", MultiLanguageSet.GetString("PRInterval", "PR间期") });
                dt.Rows.Add(new object[] { "QRS_DURATION", MultiLanguageSet.GetString("QRSDuration", "QRS时限") });
                dt.Rows.Add(new object[] { "QT_INTERVAL", MultiLanguageSet.GetString("QTInterval", "QT间期") });
                dt.Rows.Add(new object[] { "QTc_INTERVAL", MultiLanguageSet.GetString("QTcInterval", "QTc间期") });
                dt.Rows.Add(new object[] { "P_AXIS", MultiLanguageSet.GetString("P_AXIS", "P电轴") });
                dt.Rows.Add(new object[] { "QRS_AXIS", MultiLanguageSet.GetString("QRS_AXIS", "QRS电轴") });
                dt.Rows.Add(new object[] { "T_AXIS", MultiLanguageSet.GetString("T_AXIS", "T电轴") });

                this.comboBoxRegex_1.DataSource = dt;
                this.comboBoxRegex_1.DisplayMember = "value";
                this.comboBoxRegex_1.ValueMember = "key";


                // Keys here are the SQL comparison operators that btnAdd joins between the column
                // name and the typed number.
                DataTable dtccs = Common.GetDataTable();
                dtccs.Rows.Add(new object[] { ">", MultiLanguageSet.GetString("More", "大于") });
                dtccs.Rows.Add(new object[] { ">=", MultiLanguageSet.GetString("MoreOrEqual", "大于或等于") });
                dtccs.Rows.Add(new object[] { "<", MultiLanguageSet.GetString("Less", "小于") });
                dtccs.Rows.Add(new object[] { "<=", MultiLanguageSet.GetString("LessOrEqual", "小于或等于") });
                dtccs.Rows.Add(new object[] { "=", MultiLanguageSet.GetString("Equal", "等于") });

                this.comboBoxRegex_comStart.DataSource = dtccs;
                this.comboBoxRegex_comStart.DisplayMember = "value";
                this.comboBoxRegex_comStart.ValueMember = "key";

                this.ixsanixDataGridView_measureTotal.AutoHeaderWidth();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, leaving the control with whatever was set before the
                // exception.
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 载入查询条件
        /// </summary>
        private void LoadSearchCondition()
        {
            // Reset, then each condition row's SQL fragment is followed by " and ", so the
            // exam-item clause appended next always closes the chain; for rows HEART_RATE>100 and
            // QRS_AXIS<=30 with no diagnosis text the result is "HEART_RATE>100 and QRS_AXIS<=30
            // and  (EXAM_ITEM='1' or ... EXAM_ITEM='11') ".
            searchCondition = "";

            for (int i = 0; i < this.dgCondition.Rows.Count; i++)
            {
                searchCondition += dgCondition.Rows[i].Cells[1].Value.ToString() + " and ";
            }

            string tmpsearchDiagText = this.txtdiagnose.Text;
            // Diagnosis text is matched as a substring with LIKE, with each single quote doubled
            // so it stays inside the SQL literal.
            if (tmpsearchDiagText != "")
            {
                // When measure conditions exist EXAM_ITEM 6 is left out of the item list; it is
                // included only when no condition rows were added.
                if (dgCondition.Rows.Count > 0)
                {
                    searchCondition += " DIAG_RESULT like '%" + tmpsearchDiagText.Replace("'", "''") + "%' and (EXAM_ITEM='1' or EXAM_ITEM='2' or EXAM_ITEM='8' or EXAM_ITEM='9' or EXAM_ITEM='11')";
                }
                else
                {
                    searchCondition += " (EXAM_ITEM='1' or EXAM_ITEM='2' or EXAM_ITEM='8' or EXAM_ITEM='9' or EXAM_ITEM='11' or EXAM_ITEM='6') and DIAG_RESULT like '%" + tmpsearchDiagText.Replace("'", "''") + "%'";
                }
            }
            else
            {
                if (dgCondition.Rows.Count > 0)
                {
                    searchCondition += " (EXAM_ITEM='1' or EXAM_ITEM='2' or EXAM_ITEM='8' or EXAM_ITEM='9' or EXAM_ITEM='11') ";
                }
                else
                {
                    searchCondition += " (EXAM_ITEM='1' or EXAM_ITEM='2' or EXAM_ITEM='8' or EXAM_ITEM='9' or EXAM_ITEM='11' or EXAM_ITEM='6') ";
                }
            }

            // In the mode reported by Common.IsPcecgDemo only the patient_id 'DEMOTest' is
            // searched; otherwise that patient is excluded.
            if (Common.IsPcecgDemo)
            {
                if (searchCondition != "")
                {
                    searchCondition += " and patient_id='DEMOTest'";
                }
                else
                {
                    searchCondition = " patient_id='DEMOTest'";
                }
            }
            else
            {
                if (searchCondition != "")
                    searchCondition += " and patient_id<>'DEMOTest'";
                else
                    searchCondition = " patient_id<>'DEMOTest'";
            }
        }

        private void button_measureTotal_statistic_Click(object sender, EventArgs e)
        {
            //3、組合查詢條件
            LoadSearchCondition();
            // Summary for the export: the date title and range, then the display text of each
            // condition row and the diagnosis label with its text.
            searchConditionForExcel = dateSelectorDept.Title + ":" + dateSelectorDept.StartDateTime + " ~ " + dateSelectorDept.EndDateTime;
            for (int i = 0; i < this.dgCondition.Rows.Count; i++)
                searchConditionForExcel += "  " + dgCondition.Rows[i].Cells[0].Value;
            if (this.txtdiagnose.Text != "")
                searchConditionForExcel += "  " + lbldiagnose.Text + ":" + this.txtdiagnose.Text;


            // Count under the full filter, which is both the numerator of the percentage and the
            // number of rows to page through.
            int count = acUcStatistic.GetStatisticMeasureTotalCount(dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime, searchCondition);
            searchTotal = count.ToString();
            string tempSearchCondition = "";

            // Baseline filter for the denominator: same date range, exam-item set and patient
            // restriction as LoadSearchCondition, but without measure conditions or diagnosis
            // text.
            if (dgCondition.Rows.Count > 0)
            {
                tempSearchCondition = " (EXAM_ITEM='1' or EXAM_ITEM='2' or EXAM_ITEM='8' or EXAM_ITEM='9' or EXAM_ITEM='11')";
            }
            else
            {
                tempSearchCondition = " (EXAM_ITEM='1' or EXAM_ITEM='2' or EXAM_ITEM='8' or EXAM_ITEM='9' or EXAM_ITEM='11' or EXAM_ITEM='6')";
            }

            if (Common.IsPcecgDemo)
            {
                if (tempSearchCondition != "")
                {
                    tempSearchCondition += " and patient_id='DEMOTest'";
                }
                else
                {
                    tempSearchCondition = " patient_id='DEMOTest'";
                }
            }
            else
            {
                if (tempSearchCondition != "")
                    tempSearchCondition += " and patient_id<>'DEMOTest'";
                else
                    tempSearchCondition = " patient_id<>'DEMOTest'";
            }

            int totalCount = acUcStatistic.GetStatisticMeasureTotalCount(dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime, tempSearchCondition);


            // Example: 25 matches out of a baseline of 200 give 12.5, shown as "(12.5%)"; 1 of 3
            // gives 33.333… rounded to 33.33. A zero baseline leaves the text empty.
            decimal curr = Convert.ToDecimal(count);
            decimal total = Convert.ToDecimal(totalCount);

            string percentText = "";
            if (total != 0)
            {
                decimal percent_tmp = (curr * 100) / total;
                string strPercent = string.Format("{0:R}", Math.Round(Convert.ToDouble(percent_tmp), 2));
                percentText = MultiLanguageSet.GetString("Percent", "百分比：") + "(" + strPercent + "%)";
            }

            // The notice does not stop the run: SearchData still updates the label to zero and
            // clears the grid.
            if (count <= 0)
            {
                MessageBox.Show(MultiLanguageSet.GetString("NoResult", "没有存在符合条件的记录！"), MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            percent = percentText;
            SearchData(count, percentText);
        }


        /// <summary>
        /// 点击查询按钮提示
        /// </summary>
        /// <param name="dataCount"></param>
        /// <param name="totalPageNumber"></param>
        /// <returns></returns>
        private bool ContinueDownload(int dataCount, ref int totalPageNumber)
        {
            // Zero or negative counts return false without touching totalPageNumber; counts above
            // RecordPerPage, which need more than one page, first require the user to answer Yes.
            if (dataCount > 0)
            {
                if (dataCount > Settings.Default.RecordPerPage)
                {
                    string msg = MultiLanguageSet.GetString("MoreRecords", "检索结果数量超过{0}条，共有{1}条，显示速度可能会减慢。是否继续？");
                    StringBuilder msgSB = new StringBuilder();
                    msgSB.AppendFormat(msg, Settings.Default.RecordPerPage, dataCount);
                    if (MessageBox.Show(msgSB.ToString(), MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
                // Ceiling division: with 100 records per page and 250 matches, 250 / 100 = 2 and
                // the remainder 50 adds one, giving 3 pages.
                totalPageNumber = dataCount / Settings.Default.RecordPerPage;
                if (dataCount % Settings.Default.RecordPerPage != 0)
                    totalPageNumber += 1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 载入数据
        /// </summary>
        /// <param name="count"></param>
        private void SearchData(int count, string percent)
        {
            // Stays 1 when ContinueDownload returns false, because it only writes the page count
            // on success.
            int totalPageNumber = 1;
            if (ContinueDownload(count, ref totalPageNumber))
                downloadData = true;
            else
                downloadData = false;

            // With several pages the pager shows the record count and the percent is not
            // displayed; with one page the label shows count and percent instead.
            if (downloadData)
            {
                //设定总页数
                turnPageControl1.TotalPageNumber = totalPageNumber;
                //下载当前页面
                turnPageControl1.CurPageNumber = 1;
                if (totalPageNumber > 1)
                {
                    turnPageControl1.DataRecords = count;
                    this.turnPageControl1.Visible = true;
                    label_recordTotal_1.Visible = false;
                }
                else
                {
                    label_recordTotal_1.Visible = true;
                    this.turnPageControl1.Visible = false;
                    label_recordTotal_1.Text = string.Format(Str_Record, count) + "  " + percent;
                }

            }
            else
            {
                // Reached for an empty result or when the user declined: the label shows the count
                // and the previously loaded rows are cleared.
                label_recordTotal_1.Text = string.Format(Str_Record, count) + "  " + percent;
                label_recordTotal_1.Visible = true;
                this.turnPageControl1.Visible = false;
                ClearData();
            }
        }

        private void ClearData()
        {
            // Empties the table already bound to the grid rather than binding a new one; before
            // any page was fetched there is nothing to clear.
            if (dtEmpty != null)
            {
                dtEmpty.Clear();
                this.ixsanixDataGridView_measureTotal.DataSource = dtEmpty;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Uses the summary, count and percent from the last statistic run; before any run all
            // three are empty strings.
            searchConditionForExcel = searchConditionForExcel.Trim();
            Common.ExportToExcel(ixsanixDataGridView_measureTotal, MultiLanguageSet.GetString("StatisticMeasureTotal", "测量分析值统计"), searchConditionForExcel, searchTotal, percent);
        }

        private void comboBoxRegex_Item_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches the displayed label against the same localized strings used to fill the
            // list, so it works in any language; text that matches none keeps the previous unit.
            if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("HeartRate", "心率"))
            {
                label_unitStart.Text = "bpm";
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("PDuration", "P时限"))
            {
                label_unitStart.Text = "ms"; ;
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("PRInterval", "PR间期"))
            {
                label_unitStart.Text = "ms";
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("QRSDuration", "QRS时限"))
            {
                label_unitStart.Text = "ms";
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("QTInterval", "QT间期"))
            {
                label_unitStart.Text = "ms";
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("QTcInterval", "QTc间期"))
            {
                label_unitStart.Text = "ms";
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("P_AXIS", "P电轴"))
            {
                label_unitStart.Text = "deg";
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("QRS_AXIS", "QRS电轴"))
            {
                label_unitStart.Text = "deg";
            }
            else if (comboBoxRegex_1.Text == MultiLanguageSet.GetString("T_AXIS", "T电轴"))
            {
                label_unitStart.Text = "deg";
            }

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            double conditionValue;
            // Text that does not parse as a number adds nothing; the raw text, not the parsed
            // value, goes into the condition.
            if (txtvalue.Text != "" && double.TryParse(txtvalue.Text, out conditionValue))
            {
                // Example: HEART_RATE, ">=" and "60" give the SQL fragment "HEART_RATE>=60" and
                // display text like "Heart rate >= 60 bpm".
                string key = comboBoxRegex_1.SelectedValue.ToString() + comboBoxRegex_comStart.SelectedValue.ToString() + txtvalue.Text;
                string value = comboBoxRegex_1.Text + " " + comboBoxRegex_comStart.Text + " " + txtvalue.Text + " " + label_unitStart.Text;
                // Display text lands in column 0 and the SQL fragment in column 1;
                // LoadSearchCondition reads column 1 and the export summary reads column 0.
                this.dgCondition.Rows.Add(new object[] { value, key });
                // Clears the selection on the first condition row after adding.
                dgCondition.Rows[0].Selected = false;
            }

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 换肤
        /// </summary>
        private void ChangeSkin()
        {
            // Nothing is restyled when no skin instance is available.
            Skins controlsSkin = ControlsSkin.GetInstance;
            if (controlsSkin != null)
            {
                if (ControlsSkin.currentSkin != "1") {

                    // Skins other than "1" use a different row highlight color.
                    selectRowColor= Color.FromArgb(25, 112, 158);
                }
                Color bgColor = controlsSkin.CommonSkin.FormBgColor;
                Color groupBoxColor = controlsSkin.CommonSkin.GroupBoxBgColor;
                Color commonFontColor = controlsSkin.CommonSkin.CommonFontColor;
                Font fontEx = controlsSkin.CommonSkin.FontEx;

                this.BackColor = bgColor;
                this.tableLayoutPanel1.BackColor = bgColor;
                this.tableLayoutPanel2.BackColor = groupBoxColor;
                label_recordTotal_1.ForeColor = Color.Black;
                this.tableLayoutPanel6.ForeColor = commonFontColor;
                Common.InitButton(button_measureTotal_statistic, bgColor);
                Common.InitButton(btnExport, bgColor);
                this.ixsanixDataGridView_measureTotal.Font = controlsSkin.CommonSkin.FontEx;
                this.ixsanixDataGridView_measureTotal.DefaultCellStyle.Font = controlsSkin.CommonSkin.FontEx;
                // Fonts are pushed to every direct child here and to deeper descendants through
                // SetControlFont.
                if (this.Controls.Count > 0)
                {
                    foreach (Control c in this.Controls)
                    {
                        c.Font = fontEx;
                        if (c.Controls.Count > 0)
                        {
                            SetControlFont(c, fontEx);
                        }
                    }
                }

                tableLayoutPanel1.BackColor = bgColor;
                // This final assignment replaces the group box color given to tableLayoutPanel2
                // earlier in the method.
                tableLayoutPanel2.BackColor = this.dateSelectorDept.BackColor;
                
            }
        }
        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="control"></param>
        /// <param name="font"></param>
        private void SetControlFont(Control control, Font font)
        {
            // Depth-first walk applying the font to every descendant of the given control.
            foreach (Control c in control.Controls)
            {
                c.Font = font;
                if (c.Controls.Count > 0)
                {
                    SetControlFont(c, font);
                }
            }
        }

        void turnPageControl1_PageTurned(object sender, EventArgs e)
        {
            // Fetches RecordPerPage rows of the current page using the filter from the last
            // statistic run.
            DataTable dt = acUcStatistic.GetStatisticMeasureTotal(dateSelectorDept.StartDateTime, dateSelectorDept.EndDateTime, searchCondition, Settings.Default.RecordPerPage, this.turnPageControl1.CurPageNumber);
            // ReplaceCode changes the fetched table in place and returns the same instance, so
            // dtEmpty is the table the grid is bound to.
            ixsanixDataGridView_measureTotal.DataSource = ReplaceCode(dt);
            dtEmpty = dt;
        }

        private DataTable ReplaceCode(DataTable info)
        {
            try
            {
                for (int i = 0; i < info.Rows.Count; i++)
                {
                    // Replaces the sex code with its display name from Common.GetSexName.
                    info.Rows[i]["sex_name"] = Common.GetSexName(info.Rows[i]["sex_name"].ToString());
                    // Merges age and unit into one cell, treating an empty age as "0"; an age of
                    // "35" becomes "35" followed by the unit name from Common.GetAgeUnitName.
                    info.Rows[i]["age_unit_name"] = (info.Rows[i]["age"].ToString() == "" ? "0" : info.Rows[i]["age"].ToString()) + Common.GetAgeUnitName(info.Rows[i]["age_unit_name"].ToString());
                    string patientName = Common.ChangeName(info.Rows[i]["patient_name"].ToString());
                    info.Rows[i]["patient_name"] = patientName;
                    object objdiagRes = info.Rows[i]["diag_result"];
                    // Only non-empty diagnosis text is passed through Common.FilterDiagResult.
                    if (objdiagRes != null && objdiagRes.ToString() != "")
                    {
                        info.Rows[i]["diag_result"] = Common.FilterDiagResult(objdiagRes.ToString());
                    }
                }
                // The separate age column is dropped once its value has been merged into
                // age_unit_name.
                if (info.Columns.Contains("age"))
                    info.Columns.Remove("age");
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the table is returned with the rows converted
                // so far.
                ErrorProcessing.WriteErrorLog(ex.ToString());
                return info;
            }

            return info;
        }

        //页面语言
        private void ReloadControlStringForLanguage()
        {
            // Sets button texts, the record format and every grid column header from the language
            // resources, with built-in fallbacks.
            Str_Record = MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            this.btnAdd.Text = MultiLanguageSet.GetString("AddCondition", "添加条件");
            this.lbldiagnose.Text = MultiLanguageSet.GetString("Diag_Result", "诊断结果");
            this.button_measureTotal_statistic.Text = MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            this.btnExport.Text = MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");


            Column_DeviceID.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            Column_DeviceName.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            Column_Total.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            Col_SEX.HeaderText = MultiLanguageSet.GetString("Sex", "性别");
            Col_AGE.HeaderText = MultiLanguageSet.GetString("Age", "年龄");
            HEART_RATE.HeaderText = MultiLanguageSet.GetString("HeartRate", "心率");
            P_DURATION.HeaderText = MultiLanguageSet.GetString("PDuration", "P时限");
            PR_INTERVAL.HeaderText = MultiLanguageSet.GetString("PRInterval", "PR间期");
            QRS_DURATION.HeaderText = MultiLanguageSet.GetString("QRSDuration", "QRS时限");
            QT_INTERVAL.HeaderText = MultiLanguageSet.GetString("QTInterval", "QT间期");
            QTc_INTERVAL.HeaderText = MultiLanguageSet.GetString("QTcInterval", "QTc间期");
            P_AXIS.HeaderText = MultiLanguageSet.GetString("P_AXIS", "P电轴");
            QRS_AXIS.HeaderText = MultiLanguageSet.GetString("QRS_AXIS", "QRS电轴");
            T_AXIS.HeaderText = MultiLanguageSet.GetString("T_AXIS", "T电轴");
            Col_DIAG_RESULT.HeaderText = MultiLanguageSet.GetString("Diag_Result", "诊断结果");
        }

        private void ixsanixDataGridView_measureTotal_SelectionChanged(object sender, EventArgs e)
        {
            // Colors only the current row, and only while it is selected, through that row's own
            // style.
            if (ixsanixDataGridView_measureTotal.CurrentRow != null && ixsanixDataGridView_measureTotal.CurrentRow.Selected)
            {
                this.ixsanixDataGridView_measureTotal.CurrentRow.DefaultCellStyle.SelectionBackColor = this.selectRowColor;
            }
        }

        private void txtvalue_MouseLeave(object sender, EventArgs e)
        {
            double tmpValue = 0;
            // Text that is not a number is cleared once the pointer leaves the box; empty text
            // stays empty.
            if (!double.TryParse(this.txtvalue.Text, out tmpValue))
                this.txtvalue.Text = "";
        }



    }
}
