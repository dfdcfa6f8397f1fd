/*
 * Builds per-exam-item fee statistics over the date range in dateSelectorDept, grouped by exam
 * department, requesting department, requesting doctor or diagnosing doctor. The combo box picks
 * the mode. Its handler shows the matching selector and result grid, reloads the doctor list and
 * clears old results, and the Select All and Clear buttons act on whichever selector is showing.
 * The Statistic button collects the checked items and every exam item code, queries acUcStatistic,
 * binds the returned table to the mode's grid and keeps it in a matching field that ClearData
 * later empties. Modes are told apart by comparing the combo text with localized strings, so the
 * list built on Load and every comparison must use the same keys and defaults.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using IXSANIX.Core.Controls;
using IXSANIX.Core;
using IXSANIX.Core.Data;
using IXSANIX.Core.Skin;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Server.ExerciseECG;

using System.Text;

using Braletia.ECG.Extract;

namespace IXSANIX.Core.UI
{
    public partial class UcStatisticAllRateTotal : UserControl
    {
        /// <summary>
        /// Composite format for the record count label. ReloadControlStringForLanguage replaces it
        /// with the localized text on Load, and {0} takes the row count, so 12 rows give " 12
        /// Records in total".
        /// </summary>
        string Str_Record = " {0} Records in total";
        #region 全局变量
        /// <summary>
        /// Shared data access object used by every query in this control: exam items, department
        /// and doctor lists, and the four statistic queries.
        /// </summary>
        private AcUcStatistic acUcStatistic = IXSANIX.Core.AccessData.AcUcStatistic.GetAcUcStatisticInstance();

        /// <summary>
        /// Each field holds the last result table of one mode, so ClearData can empty its rows and
        /// rebind it when the mode changes.
        /// </summary>
        private DataTable dtReqDoctor;//申请医生明细表
        private DataTable dtDiagnose;//诊断医生明细表
        private DataTable dtExamdept;//检查科室明细表
        private DataTable dtReqDept;//申请科室明细表

        //记录已有项目，防止重复
        private ArrayList deptAll = new ArrayList();
        /// <summary>
        /// Index lists handed to CheckItemsIndex by Select All. InitReqDept fills reqDepAll, and
        /// the combo handler rebuilds doctorAll and diagnoseDoctor each time a doctor mode is
        /// chosen.
        /// </summary>
        private ArrayList reqDepAll = new ArrayList();
        private ArrayList doctorAll = new ArrayList();
        private ArrayList diagnoseDoctor = new ArrayList();//诊断医生
        /// <summary>
        /// Highlight colour that the three SelectionChanged handlers apply to the current row.
        /// ChangeSkin replaces it with another blue when the current skin is not "1".
        /// </summary>
        private System.Drawing.Color selectRowColor = Color.FromArgb(1, 122, 211);
        #endregion

        #region 补液
        /// <summary>
        /// Signature of the parameterless callback raised through EventData.
        /// </summary>
        public delegate void DgInitData();

        /// <summary>
        /// Static, so its subscribers are shared by every instance of this control rather than tied
        /// to one.
        /// </summary>
        public static event DgInitData EventData;

        public UcStatisticAllRateTotal()
        {
           
            // The grid skin is set on the type before InitializeComponent creates the three result
            // grids, so it is already in place when they are constructed.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            // Fill the parent container.
            Dock = DockStyle.Fill;
            // Runs after InitializeComponent because it styles controls and buttons that only
            // exist once the designer code has built them.
            ChangeSkin();
        }
        public static void InvokingEvent()
        {
            // Checked first because raising an event with no subscribers would throw
            // NullReferenceException.
            if (EventData != null)
                EventData();
        }
        /// <summary>
        /// Fills the requesting-department list box from DataDictionary.ReqDeptData. That shared
        /// table is read from the database only while it is null, so later instances reuse it.
        /// </summary>
        public void InitReqDept()
        {
            try
            {
                if (DataDictionary.ReqDeptData == null)
                {
                    DataDictionary.ReqDeptData = IXSANIX.Core.AccessData.AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                 
                }

                if (DataDictionary.ReqDeptData != null && DataDictionary.ReqDeptData.Rows.Count > 0)
                {
                  
                    ArrayList al = new ArrayList();
                    al = Common.ConvertToArrayList(DataDictionary.ReqDeptData);
                    foreach (string item in al)
                    {
                        // Names already in the list box are skipped, so a second call adds no
                        // duplicate items.
                        if (!checkListBox_reqDep.Items.Contains(item))
                        {
                            checkListBox_reqDep.Items.Add(item);
                        }
                    }
                    // Indexes are counted over the converted list, 0 to al.Count-1, and are
                    // appended to reqDepAll on every call without clearing it first.
                    for (int i = 0; i < al.Count; i++)
                    {
                        reqDepAll.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, leaving the list box with whatever was added before
                // the exception.
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void UcStatisticAllRateTotal_Load(object sender, EventArgs e)
        {
            // Localized texts load first so Str_Record and the column headers are set before
            // ClearData, which runs later in this handler, writes the record label.
            ReloadControlStringForLanguage();

            // Forces plain control-text colouring on all three grids and their default cell
            // styles.
            ixsanixDataGridView_dept.ForeColor = System.Drawing.SystemColors.ControlText;
            ixsanixDataGridView_dept.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            ixsanixDataGridView_ReqDep.ForeColor = System.Drawing.SystemColors.ControlText;
            ixsanixDataGridView_ReqDep.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            ixsanixDataGridViewDoctor.ForeColor = System.Drawing.SystemColors.ControlText;
            ixsanixDataGridViewDoctor.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;

            IXSANIX.Core.Data.SystemSetting sysSetting = new IXSANIX.Core.Data.SystemSetting();
            // Fills the date selector's range choices and defaults to the last-month item, whose
            // text must match one of the items that call provides.
            Common.InitDateTimePickerSelectItems(this.dateSelectorDept);
            this.dateSelectorDept.Title = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            this.dateSelectorDept.CustomFormate = sysSetting.DateFormat;
            this.dateSelectorDept.CurrentItem = MultiLanguageLibrary.MultiLanguageSet.GetString("DateTimeOneMonth", "最近一个月");

            try
            {
                // Adds one column per exam item to each grid, named by the exam item code and
                // bound to COUNT_<code>, so statistic results need a COUNT_ column for each code
                // to fill these cells.
                DataTable dtExamItemList = acUcStatistic.GetExamItemTable();
                foreach (DataRow dr in dtExamItemList.Rows)
                {
                    string colName = Common.GetExamItemName(dr["exam_item_code"].ToString());
                    this.ixsanixDataGridView_dept.Columns.Add(dr["exam_item_code"].ToString(), colName);
                    this.ixsanixDataGridView_dept.Columns[dr["exam_item_code"].ToString()].DataPropertyName = "COUNT_" + dr["exam_item_code"].ToString();
                    this.ixsanixDataGridView_dept.Columns[dr["exam_item_code"].ToString()].Width = 130;

                    this.ixsanixDataGridView_ReqDep.Columns.Add(dr["exam_item_code"].ToString(), colName);
                    this.ixsanixDataGridView_ReqDep.Columns[dr["exam_item_code"].ToString()].DataPropertyName = "COUNT_" + dr["exam_item_code"].ToString();
                    this.ixsanixDataGridView_ReqDep.Columns[dr["exam_item_code"].ToString()].Width = 130;

                    this.ixsanixDataGridViewDoctor.Columns.Add(dr["exam_item_code"].ToString(), colName);
                    this.ixsanixDataGridViewDoctor.Columns[dr["exam_item_code"].ToString()].DataPropertyName = "COUNT_" + dr["exam_item_code"].ToString();
                    this.ixsanixDataGridViewDoctor.Columns[dr["exam_item_code"].ToString()].Width = 130;
                }
                // Moves the designer's total column to the end. With 3 exam items the columns are
                // index 0 name, 1 total and 2 to 4 items, and DisplayIndex 3+1 = 4 places the
                // total last.
                this.ixsanixDataGridView_dept.Columns[1].DisplayIndex = dtExamItemList.Rows.Count + 1;
                this.ixsanixDataGridView_ReqDep.Columns[1].DisplayIndex = dtExamItemList.Rows.Count + 1;
                this.ixsanixDataGridViewDoctor.Columns[1].DisplayIndex = dtExamItemList.Rows.Count + 1;
            }
            catch (Exception ex)
            {
                // If the exam item table fails, the grids keep only their two designer columns and
                // the error is only logged.
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }

            // Mode labels in combo order. Index 0 is the requesting department, so that is the
            // mode the control opens in.
            string[] statisticType = { MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室"), MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室") ,MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor","申请医生"),MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician","诊断医生")};
            comboBoxRegex_Select.DataSource = statisticType;

            // Only the exam department tree and grid start visible. The combo handler below then
            // sets visibility for the actual starting mode.
            checkListBox_reqDep.Visible = false;
            ixsanixDataGridView_ReqDep.Visible = false;
            checkedListBox_reqDoc.Visible = false;
            ixsanixDataGridViewDoctor.Visible = false;

            //初始化申请科室
            InitReqDept();

            // Builds the exam department tree that the exam department mode reads checked codes
            // from.
            RefreshDeptTree();

            if (comboBoxRegex_Select.Items.Count > 0)
            {
                comboBoxRegex_Select.SelectedItem = comboBoxRegex_Select.Items[0];
                // Called directly so that visibility, doctor lists and ClearData are set for the
                // starting mode whether or not setting SelectedItem raised the event.
                comboBoxRegex_Select_SelectedValueChanged(null, null);
            }
            // Starts with no requesting department checked.
            checkListBox_reqDep.CheckItemsIndex = new ArrayList();

            // Header widths are fitted after the per-item columns exist.
            ixsanixDataGridView_dept.AutoHeaderWidth();
            ixsanixDataGridView_ReqDep.AutoHeaderWidth();
            ixsanixDataGridViewDoctor.AutoHeaderWidth();

            this.dateSelector1.ChangePosition();//调整一下控件的位置，使其在一行显示
            this.dateSelectorDept.ChangePosition();
        }

        /// <summary>
        /// 获取检查科室树
        /// </summary>
        private void RefreshDeptTree()
        {
            // These fetches sit outside the try block, so an exception from them is not caught by
            // this method.
            AcServerConfigBaseSetting acSv = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
            Hashtable htDept = new Hashtable();

            DataTable dtDepts = acSv.GetDeptTable();
            DataTable dtDepts_Config = acSv.GetDeptRelationTable();

            try
            {
                // Cleared first so that calling this again rebuilds the tree instead of adding a
                // second copy of every node.
                this.ixsanixCheckTreeView_examDep.Nodes.Clear();
                {
                    //创建根目录
                    DataRow[] rows = dtDepts.Select("dept_level = 1");
                    string deptCode, deptName;
                    TreeNode node = null;
                    // Each level-1 department becomes a root node with its code in Tag, which the
                    // Statistic button later sends as the department filter.
                    foreach (DataRow row in rows)
                    {
                        deptCode = row["dept_code"].ToString();
                        deptName = Common.GetExamDeptNameByCode(row["dept_code"].ToString());

                        node = new TreeNode();
                        node.Text = deptName;
                        node.Tag = deptCode;

                        // htDept maps a department code to its node so child rows can find their
                        // parent. Hashtable.Add throws ArgumentException on a repeated code, which
                        // the catch below reports, leaving the tree built only up to that row.
                        htDept.Add(deptCode, node);
                        ixsanixCheckTreeView_examDep.Nodes.Add(node);
                    }

                    //创建其他层级科室
                    string upperDeptCode;
                    // Relation rows are attached under their upper department as they are read.
                    foreach (DataRow row in dtDepts_Config.Rows)
                    {
                        deptCode = row["dept_code"].ToString();
                        upperDeptCode = row["upper_dept_code"].ToString();
                        deptName = Common.GetExamDeptNameByCode(row["dept_code"].ToString());

                        node = new TreeNode();
                        node.Text = deptName;
                        node.Tag = deptCode;

                        htDept.Add(deptCode, node);
                        // A parent must already be in htDept. A row that comes before its parent's
                        // row, or whose parent is unknown, is created but never added to the tree.
                        if (htDept.Contains(upperDeptCode))
                            ((TreeNode)htDept[upperDeptCode]).Nodes.Add(node);
                    }

                }
            }
            catch (Exception err)
            {
                // Errors are passed to ProcessError rather than just written to the log.
                ErrorProcessing.ProcessError(err.Message, err);
            }
        }
        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_examDeptRateTotal_Click(object sender, EventArgs e)
        {
            // Every exam item code is sent in table order, matching the COUNT_ columns added on
            // Load.
            DataTable dtExamItemList = acUcStatistic.GetExamItemTable();
            string[] statisticItems = new string[dtExamItemList.Rows.Count];//所选设备项目
            int i = 0;
            foreach (DataRow dr in dtExamItemList.Rows)
            {
                statisticItems[i++] = dr["exam_item_code"].ToString();
            }
            // The localized label decides which mode runs; a label that matches none of the four
            // branches does nothing.
            if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室"))
            {
                //选中的科室
                ArrayList examDeptAll = new ArrayList();
                {
                    // Walks five levels of the tree and collects the Tag of each checked node,
                    // deepest first within a branch. A checked parent and its checked children
                    // each add their own code, and nodes below the fifth level are never looked
                    // at.
                    foreach (TreeNode itemMedical in this.ixsanixCheckTreeView_examDep.Nodes)//树形根节点
                    {
                        foreach (TreeNode itemUnit in this.ixsanixCheckTreeView_examDep.Nodes[itemMedical.Index].Nodes)//单位节点
                        {
                            foreach (TreeNode itemExam in this.ixsanixCheckTreeView_examDep.Nodes[itemMedical.Index].Nodes[itemUnit.Index].Nodes)//检查分类节点(如超声)
                            {
                                foreach (TreeNode itemChild in this.ixsanixCheckTreeView_examDep.Nodes[itemMedical.Index].Nodes[itemUnit.Index].Nodes[itemExam.Index].Nodes)//子节点下的子节点
                                {
                                    foreach (TreeNode itemLast in this.ixsanixCheckTreeView_examDep.Nodes[itemMedical.Index].Nodes[itemUnit.Index].Nodes[itemExam.Index].Nodes[itemChild.Index].Nodes)//子节点下的子节点
                                    {
                                        if (itemLast.Checked)
                                            examDeptAll.Add(itemLast.Tag);
                                    }
                                    if (itemChild.Checked)
                                        examDeptAll.Add(itemChild.Tag);
                                }
                                if (itemExam.Checked)
                                    examDeptAll.Add(itemExam.Tag);
                            }
                            if (itemUnit.Checked)
                                examDeptAll.Add(itemUnit.Tag);
                        }

                        if (itemMedical.Checked)
                            examDeptAll.Add(itemMedical.Tag);
                    }
                }


                // The codes are copied into a string array for the query; with nothing checked the
                // array is empty.
                string[] examDepts = new string[examDeptAll.Count];
                for (int m = 0; m < examDeptAll.Count; m++)
                {
                    examDepts[m] = examDeptAll[m].ToString();
                }
                // Dates come from dateSelectorDept in every mode, so all four statistics share one
                // range.
                DataTable dt = this.acUcStatistic.GetStatisticDeptRateTotal(examDepts, statisticItems, this.dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime);
                if (dt != null)
                {
                    // Each dept_name value is replaced in place by what Common.GetExamDeptName
                    // returns for it, before binding, so the grid and the cached table show the
                    // converted value.
                    for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                    {
                        dt.Rows[i1]["dept_name"] = Common.GetExamDeptName(dt.Rows[i1]["dept_name"].ToString());
                    }
                }
                // The result is cached in dtExamdept so ClearData can empty it on the next mode
                // change.
                this.ixsanixDataGridView_dept.DataSource = dt;
                this.dtExamdept = dt;
                //显示记录条数
                label_recordTotal_2.Text = string.Format(Str_Record, dt != null ? dt.Rows.Count.ToString() : "0");
            }
            else if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室"))
            {
                //选中的申请科室
                int count = checkListBox_reqDep.CheckedItems.Count;
                // CheckedItems are copied in list order; if none are checked, an empty array is
                // sent.
                string[] reqDepts = new string[count];
                count = 0;
                for (; count < checkListBox_reqDep.CheckedItems.Count; count++)
                {
                    reqDepts[count] = checkListBox_reqDep.CheckedItems[count].ToString();
                }

                DataTable dt = this.acUcStatistic.GetStatisticReqDeptRateTotal(reqDepts, statisticItems, this.dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime);
                ixsanixDataGridView_ReqDep.DataSource = dt;
                dtReqDept = dt;
                //显示记录条数
                label_recordTotal_2.Text = string.Format(Str_Record, dt.Rows.Count.ToString());
            }
            else if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生"))
            {
                //选中的申请医生
                int doctorCount = checkedListBox_reqDoc.CheckedItems.Count;
                string[] reqDoctor = new string[doctorCount];
                doctorCount = 0;
                for (; doctorCount < checkedListBox_reqDoc.CheckedItems.Count; doctorCount++)
                {
                    reqDoctor[doctorCount] = checkedListBox_reqDoc.CheckedItems[doctorCount].ToString();
                }

                // Both doctor modes share this list box, the doctor grid and this query. Only the
                // final column argument differs: "req_physician" here and "user_name" for
                // diagnosing doctors.
                DataTable dt = acUcStatistic.GetStatisticReqDoctorRateTotal(reqDoctor, statisticItems, this.dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime, "req_physician");
                // Bound through DefaultView rather than the table itself, unlike the department
                // grids.
                ixsanixDataGridViewDoctor.DataSource = dt.DefaultView;
                dtReqDoctor = dt;
                //显示记录条数
                label_recordTotal_2.Text = string.Format(Str_Record, dt.Rows.Count.ToString());
            }
            else if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生"))
            {
                //选中的诊断医生
                int doctorCount = checkedListBox_reqDoc.CheckedItems.Count;
                string[] reqDoctor = new string[doctorCount];
                doctorCount = 0;
                for (; doctorCount < checkedListBox_reqDoc.CheckedItems.Count; doctorCount++)
                {
                    reqDoctor[doctorCount] = checkedListBox_reqDoc.CheckedItems[doctorCount].ToString();
                }

                // Result kept in dtDiagnose. The cellDoctor column was rebound to user_name by the
                // combo handler so this result fills it.
                DataTable dt = acUcStatistic.GetStatisticReqDoctorRateTotal(reqDoctor, statisticItems, this.dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime, "user_name");
                ixsanixDataGridViewDoctor.DataSource = dt.DefaultView;
                dtDiagnose = dt;
                //显示记录条数
                label_recordTotal_2.Text = string.Format(Str_Record, dt.Rows.Count.ToString());
            }
        }
        /// <summary>
        /// Excel导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_examDeptRateTotal_Click(object sender, EventArgs e)
        {
            // Exports whatever the visible grid holds, titled by mode. Both doctor modes export
            // the same grid and differ only in the title.
            if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室"))
            {
                Common.ExportToExcel(ixsanixDataGridView_dept, MultiLanguageLibrary.MultiLanguageSet.GetString("StatisticExamDeptRateTotal", " 检查科室费用统计"), "", "", "");
            }
            else if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室"))
            {
                Common.ExportToExcel(ixsanixDataGridView_ReqDep, MultiLanguageLibrary.MultiLanguageSet.GetString("StatisticReqDeptRateTotal", " 申请科室费用统计"), "", "", "");
            }
            else if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生"))
            {
                Common.ExportToExcel(ixsanixDataGridViewDoctor, MultiLanguageLibrary.MultiLanguageSet.GetString("StatisticReqDoctorRateTotal", " 申请医生费用统计"), "", "", "");
            }
            else if (MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生") == comboBoxRegex_Select.SelectedItem.ToString())
            {
                Common.ExportToExcel(ixsanixDataGridViewDoctor, MultiLanguageLibrary.MultiLanguageSet.GetString("diagnoseDoctorFeeTotal", " 诊断医生费用统计"), "", "", "");
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAll_examDeptRateTotal_Click(object sender, EventArgs e)
        {
            // Compares the combo Text with the same localized labels the Statistic button uses, so
            // Select All acts on the selector that is showing.
            if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室"))
            {
                // Hands over the stored index list itself, so Select All checks every index
                // collected for this list box.
                this.checkListBox_reqDep.CheckItemsIndex = reqDepAll;
            }
            else if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室"))
            {
                // The tree has no index list, so its top two levels are checked directly.
                SelectExamDept(true);
            }
            else if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生"))
            {
                this.checkedListBox_reqDoc.CheckItemsIndex = doctorAll;
            }
            else if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生"))
            {
                this.checkedListBox_reqDoc.CheckItemsIndex = diagnoseDoctor;
            }
        }
        //勾选或取消检查科室树的前两级节点
        private void SelectExamDept(bool select)
        {
            // Changing Checked in code raises AfterCheck with an Unknown action, which that
            // handler skips. Only the first two levels change, and deeper nodes keep their own
            // state.
            foreach (TreeNode itemMedical in ixsanixCheckTreeView_examDep.Nodes)//树形根节点
            {
                itemMedical.Checked = select;
                foreach (TreeNode itemUnit in itemMedical.Nodes)//单位节点
                {
                    itemUnit.Checked = select;
                }
            }
        }
        /// <summary>
        /// 清空选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_examDeptRateTotal_Click(object sender, EventArgs e)
        {
            if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室"))
            {
                // A new empty list is assigned instead of clearing reqDepAll, doctorAll or
                // diagnoseDoctor, so the next Select All still has its indexes.
                this.checkListBox_reqDep.CheckItemsIndex = new ArrayList();
            }
            else if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室"))
            {
                SelectExamDept(false);
            }
            else if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生"))
            {
                this.checkedListBox_reqDoc.CheckItemsIndex = new ArrayList();
            }
            else if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生"))
            {
                this.checkedListBox_reqDoc.CheckItemsIndex = new ArrayList();
            }
        }
        /// <summary>
        /// 申请医生清空选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_ReqDoc_Click(object sender, EventArgs e)
        {
            // Clears doctor checks whatever the current mode is.
            this.checkedListBox_reqDoc.CheckItemsIndex = new ArrayList();
        }

        /// <summary>
        /// Empties the cached department tables in place and rebinds them, so those grids show
        /// headers and no rows.
        /// </summary>
        private void ClearData()
        {
            try
            {
                //清除数据
                if (dtExamdept != null)
                {
                    if (dtExamdept.Rows.Count > 0)
                    {
                        dtExamdept.Rows.Clear();
                    }
                    this.ixsanixDataGridView_dept.DataSource = dtExamdept;
                }
                if (dtReqDept != null)
                {
                    if (dtReqDept.Rows.Count > 0)
                    {
                        dtReqDept.Rows.Clear();
                    }
                    this.ixsanixDataGridView_ReqDep.DataSource = dtReqDept;
                }
                // The doctor grid has no cached table to reuse, so a query runs with no doctors
                // selected and its rows are dropped. The grid ends up bound to an empty table
                // carrying the query's columns.
                if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生"))
                {
                    DataTable dtExamItemList = acUcStatistic.GetExamItemTable();
                    string[] statisticItems = new string[dtExamItemList.Rows.Count];//所选设备项目
                    int i = 0;
                    foreach (DataRow dr in dtExamItemList.Rows)
                    {
                        statisticItems[i++] = dr["exam_item_code"].ToString();
                    }


                    string[] reqDoctor = new string[0];
                    //查询结果
                    DataTable dt = acUcStatistic.GetStatisticReqDoctorRateTotal(reqDoctor, statisticItems, this.dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime, "user_name");
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            dt.Rows.Clear();
                        }
                        this.ixsanixDataGridViewDoctor.DataSource = dt;
                    }
                }
                else if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生"))
                {
                    DataTable dtExamItemList = acUcStatistic.GetExamItemTable();
                    string[] statisticItems = new string[dtExamItemList.Rows.Count];//所选设备项目
                    int i = 0;
                    foreach (DataRow dr in dtExamItemList.Rows)
                    {
                        statisticItems[i++] = dr["exam_item_code"].ToString();
                    }


                    string[] reqDoctor = new string[0];
                    //查询结果
                    DataTable dt = acUcStatistic.GetStatisticReqDoctorRateTotal(reqDoctor, statisticItems, this.dateSelectorDept.StartDateTime, this.dateSelectorDept.EndDateTime, "req_physician");
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            dt.Rows.Clear();
                        }
                        this.ixsanixDataGridViewDoctor.DataSource = dt;
                    }
                }
                // The label always shows zero records once results are cleared.
                label_recordTotal_2.Text = string.Format(Str_Record, 0);
            }
            catch (Exception ex)
            {
                // Failures are logged with ToString, which includes the stack trace.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        private void comboBoxRegex_Select_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生"))
            {
                try
                {
                    // The doctor list is reloaded from the database each time a doctor mode is
                    // chosen, so earlier checks are lost.
                    checkedListBox_reqDoc.Items.Clear();
                    DataTable dt = acUcStatistic.GetReqDoctorList();
                    // doctorAll is rebuilt with an index only for items actually added, so each
                    // index matches a list box position. Names A, "", A, B give items A and B with
                    // indexes 0 and 1.
                    doctorAll.Clear();
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ArrayList al = new ArrayList();
                        al = Common.ConvertToArrayList(dt);
                        int i = 0;
                        foreach (string item in al)
                        {
                            if (item != "" && !checkedListBox_reqDoc.Items.Contains(item))
                            {
                                checkedListBox_reqDoc.Items.Add(item);
                                doctorAll.Add(i);
                                i++;
                            }
                        }
                    }
                    // Points the shared name column at the requesting-doctor field and relabels
                    // its header for this mode.
                    this.ixsanixDataGridViewDoctor.Columns["cellDoctor"].DataPropertyName = "REQ_PHYSICIAN";
                    this.ixsanixDataGridViewDoctor.Columns["cellDoctor"].HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生");
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                }
            }
            else if (comboBoxRegex_Select.Text == MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生"))
            {
                try
                {
                    checkedListBox_reqDoc.Items.Clear();
                    diagnoseDoctor.Clear();
                    // Diagnosing doctors come from the same GetReqDoctorList table, taking the
                    // user_name column and skipping blanks and repeats.
                    DataTable dt = acUcStatistic.GetReqDoctorList();
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int count = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string userName = dt.Rows[i]["user_name"].ToString();
                            string reporter = dt.Rows[i]["REPORTER"].ToString();

                            if (userName != "" && !checkedListBox_reqDoc.Items.Contains(userName))
                            {
                                checkedListBox_reqDoc.Items.Add(userName);
                                diagnoseDoctor.Add(count);
                                count++;
                            }
                        }
                    }
                    // Rebinds the shared name column to user_name to match the diagnosing-doctor
                    // result table.
                    this.ixsanixDataGridViewDoctor.Columns["cellDoctor"].DataPropertyName = "user_name";
                    this.ixsanixDataGridViewDoctor.Columns["cellDoctor"].HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                }
            }


            // Three separate checks. Each mode shows exactly one selector and its grid, and the
            // two doctor modes share the doctor list box and grid.
            if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室"))
            {
                this.ixsanixCheckTreeView_examDep.Visible = true;
                this.ixsanixDataGridView_dept.Visible = true;
                this.ixsanixDataGridView_ReqDep.Visible = false;
                this.ixsanixDataGridViewDoctor.Visible = false;

                checkListBox_reqDep.Visible = false;
                checkedListBox_reqDoc.Visible = false;
            }
            if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室"))
            {
                this.ixsanixCheckTreeView_examDep.Visible = false;

                checkListBox_reqDep.Visible = true;
                checkedListBox_reqDoc.Visible = false;

                this.ixsanixDataGridView_dept.Visible = false;
                this.ixsanixDataGridView_ReqDep.Visible = true;
                this.ixsanixDataGridViewDoctor.Visible = false;
            }
            if (comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生") || comboBoxRegex_Select.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生"))
            {
                this.ixsanixCheckTreeView_examDep.Visible = false;
                checkListBox_reqDep.Visible = false;
                checkedListBox_reqDoc.Visible = true;

                this.ixsanixDataGridView_dept.Visible = false;
                this.ixsanixDataGridView_ReqDep.Visible = false;
                this.ixsanixDataGridViewDoctor.Visible = true;
            }
            //导航栏选择发生改变清除数据
            ClearData();
        }
        /// <summary>
        /// 树形菜单加配属性-级联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ixsanixCheckTreeView_examDep_AfterCheck(object sender, TreeViewEventArgs e)
        {
            //级联勾选
            try
            {
                // An Unknown action means the check was changed in code, including by the cascade
                // below. Skipping those stops the handler re-entering for every node it sets.
                if (e.Action != TreeViewAction.Unknown)
                {
                    //选中父节点，以实现子节点自动被选中
                    CheckAllChildNodes(e.Node, e.Node.Checked);

                    // After checking down, the parent ends up checked only if all its children are
                    // checked. Because that change is made in code, only the immediate parent is
                    // updated and grandparents are not.
                    bool selAll = true;
                    if (e.Node.Parent != null)
                    {
                        for (int i = 0; i < e.Node.Parent.Nodes.Count; i++)
                        {
                            if (!e.Node.Parent.Nodes[i].Checked)
                                selAll = false;
                            e.Node.Parent.Checked = selAll;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorProcessing.ProcessError(err.Message, err);
            }
        }
        /// <summary>
        /// Sets the whole subtree depth-first to the clicked node's state. Each assignment raises
        /// AfterCheck with an Unknown action, which the handler ignores.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            try
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    node.Checked = nodeChecked;
                    if (node.Nodes.Count > 0)
                    {
                        this.CheckAllChildNodes(node, nodeChecked);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorProcessing.ProcessError(err.Message, err);
            }
        }

        #endregion

        /// <summary>
        /// 改变皮肤
        /// </summary>
        private void ChangeSkin()
        {
            // Skipped when no skin instance exists, leaving the designer colours and fonts.
            if (ControlsSkin.GetInstance != null)
            {
                if (ControlsSkin.currentSkin != "1")
                {
                    selectRowColor = Color.FromArgb(25, 112, 158);
                }
                System.Drawing.Color formBgColor = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                System.Drawing.Color groupBoxBgColor = ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                System.Drawing.Color checkBoxBgColor = ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                System.Drawing.Color commonFontColor = ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                Font font = ControlsSkin.GetInstance.CommonSkin.FontEx;

                this.BackColor = formBgColor;
                label_recordTotal_2.ForeColor = System.Drawing.Color.Black;
                tableLayoutPanel3.BackColor = groupBoxBgColor;
                tableLayoutPanel3.ForeColor = commonFontColor;
                panel_ForThreeCheckListBox.BackColor = groupBoxBgColor;
                // The second assignment wins, so this panel takes the check box background.
                panel_ForThreeCheckListBox.BackColor = checkBoxBgColor;


                // The four action buttons are styled against the form background.
                Common.InitButton(button_examDeptRateTotal, formBgColor);
                Common.InitButton(this.btnExport_examDeptRateTotal, formBgColor);
                Common.InitButton(this.btnSelectAll_examDeptRateTotal, formBgColor);
                Common.InitButton(btnClear_examDeptRateTotal, formBgColor);

                // Chained assignment gives all three grids and their default cell styles the skin
                // font.
                this.ixsanixDataGridView_ReqDep.Font = this.ixsanixDataGridViewDoctor.Font = this.ixsanixDataGridView_dept.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                DataGridViewCellStyle dataGridView_style = this.ixsanixDataGridView_dept.DefaultCellStyle;
                this.ixsanixDataGridView_ReqDep.DefaultCellStyle.Font = this.ixsanixDataGridViewDoctor.DefaultCellStyle.Font = dataGridView_style.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;



                if (this.Controls.Count > 0)
                {
                    // Applies the skin font to every descendant control through SetControlFont,
                    // including labels set earlier.
                    foreach (Control control in this.Controls)
                    {
                        control.Font = font;
                        if (control.Controls.Count > 0)
                        {
                            SetControlFont(control, font);
                        }
                    }
                }
                this.tableLayoutPanel7.BackColor = formBgColor;

                // Assigned last, so tableLayoutPanel3 ends with the date selector's background,
                // replacing the group box colour set above.
                tableLayoutPanel3.BackColor = this.dateSelectorDept.BackColor;
            }
        }

        /// <summary>
        /// 设置控件下所有子控件的字体
        /// </summary>
        /// <param name="control"></param>
        private void SetControlFont(Control control, Font font)
        {
            // Recurses depth-first through every nested container, so controls at any depth get
            // the font.
            foreach (Control childControl in control.Controls)
            {
                childControl.Font = font;
                if (childControl.Controls.Count > 0)
                {
                    SetControlFont(childControl, font);
                }
            }
        }
        /// <summary>
        /// 根据当前语言得到显示的字符串
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Each text is looked up by key, with a default passed alongside. The record format
            // must keep its {0} placeholder, since string.Format fills it with the row count.
            this.Str_Record = MultiLanguageLibrary.MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            this.dateSelectorDept.Title = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Datetime", "检查时间");

            this.btnSelectAll_examDeptRateTotal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSelectAll", "全选");
            this.btnClear_examDeptRateTotal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Clear", "清空");
            this.button_examDeptRateTotal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            this.btnExport_examDeptRateTotal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");

            // The name column starts with the requesting-doctor header. The combo handler relabels
            // it when the diagnosing-doctor mode is chosen.
            cellDoctor.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            cellfell.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("TotalCost", "费用总计");

            Column_DeptName.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            Column_Total.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("TotalCost", "费用总计");

            dataGridViewTextBoxColumn1.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            dataGridViewTextBoxColumn2.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("TotalCost", "费用总计");
        }

        private void ixsanixDataGridView_dept_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid is empty, such as right after ClearData, so it is
            // tested before use.
            if (ixsanixDataGridView_dept.CurrentRow != null)
            {
                if (ixsanixDataGridView_dept.CurrentRow.Selected)
                {
                    // A per-row selection colour overrides the grid's default style, so the skin's
                    // row colour shows. The row keeps this style after selection moves on.
                    ixsanixDataGridView_dept.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
                }
            }
        }

        private void ixsanixDataGridViewDoctor_SelectionChanged(object sender, EventArgs e)
        {
            if (ixsanixDataGridViewDoctor.CurrentRow != null)
            {
                if (ixsanixDataGridViewDoctor.CurrentRow.Selected)
                {
                    // Same highlight as the department grid, for the grid shared by both doctor
                    // modes.
                    ixsanixDataGridViewDoctor.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
                }
            }
        }

        private void ixsanixDataGridView_ReqDep_SelectionChanged(object sender, EventArgs e)
        {
            if (ixsanixDataGridView_ReqDep.CurrentRow != null)
            {
                if (ixsanixDataGridView_ReqDep.CurrentRow.Selected)
                {
                    // Same highlight for the requesting-department grid, using the colour
                    // ChangeSkin may have replaced.
                    ixsanixDataGridView_ReqDep.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
                }
            }
        }
    }
}
