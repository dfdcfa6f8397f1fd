/*
 * Provides an editor for the table of requesting departments, loaded into the binding source that
 * feeds the grid and navigator. Loading and Reset fetch a fresh table from
 * acServerConfigBaseSetting, which replaces any unsaved grid edits. Save sends only the changed
 * rows and then reloads. Adding a department goes to the server at once through a dialog, while
 * the delete button removes the row only locally, so the removal reaches the server on the next
 * Save. The background worker sets the thread culture and, when it finishes, re-enables the three
 * buttons.
 */
using System;
using System.Windows.Forms;
using System.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Controls.Event;
using IXSANIX.Core.Skin;
using IXSANIX.Core.AccessData;
using System.ComponentModel;
using System.Threading;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;
using System.Globalization;
using System.Text;

namespace IXSANIX.Core.CommonSettings
{
    /// <summary>通用设置/申请科室设置</summary>
    public partial class ReqDeptSetting : UserControl
    {
        /// <summary>
        /// Obtained once per control instance, and every read and write of the department table
        /// goes through it.
        /// </summary>
        AcServerConfigBaseSetting acServerConfigBaseSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();

        public ReqDeptSetting()
        {
            InitializeComponent();
            // Arial gets 9 points and every other skin font gets 8.25, applied only when a skin
            // instance exists.
            if (ControlsSkin.GetInstance != null)
            {
                if (ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily.Name.Trim() == "Arial")
                {
                    this.Font = new System.Drawing.Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 9);
                }
                else
                {
                    this.Font = new System.Drawing.Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25F);
                }
            }
        }

        /// <summary>窗体加载</summary>
        private void ReqDeptSetting_Load(object sender, EventArgs e)
        {
            // Header texts are set before AutoHeaderWidth runs, so it sees the localized headers;
            // the first data load reuses the Reset handler.
            ReloadControlStringForLanguage();
            dEPT_DICTENSDataGridView.AutoHeaderWidth();
            this.ResetButton_Click(sender, e);
        }

        /// <summary>重置按钮点击事件</summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Replacing DataSource drops pending edits; on failure the error is reported and
                // the grid keeps its previous source.
                dEPT_DICTBindingSource.DataSource = acServerConfigBaseSetting.GetReqDeptTable();
            }
            catch (System.Exception ex)
            {
                ErrorProcessing.ProcessError(ex);
            }
        }

        /// <summary>保存按钮点击事件</summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // GetChanges returns only added, modified and deleted rows; any exception here
                // skips the reload and the success message and is reported as a database update
                // failure.
                acServerConfigBaseSetting.UpdateReqDeptTable((dEPT_DICTBindingSource.DataSource as DataTable).GetChanges());
                // Reloading afterwards gives the grid a fresh table, so the saved rows no longer
                // count as changes.
                this.ResetButton_Click(sender, e);

                ErrorProcessing.ShowInfoDialog(Resource.SaveSuccess, null);
            }
            catch (System.Exception ex)
            {
                ErrorProcessing.ProcessError(Resource.UnAbleUpdateDB, ex);
            }
        }

        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            this.DoWithErrorMsg(sender, e.Exception);
        }

        /// <summary>
        /// Maps the navigator to its grid so the message gets the grid's formatting; any other
        /// source passes a null sender and keeps the raw message.
        /// </summary>
        private void BindingNavigator_DataError(object source, NavigatorDataErrorEventArgs args)
        {
            object sender = null;
            if (source.Equals(dEPT_DICTBindingNavigator))
            {
                sender = dEPT_DICTENSDataGridView;
            }
            this.DoWithErrorMsg(sender, args.Exception);
        }

        private void DoWithErrorMsg(object sender, Exception e)
        {
            // A null exception is ignored; only grid senders have their message rewritten by
            // MakeErrorMsg before reporting.
            if (e != null)
            {
                string msg = e.Message;
                if (sender is IXSANIXDataGridView)
                {
                    msg = (sender as IXSANIXDataGridView).MakeErrorMsg(msg);
                }

                ErrorProcessing.ProcessError(msg, e);
            }
        }

        private void dEPT_DICTENSDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // string.Compare here is case-sensitive, so only a DataPropertyName spelled exactly
            // "DEPT_CODE" triggers the reserved-word check.
            if (string.Compare(dEPT_DICTENSDataGridView.Columns[e.ColumnIndex].DataPropertyName, "DEPT_CODE") == 0)//科室代码
            {
                string code = e.FormattedValue as string;
                if (acServerConfigBaseSetting.IsReservedInDept(code))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat(Resource.ConflictWithReservedWord, code);
                    ErrorProcessing.ShowInfoDialog(sb.ToString(), null);
                    // Cancelling keeps the user in the cell until the code is changed.
                    e.Cancel = true;
                }
            }
        }

        #region 重新读取数据

        private void BgWorkerrRenewStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only sets its culture and UI culture, both normalized
            // by CheckCultureName; nothing is done when the setting is empty.
            if (!string.IsNullOrEmpty(IXSANIXDataCenter.Default.SystemSetting.CultureInfo))
            {
                //设置当前区域性信息
                Thread.CurrentThread.CurrentCulture = new CultureInfo(CurrentCultureSetting.GetInstance()
                    .CheckCultureName(IXSANIXDataCenter.Default.SystemSetting.CultureInfo));
                //多界面语言设置
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentCultureSetting.GetInstance()
                    .CheckCultureName(IXSANIXDataCenter.Default.SystemSetting.CultureInfo));
            }
        }

        private void BgWorkerrRenewStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.ResetButton.Enabled = true;
            this.SaveButton.Enabled = true;
            this.RenewButton.Enabled = true;
        }

        #endregion

        private void dEPT_DICTENSDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {

        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one existing row is selected; no selection, multiple rows or
            // the new-row placeholder do nothing.
            if (this.dEPT_DICTENSDataGridView.SelectedRows.Count == 1 && !this.dEPT_DICTENSDataGridView.SelectedRows[0].IsNewRow)
            {
                string deptCode = this.dEPT_DICTENSDataGridView.SelectedRows[0].Cells["DEPT_CODE"].Value.ToString();
                // A positive count from the server blocks deletion: the table is reloaded, which
                // also discards other unsaved edits, and an error is shown.
                if (0 < acServerConfigBaseSetting.GetExitsReqDeptCount(deptCode))
                {
                    ResetButton_Click(null, null);
                    ErrorProcessing.ProcessError(Resource.UnAbleDeleteRecord, string.Empty);
                    return;
                }
                DeleteRecord(dEPT_DICTBindingNavigator);
            }
        }

        private void DeleteRecord(IXSANIXBindingNavigator bindingNavigator)
        {
            // Current is null on an empty list, and detached rows are skipped; removal marks the
            // row deleted so GetChanges sends it on Save.
            if (bindingNavigator.BindingSource.Current != null &&
                    (bindingNavigator.BindingSource.Current as DataRowView).Row.RowState != DataRowState.Detached)
            {
                bindingNavigator.BindingSource.RemoveCurrent();
            }
        }

        /// <summary>
        /// 获取指定字符串的长度，其中中文字符长度为2。
        /// 即汉字和全角字符当一个处理。
        /// </summary>
        /// <param name="Text">指定字符串</param>
        /// <returns>字符的长度</returns>
        private int Text_length(string Text)
        {
            // Counts each character by the byte length of its Encoding.Default form: one byte
            // counts 1, more counts 2, so "ab汉" gives 1 + 1 + 2 = 4.
            int i, cnt, len;
            byte[] bt;
            len = Text.Length;
            cnt = 0;
            for (i = 0; i < len; i++)
            {
                bt = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (bt.Length > 1)
                    cnt = cnt + 2;
                else
                    cnt = cnt + 1;
            }
            return cnt;
        }

        /// <summary>
        /// 科室添加
        /// </summary>
        private void btnDeptAdd_Click(object sender, EventArgs e)
        {
            // The new name is checked against a freshly fetched server table, not the grid, using
            // trimmed, case-sensitive equality.
            ReqDept Dept = new ReqDept();
            if (DialogResult.OK == Dept.ShowDialog())
            {
                DataTable table = acServerConfigBaseSetting.GetReqDeptTable();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (Dept.DeptName.Trim() == table.Rows[i]["dept_name"].ToString().Trim())
                    {
                        ErrorProcessing.ShowErrorDialog(Resource.DeptNameIsExist, null);
                        return;
                    }
                }
                // The insert goes straight to the server without Save, and the following reload
                // replaces any unsaved grid edits.
                acServerConfigBaseSetting.InsertReqDept(Dept.DeptName);
                ResetButton_Click(sender, e);
            }
        }

        // 竖排按钮调整
        /// <summary>窗体大小变化事件</summary>
        private void ReqDeptSetting_Resize(object sender, System.EventArgs e)
        {
            // Stacks Renew, Reset and Save in a column 10 pixels right of the group box, each 10
            // pixels below the previous; with a group box bottom of 400 and right of 500, Renew
            // sits at top 100, left 510.
            RenewButton.Top = groupBox1.Bottom - 300;
            RenewButton.Left = groupBox1.Right + 10;
            ResetButton.Top = RenewButton.Bottom + 10;
            ResetButton.Left = RenewButton.Left;
            SaveButton.Top = ResetButton.Bottom + 10;
            SaveButton.Left = ResetButton.Left;
        }

        #region 界面语言设置
        private void ReloadControlStringForLanguage()
        {
            // Each text is looked up by key, with the Chinese string as the fallback when no
            // translation is found.
            this.bindingNavigatorDeleteItem.Text = MultiLanguageSet.GetString("DeleteRecord", "删除记录");
            this.bindingNavigatorMoveFirstItem.Text = MultiLanguageSet.GetString("FirstRecord", "第一条记录");
            this.bindingNavigatorMoveLastItem.Text = MultiLanguageSet.GetString("LastRecord", "最后一条记录");
            this.bindingNavigatorMoveNextItem.Text = MultiLanguageSet.GetString("NextRecord", "下一条记录");
            this.bindingNavigatorMovePreviousItem.Text = MultiLanguageSet.GetString("PreviousRecord", "上一条记录");
            this.bindingNavigatorPositionItem.ToolTipText = MultiLanguageSet.GetString("CurrentRecordLocation", "当前记录位置");
            this.Column2.HeaderText = MultiLanguageSet.GetString("DeptSerialNo", "科室序号");
            this.Column4.HeaderText = MultiLanguageSet.GetString("DeptName", "科室名称");
            this.DEPT_CODE.HeaderText = MultiLanguageSet.GetString("DeptCodeNo", "科室代码");
            this.groupBox1.Text = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            this.RenewButton.Text = MultiLanguageSet.GetString("BtnRefresh", "刷新");
            this.ResetButton.Text = MultiLanguageSet.GetString("BtnReset", "重置");
            // The appended "(&S)" makes Alt+S the Save button's mnemonic in every language.
            this.SaveButton.Text = MultiLanguageSet.GetString("BtnSave", "保存") + "(&S)";
            this.toolStripButton1.Text = MultiLanguageSet.GetString("AddDept", "新增科室");
            this.toolStripButtonRolledBack1.Text = MultiLanguageSet.GetString("CancelCurrentEdited", "取消当前编辑");
            this.bindingNavigatorCountItem.ToolTipText = MultiLanguageSet.GetString("RecordAmount", "记录总数");
        }
        #endregion
    }
}
