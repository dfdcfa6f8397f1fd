/*
 * Lists saved collection records in a grid, filtered by a collection time range and a collection
 * type picked in a tree. A search runs GetSearchCondition, which rebuilds the shared sql where
 * clause from dtSearch and tvType. RefreshCurrentList then queries with that clause, and
 * ReplaceExamDatatableCode turns stored codes into display text in place before the table is
 * bound. Load sets localized texts, date formats, the type tree (InitTree with GetCollectionType)
 * and saved column settings. Double-clicking a row opens its files through LoadFormEcgViewPage,
 * and Delete removes the selected exam ids, then refreshes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using IXSANIX.Core.Error;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using System.Drawing;
using System.Data;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.Scan;
using MultiLanguageLibrary;
namespace IXSANIX.Core.UI
{
    public partial class UcSearchCollectionData : Form
    {
        #region ---Member Properties
        /// <summary>
        /// Name of the last selected tree node. It keeps its earlier value when no node is
        /// selected, and "" or "all" adds no type filter.
        /// </summary>
        private string SearchType = "";
        public static bool downloadData = false;
        /// <summary>
        /// Set only by ChangeSkin when a skin instance exists; picMove_Click uses it to choose skin
        /// images over the built-in resources.
        /// </summary>
        private bool IsChangeSkin = false;
        /// <summary>
        /// Starts as "where 1=1" so each filter can be appended as " and ...". GetSearchCondition
        /// rebuilds it, and RefreshCurrentList and turnPage_PageTurned read it, so a refresh before
        /// any search applies no filter.
        /// </summary>
        private string sql = " where 1=1 ";
        /// <summary>
        /// Nullable bounds; the time filter is added only when both hold a value.
        /// </summary>
        private DateTime? SearchDtStart = null;
        private DateTime? SearchDtEnd = null;
        /// <summary>
        /// Default highlight for the current row. ChangeSkin replaces it when the current skin is
        /// not "1".
        /// </summary>
        private Color selectRowColor = Color.FromArgb(1, 122, 211);
        #endregion

        #region ---Methods

        #region ---Construction

        /// <summary>
        /// The static grid skin is assigned before InitializeComponent, so it is already set when
        /// the grid is constructed there.
        /// </summary>
        public UcSearchCollectionData()
        {
            //根据当前的Skin,选择数据列表的Skin
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;

            // ChangeSkin must follow InitializeComponent because it sets properties on the
            // controls created there.
            InitializeComponent();
            ChangeSkin();

            //计算grid的宽度
            int mainWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // The target width is the working area less 230 pixels. For example, 1920 gives 1690,
            // and if CalculateWidth reports 1500, the column it names in colName widens by 190; a
            // narrower screen leaves widths as designed.
            mainWidth -= 230;
            string colName;
            int width = Common.CalculateWidth(this.dgCollectionData, out colName);
            if (mainWidth > width)
            {
                this.dgCollectionData.Columns[colName].Width = this.dgCollectionData.Columns[colName].Width + mainWidth - width;
            }

            // With auto generation off, binding a DataTable fills only the designer columns via
            // DataPropertyName, so extra fields such as age add no columns.
            this.dgCollectionData.AutoGenerateColumns = false;
        }

        #endregion ---!Construction

        #region ---clear Data

        /// <summary>
        /// 清空List 中的数据行（到空，但用ColumnHeader）
        /// </summary>
        private void ClearData()
        {
            // Only a DataTable source is emptied. Its columns stay, so the headers remain; a null
            // or other source is left alone.
            DataTable dt = dgCollectionData.DataSource as DataTable;
            if (dt != null)
            {
                dt.Clear();
            }
        }

        #endregion ---!clear Data

        #region ---GetSearchCondition

        /// <summary>
        /// Re-queries with the current sql like RefreshCurrentList, but neither clears the grid nor
        /// updates the count label. Load hides turnPage.
        /// </summary>
        private void turnPage_PageTurned(object sender, EventArgs e)
        {
            try
            {
                //Select情报
                string orderSql = " order by collect_time";

                // Results come back in ascending collect_time order.
                DataTable examInfo = AcUcSearch.GetacUcSearchInstance().GetCollectionData( sql+ orderSql);
                // The returned table is the same object, edited in place. If GetCollectionData
                // returns null, the Columns access below throws and the catch reports it.
                DataTable dtResult = ReplaceExamDatatableCode(examInfo);

                // The birth date is only needed to compute the age in ReplaceExamDatatableCode, so
                // the field is dropped after that step.
                if (dtResult.Columns.Contains("date_of_birth"))
                {
                    dtResult.Columns.Remove("date_of_birth");
                }

                dgCollectionData.DataSource = dtResult;
            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever source it had before.
                ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// 把Datatable 中的Code 替换成相应的Name
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private DataTable ReplaceExamDatatableCode(DataTable info)
        {
            // Rewrites every row in place and needs the columns result_status, sex, date_of_birth,
            // age, age_unit, exam_class, exam_item, patient_name and diag_result. A missing one
            // throws out of the loop, because only the name and diagnosis step is guarded. A null
            // table is returned as null.
            if (info != null)
            {
                for (int i = 0; i < info.Rows.Count; i++)
                {
                    //'1,--未分析;2,--初步分析;3,--分析中;4,--确认; 5'
                    info.Rows[i]["result_status"] = Common.GetExamResultStatusName(info.Rows[i]["result_status"].ToString());

                    //'M,--男;F,--女
                    info.Rows[i]["sex"] = Common.GetSexName(info.Rows[i]["sex"].ToString());

                    //年龄单位'Y,--岁;M,--月;D,--天'
                    string ageValue = "";
                    string ageValueUnit = "";
                    // When a birth date exists, age and unit are recomputed from it and override
                    // the stored values. The last argument tells ParseAgeAndUnit whether the
                    // birthday lies in the future.
                    if (!string.IsNullOrEmpty(info.Rows[i]["date_of_birth"].ToString()))
                    {
                        DateTime birthday = Convert.ToDateTime(info.Rows[i]["date_of_birth"].ToString());
                        string ageString = CalculateAgeCls.GetAgeString(birthday);
                        CalculateAgeCls.ParseAgeAndUnit(ageString, out ageValue, out ageValueUnit,
                            DateTime.Compare(DateTime.Now, birthday) < 0);
                        info.Rows[i]["age"] = ageValue;
                        info.Rows[i]["age_unit"] = ageValueUnit;
                    }

                    // age_unit ends up holding the display text that Col_AGE shows: the number, or
                    // "0" when age is empty, followed by the unit name. For example, age "35" with
                    // unit "Y" becomes "35" plus GetAgeUnitName("Y").
                    info.Rows[i]["age_unit"] = ((info.Rows[i]["age"].ToString() == "")
                        ? "0" : info.Rows[i]["age"].ToString()) + Common.GetAgeUnitName(info.Rows[i]["age_unit"].ToString());

                    //检查类别
                    info.Rows[i]["exam_class"] = Common.GetExamClassName(info.Rows[i]["exam_class"].ToString());

                    //检查项目
                    info.Rows[i]["exam_item"] = Common.GetExamItemName(info.Rows[i]["exam_item"].ToString());


                    // Holds the original name so that, if ChangeName or FilterDiagResult throws,
                    // patient_name is restored. diag_result keeps whatever value it had when the
                    // failure happened.
                    string oldName = "";

                    try
                    {
                        oldName = info.Rows[i]["patient_name"].ToString();
                        string newName = Common.ChangeName(oldName);
                        info.Rows[i]["patient_name"] = newName;

                      object result = info.Rows[i]["diag_result"];
                        // DBNull converts to "", so null and empty diagnoses are both left
                        // untouched.
                        if (result != null&&result.ToString()!="")
                        { 
                            info.Rows[i]["diag_result"] = FilterDiagResult(result.ToString());
                        }

                    }
                    catch
                    {
                        info.Rows[i]["patient_name"] = oldName;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Rebuilds the clause from scratch each time, so filters from earlier searches never pile
        /// up.
        /// </summary>
        private void GetSearchCondition()
        {
            sql = " where 1=1 ";
            SearchDtStart = dtSearch.StartDateTime;
            SearchDtEnd = dtSearch.EndDateTime;
            // With no selected node, SearchType keeps its previous value.
            if (tvType.SelectedNode !=null)
            { 
                SearchType = tvType.SelectedNode.Name;
            }
            if (SearchDtEnd.HasValue && SearchDtStart.HasValue)
            {
                 // The nullable DateTime values are concatenated as text in the current culture's
                 // format, so the comparison depends on the database reading that form.
                 sql=sql+ " and collect_time<='" + SearchDtEnd + "' and collect_time>='" + SearchDtStart + "'";
            }
            // "all" is the root node's Name set in InitTree, so selecting the root means every
            // type.
            if (SearchType != "" && SearchType != "all")
            {
                // Each quote is doubled so the name stays inside the SQL string literal. For
                // example, a'b becomes a''b.
                SearchType = SearchType.Replace("'", "''");
                // Compares collecttype with the node Name, which InitTree sets to the translated
                // or type_name text, not the serial_no code.
                sql = sql + " and collecttype='" + SearchType + "'";
            }
        }

        #endregion ---!GetSearchCondition

        #region ---RefreshCurrentList

        /// <summary>
        /// Public entry point that rebinds the grid from the current sql. btnDelete_Click also
        /// calls it after a successful delete.
        /// </summary>
        public void RefreshCurrentList()
        {
            try
            {
                // Empties the old table before the new one replaces it.
                ClearData();
                string orderSql = " order by collect_time";

                DataTable examInfo = AcUcSearch.GetacUcSearchInstance().GetCollectionData( sql+orderSql);
                DataTable dtResult = ReplaceExamDatatableCode(examInfo);
                if (dtResult.Columns.Contains("date_of_birth"))
                {
                    dtResult.Columns.Remove("date_of_birth");
                }

                dgCollectionData.DataSource = dtResult;
                StringBuilder str = new StringBuilder();
                string text = MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录");
                // AllowUserToAddRows is false, so Rows.Count has no placeholder row. For example,
                // 12 records format the label with 12.
                str.AppendFormat(text, this.dgCollectionData.Rows.Count);
                label_total.Text = str.ToString();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }

        #endregion ---!RefreshCurrentList

        #region ---List
        /// <summary>
        /// The order matters: RefreshCurrentList reads sql, which GetSearchCondition must build
        /// first.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            GetSearchCondition();
            RefreshCurrentList();
        }
        #endregion ---!List
        #endregion ---!Methods

       

        #region ---Events

        #region ---Component

        /// <summary>
        /// Shows or hides the left filter panel. The arrow image switches between the skin's split
        /// images when IsChangeSkin is set, and the built-in resources otherwise.
        /// </summary>
        private void picMove_Click(object sender, EventArgs e)
        {
            if (panelLeft.Visible)
            {
                panelLeft.Visible = false;

                this.picMove.BackgroundImage = IsChangeSkin ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitRightImage : Properties.Resources.select_right;
            }
            else
            {
                panelLeft.Visible = true;

                this.picMove.BackgroundImage = IsChangeSkin ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage : Properties.Resources.select;
            }
        }

        /// <summary>
        /// 列表选中行改变时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCollectionData_SelectionChanged(object sender, EventArgs e)
        {
            // Delete is enabled only while at least one row is selected.
            if (dgCollectionData.SelectedRows.Count > 0)
            {
                this.btnDelete.Enabled = true;
            }
            else
            {
                this.btnDelete.Enabled = false;
            }
            if (dgCollectionData.CurrentRow != null)
            {
                // The colour is written to the row's own style, so it stays on that row after the
                // selection moves.
                if (dgCollectionData.CurrentRow.Selected)
                {
                    dgCollectionData.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
                }
            }
        }

        #endregion ---!Component

        /// <summary>
        /// Collects the exam_id of each selected row, through PATIENT_IDColumn, before asking for
        /// confirmation. Nothing is deleted unless the answer is Yes.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgCollectionData.SelectedRows != null && dgCollectionData.SelectedRows.Count > 0)
            {
                string[] examIdList = new string[dgCollectionData.SelectedRows.Count];
                for (int i = 0; i < dgCollectionData.SelectedRows.Count;i++ )
                {
                    examIdList[ i] = this.dgCollectionData.SelectedRows[i].Cells["PATIENT_IDColumn"].Value.ToString();
                }
                DialogResult result = MessageBox.Show(MultiLanguageSet.GetString("deleteData", "确定需要删除选中的数据"), MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    int count=AcUcSearch.GetacUcSearchInstance().DeleteCollectionData(examIdList);
                    // A count of zero leaves the grid as it is and shows no message.
                    if (count>0)
                    {
                        RefreshCurrentList();
                    }
                  
                }
            }
            else
            { 
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("selectdeletedata", "请选中需要删除的数据"), "");
            }
        }

        /// <summary>
        /// Texts are loaded first, then formats, the tree and saved column layout; the count label
        /// starts at 0.
        /// </summary>
        private void UcSearchCollectionData_Load(object sender, EventArgs e)
        {
                ReloadControlStringForLanguage();
                label_total.Text = string.Format(
               MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录"), 0);
            
            this.dgCollectionData.ForeColor = SystemColors.ControlText;
            this.dgCollectionData.DefaultCellStyle.ForeColor = SystemColors.ControlText;

            SystemSetting sysCurrent = new SystemSetting();

            
            Common.InitDateTimePickerSelectItems(dtSearch);
            dtSearch.CustomFormate = sysCurrent.DateFormat;
            // Columns are found by Name. REQ_DATE_TIME is bound to exam_date_time and
            // cellCollectionTime to collect_time; the format strings only affect DateTime cell
            // values.
            this.dgCollectionData.Columns["REQ_DATE_TIME"].DefaultCellStyle.Format = sysCurrent.DateFormat + " " + sysCurrent.TimeFormat;
            this.dgCollectionData.Columns["cellCollectionTime"].DefaultCellStyle.Format = sysCurrent.DateFormat + " " + sysCurrent.TimeFormat;
            this.dgCollectionData.Columns["cellBorthday"].DefaultCellStyle.Format = sysCurrent.DateFormat;
            
            this.InitTree();
            this.dgCollectionData.AutoHeaderWidth();
            this.dtSearch.ChangePosition();
            // With the pager hidden, RefreshCurrentList binds the whole query result at once.
            this.turnPage.Visible = false;
            //// 恢复以前保存的列
            CollectionData settings = new CollectionData();
            // Settings must be assigned before LoadColumnsSettings, which restores the layout from
            // them.
            this.dgCollectionData.Settings = settings;
            this.dgCollectionData.LoadColumnsSettings();
        }

        /// <summary>
        /// 获取数据类型翻译
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetCollectionType(string code,string oldName)
        {
            // Maps serial_no codes "1" to "6" to localized names. Any other code returns the
            // type_name passed in unchanged.
            string result = "";
            switch (code)
            {
                case "1":
                    result = MultiLanguageSet.GetString("collection1", "正常心电图");
                    break;
                case "2":
                    result = MultiLanguageSet.GetString("collection2", "心律失常");
                    break;
                case "3":
                    result = MultiLanguageSet.GetString("collection3", "传导阻滞");
                    break;
                case "4":
                    result = MultiLanguageSet.GetString("collection5", "心肌梗死");
                    break;
                case "6":
                    result = MultiLanguageSet.GetString("OtherPatient", "其他");
                    break;
                case "5":
                    result = MultiLanguageSet.GetString("collection4", "正常心电图");
                    break;
                default:
                    return oldName;
            }
            return result;
        }

        /// <summary>
        /// 加载列表数据
        /// </summary>
        public void InitTree()
        {
            try
            {
                // Clearing first keeps repeated calls from duplicating nodes.
                tvType.Nodes.Clear();


                TreeNode treeNode = new TreeNode();
                treeNode.Text = MultiLanguageSet.GetString("collectionAll", "所有类型");
                // GetSearchCondition treats this Name as "no type filter".
                treeNode.Name = "all";
                this.tvType.Nodes.Add(treeNode);
                

                DataTable examInfo = AcUcSearch.GetacUcSearchInstance().GetCollectionType();
                if (examInfo != null)
                {
                    for (int i = 0; i < examInfo.Rows.Count; i++)
                    {
                        TreeNode dataNode = new TreeNode();
                        // Name and Text are both the display text. The ContainsKey check below
                        // drops duplicates, so two rows that map to the same text yield one child
                        // node.
                        dataNode.Name = GetCollectionType(examInfo.Rows[i]["serial_no"].ToString(), examInfo.Rows[i]["type_name"].ToString());
                        dataNode.Text = dataNode.Name;
                        if (!tvType.Nodes[0].Nodes.ContainsKey(dataNode.Name))
                        {
                            tvType.Nodes[0].Nodes.Add(dataNode);
                        }
                    }
                }
                // Expanding shows the type nodes under the root without an extra click.
                tvType.ExpandAll();
            }
            catch (Exception ex)
            {
                // If the query fails after the root is added, the tree keeps just the root node.
                ErrorProcessing.ShowErrorDialog(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// Collapses or expands the time section, with the arrow image showing the state.
        /// </summary>
        private void picdt_Click(object sender, EventArgs e)
        {
            if (this.panelBasic.Visible)
            {
                this.panelBasic.Visible = false;
                this.picdt.BackgroundImage = Properties.Resources.down;
            }
            else
            {
                this.panelBasic.Visible = true;
                this.picdt.BackgroundImage = Properties.Resources.up;
            }
        }

        /// <summary>
        /// Same toggle as picdt_Click, for the type tree.
        /// </summary>
        private void picType_Click(object sender, EventArgs e)
        {
            if (this.tvType.Visible)
            {
                this.tvType.Visible = false;
                this.picType.BackgroundImage = Properties.Resources.down;
            }
            else
            {
                this.tvType.Visible = true;
                this.picType.BackgroundImage = Properties.Resources.up;
            }
        }

        /// <summary>
        /// Needs UcSearch.MainForm. Exam items "12" and "13" take the Holter path with a progress
        /// display, while others open the ECG viewer modally. The user's browse right is checked
        /// against deptNo.Performedby first.
        /// </summary>
        private void LoadFormEcgViewPage(string examId, string examItem, ViewOcxTile deptNo)
        {
            try
            {
                if (UcSearch.MainForm != null)
                {
                    if (examItem == "12" || examItem == "13")
                    {
                        HolterAnalysisCommon.ShowProgress("");
                    }
                    try
                    {
                        if (Common.CheckBrowseRight(deptNo.Performedby))
                        {
                            // Set before the download; the outer catch sets it back to false.
                            Common.IsShowCollectionPage = true;
                            IXSANIX.Core.AccessFile.AccessFile acFile = new IXSANIX.Core.AccessFile.AccessFile();
                            List<string> fileList = new List<string>();
                            // A result of 0 means success, -1 a missing file, -2 or -3 a file that
                            // cannot be read, written or is damaged. Other codes get the generic
                            // message only.
                            int result = acFile.DownloadFromCollectionDataByExamID(examId, out fileList);
                            if (result == 0)
                            {
                                if (examItem == "12" || examItem == "13")
                                {
                                    // Find returns null when no file matches the predicate.
                                    string arcFile = fileList.Find(ExamInformation.IsArc);
                                    string xmlFile = fileList.Find(ExamInformation.IsXmlFile);

                                    //Holter分析
                                    HolterAnalysisCommon.ShowHolter(examId, arcFile, xmlFile);
                                }
                                else
                                {
                                    // The viewer and file list are stored in Common before
                                    // ShowDialog, which blocks until the viewer closes.
                                    Common.EcgViewer = new FormECGViewer(UcSearch.MainForm.Text, deptNo);
                                    Common.FileListData = fileList;
                                    Common.EcgViewer.IsCollectionData = true;
                                    Common.EcgViewer.ShowDialog();
                                }
                            }
                            else
                            {
                                string strFailedFiles = "";
                                if (fileList.Count > 0)
                                {
                                    foreach (string str in fileList)
                                    {
                                        strFailedFiles += str + Environment.NewLine;
                                    }
                                }

                                string strMsgAdd = "";
                                if (result == -1)//文件不存在
                                {
                                    string strMsgAdd1 = MultiLanguageSet.GetString("FileNotFind", "目标文件不存在！");
                                    strMsgAdd = "," + strMsgAdd1;
                                }
                                else if (result == -2 || result == -3)//文件不能写 或者 文件已损坏
                                {
                                    string strMsgAdd2 = MultiLanguageSet.GetString("FileFail", "目标文件不能读写操作或者文件已损害！");
                                    strMsgAdd = "," + strMsgAdd2;
                                }

                                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("FileDownLoadFailed", "下载文件失败！") + strMsgAdd,
                                                "Exam No.:" + examId + Environment.NewLine + strFailedFiles);

                            }
                        }
                        else
                        {
                            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("browseRight", "该用户没有浏览权限！"), "");
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorProcessing.ProcessError(ex.Message, ex);
                    }
                    // Runs after the inner try/catch whether or not it threw, and also for items
                    // that never showed progress.
                    HolterAnalysisCommon.HideProgress();
                }
                else
                {
                    // A missing main form is only logged; the user sees nothing.
                    ErrorProcessing.WriteErrorLog("Object MainForm is null! At UcSearchRetrieve DiagnoseButton_Click()!");
                }
            }
            catch (Exception ex)
            {
                // Reached only by exceptions outside the inner try, such as one from ShowProgress.
                Common.IsShowCollectionPage = false;
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("FtpDownloadFail", "该检查号对应的数据不存在或不唯一！"), ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Clicking the header panel acts like clicking its arrow; the handler ignores its
        /// arguments, so null is passed.
        /// </summary>
        private void panel27_Click(object sender, EventArgs e)
        {
            this.picdt_Click(null, null);
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            this.picType_Click(null, null);
        }

        /// <summary>
        /// 换肤
        /// </summary>
        private void ChangeSkin()
        {
            // Without a skin instance, the designer colours stay and IsChangeSkin remains false.
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {
                if (IXSANIX.Core.Skin.ControlsSkin.currentSkin != "1")
                {
                    selectRowColor = Color.FromArgb(25, 112, 158);
                }
                IsChangeSkin = true;

                Color formBgColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color groupbox = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color checkBoxBgColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color fc = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                this.BackColor = formBgColor;
                this.ForeColor = fc;

                this.tlpMain.BackColor = formBgColor;
                this.panel2.BorderStyle = BorderStyle.None;
                this.tableLayoutPanel11.BackColor = groupbox;
                this.tableLayoutPanel11.ForeColor = fc;
                this.panelBasic.BackColor = checkBoxBgColor;
                this.panel27.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                this.panel1.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;

                this.tvType.BackColor = checkBoxBgColor;

                Common.InitButton(this.btnSearch, formBgColor);
                Common.InitButton(this.btnDelete, formBgColor);


                label_total.ForeColor = Color.Black;

                this.turnPage.BackColor = Color.Transparent;
                // Matches the panel-visible state that picMove_Click expects at start.
                this.picMove.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage;
                this.picMove.Width = 15;
                this.dgCollectionData.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.dgCollectionData.DefaultCellStyle.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;

                Common.SetControlFont(this.tlpMain, IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx);
                lblBasic.Width = 150;
                label1.Width = 150;
                this.dtSearch.BackColor = this.panelBasic.BackColor;
            }
        }

        /// <summary>
        /// Draws a 2-pixel grey rectangle at panel2.Bounds on every repaint.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(204, 204, 204), 2);
            e.Graphics.DrawRectangle(pen, this.panel2.Bounds);
        }

        private void lblBasic_Click(object sender, EventArgs e)
        {
            this.picdt_Click(null, null);
        }

        private void label1_Click(object sender, EventArgs e)
        {
            this.picType_Click(null, null);
        }

        /// <summary>
        /// The selected type stays marked in blue after it is picked.
        /// </summary>
        private void tvType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvType.SelectedNode != null)
            {
                this.tvType.SelectedNode.BackColor = Color.FromArgb(49, 106, 197);
            }
        }

        /// <summary>
        /// Keeps the selected node readable once focus leaves the tree, with white text on blue.
        /// </summary>
        private void tvType_Leave(object sender, EventArgs e)
        {
            if (this.tvType.SelectedNode != null)
            {
                this.tvType.SelectedNode.BackColor = Color.FromArgb(49, 106, 197);
                this.tvType.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Resets the node selected at the moment of the click to default colours.
        /// </summary>
        private void tvType_Click(object sender, EventArgs e)
        {
            if (this.tvType.SelectedNode != null)
            {
                this.tvType.SelectedNode.BackColor = Color.Empty;
                this.tvType.SelectedNode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Splits on CRLF, or on LF if there is no CRLF, dropping empty lines, then removes each
        /// line up to and including its first '^'. A line without '^' is kept whole, because
        /// IndexOf returns -1 and Remove(0, 0) removes nothing. For example, "A^Sinus\r\nB^Normal"
        /// gives "Sinus" and "Normal", each followed by a newline, and "X^Y" gives "Y". Any
        /// exception yields "".
        /// </summary>
        public string FilterDiagResult(string result)
        {
            try
            {
                string newResult = "";
                string[] array = null;
                if (result.Contains("\r\n"))
                {
                    array = result.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                }
                else if (result.Contains("\n"))
                {
                    array = result.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                }
                
                if (array!=null)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        newResult += array[i].Remove(0, array[i].IndexOf('^') + 1)+Environment.NewLine;
                    }
                }
                else
                {
                    newResult = result.Remove(0, result.IndexOf('^') + 1);
                }
                return newResult;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Each text comes from its language key, with the built-in default used when the key is
        /// absent.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.lblBasic.Text = MultiLanguageSet.GetString("CollectionTime", "收藏时间");
            this.label1.Text = MultiLanguageSet.GetString("CollectionType", "收藏类型");
            this.btnSearch.Text = MultiLanguageSet.GetString("BtnSearch", "检索");
            this.btnDelete.Text = MultiLanguageSet.GetString("BtnDelete", "删除");
            this.PATIENT_IDColumn.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            this.Col_PATIENT_NAME.HeaderText = MultiLanguageSet.GetString("PatientName", "病人姓名");
            this.Col_SEX.HeaderText = MultiLanguageSet.GetString("Sex", "性别");
            this.cellBorthday.HeaderText = MultiLanguageSet.GetString("BirthDate", "出生日期");
            this.Col_AGE.HeaderText = MultiLanguageSet.GetString("Age", "年龄");
            this.Col_REQ_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            this.cellBedNo.HeaderText = MultiLanguageSet.GetString("Sickbed_No", "病床号");
            this.REQ_DATE_TIME.HeaderText = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            this.Col_EXAM_CLASS_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            this.Col_EXAM_ITEM_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            this.cellok.HeaderText = MultiLanguageSet.GetString("IsComfirmed", "是否确认");
            this.celldiagnoseResult.HeaderText = MultiLanguageSet.GetString("Diag_Result", "诊断结果");
            this.celldiseaseHis.HeaderText = MultiLanguageSet.GetString("DiseaseHistory", "病史");
            this.cellmedicineHis.HeaderText = MultiLanguageSet.GetString("MedicineHistory", "用药");
            this.cellclin_diag.HeaderText = MultiLanguageSet.GetString("ClinicalDiag", "临床诊断");
            this.cellCollectionTime.HeaderText = MultiLanguageSet.GetString("CollectionTime", "收藏时间");
            this.cellType.HeaderText = MultiLanguageSet.GetString("CollectionType", "类别");
        }

        #region ---List

        private void dgCollectionData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left click on a header cell, where RowIndex is -1, changes the shared
            // direction and sets DataFlag to 1.
            if (e.Button == MouseButtons.Left && e.RowIndex == -1)
            {
                // The sort direction lives in static members of IXSANIXDataGridView, so it is
                // shared by every such grid. Any value other than "asc" switches to "asc"; "asc"
                // switches to "desc".
                if (IXSANIXDataGridView.DataCollection != "asc")
                {
                    IXSANIXDataGridView.DataCollection = "asc";
                }
                else
                {
                    IXSANIXDataGridView.DataCollection = "desc";
                }
                IXSANIXDataGridView.DataFlag = 1;
            }
        }

        private void dgCollectionData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks, with RowIndex -1, are ignored.
            if (e != null && e.RowIndex >= 0)
            {
                if (dgCollectionData.SelectedRows == null)
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("selectOneRecord", "请选择一条记录"), "");
                    return;
                }
                // Exactly one selected row is required; otherwise a prompt is shown and nothing
                // opens.
                if (dgCollectionData.SelectedRows.Count != 1)
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("selectOneRecord", "请选择一条记录"), "");
                    return;
                }
                string examId = dgCollectionData.SelectedRows[0].Cells["PATIENT_IDColumn"].Value.ToString();
                DataTable deptnoInfo = AcUcSearch.GetacUcSearchInstance().GetDeptNoByExamID_Collection( examId);

                // The exam's exam_item chooses between the Holter path and the ECG viewer in
                // LoadFormEcgViewPage.
                DataTable examInfo = AcUcSearch.GetacUcSearchInstance().GetExamInfoById( examId);
                if (examInfo == null || examInfo.Rows.Count == 0)
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("FtpDownloadFail", "该检查号对应的数据不存在或不唯一！"), "Exam No.:" + examId);
                    return;
                }
                string examItem = examInfo.Rows[0]["exam_item"].ToString();

                // deptnoInfo is passed as fetched. Only examInfo is checked for null or empty.
                ViewOcxTile deptNo = ViewOcxTile.GetObject(deptnoInfo);

                LoadFormEcgViewPage(examId, examItem, deptNo);
            }
        }

        #endregion ---!List
        #endregion ---!Events
    }
}
