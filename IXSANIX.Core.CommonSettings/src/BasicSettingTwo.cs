/*
 * A user control that edits two dictionary tables, exam classes and exam items, each shown in its
 * own grid with its own navigator over a BindingSource. Load sets the captions, binds the currency
 * list for the item grid's combo column and then runs the reset handler, which reloads both tables
 * from the shared acServerConfigBaseSetting. Save writes the class table and the changed item rows
 * back, then reloads them the same way. Reserved-code checks, text-length checks and in-use checks
 * before deleting guard the edits. A currency picked in any item row is copied to every row and
 * kept in selItem until Save.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls.Event;
using IXSANIX.Core.Skin;
using IXSANIX.Core.Controls;

namespace IXSANIX.Core.CommonSettings
{
    public partial class BasicSettingTwo : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BasicSettingTwo()
        {
            // The grids, columns and bindings must exist before the font and the isValid column
            // below can be set.
            InitializeComponent();

            // 统一字体
            if (ControlsSkin.GetInstance != null)
            {
                // The font size depends on the skin's font family: 9 pt for Arial and 8.25 pt for
                // every other family. Nothing changes when no skin instance exists.
                if (ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily.Name.Trim() == "Arial")
                {
                    this.Font = new System.Drawing.Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 9F);
                }
                else
                {

                    this.Font = new System.Drawing.Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25F);
                }
            }
            // This runs after InitializeComponent, so it overrides the designer, which leaves the
            // is_valid column editable.
            isValid.ReadOnly = true;
        }
        /// <summary>
        /// Stays empty until a value is picked in the currency combo box. SaveButton_Click reads it
        /// only after the item save reports more than zero rows.
        /// </summary>
        public string selItem = string.Empty;

        #region show form method
        /// <summary>
        /// A single instance is fetched once through its static getter. The reset, save, validation
        /// and delete handlers all go through it.
        /// </summary>
        private AcServerConfigBaseSetting acServerConfigBaseSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
        /// <summary>
        /// 窗体载入方法
        /// </summary>
        private void BasicSettingTwo_Load(object sender, EventArgs e)
        {
            // The captions and tooltips are set before any data is bound.
            ReloadControlStringForLanguage();
            AcRgExam ac = AcRgExam.GetAcRgExam();
            DataTable dt = ac.GetCurrencyUnitTable(false);
            // A null or empty currency table leaves the combo column on its designer source, the
            // dataset's CURRENCY_UNIT_DICT table, which no shown code fills.
            if (dt != null && dt.Rows.Count > 0)
            {
                cURRENCYUNITDICTBindingSource.DataSource = dt;
            }
            #region 设置列表的宽度
            this.eXAM_CLASS_DICTENSDataGridView.AutoHeaderWidth();
            this.eXAM_ITEM_DICTENSDataGridView.AutoHeaderWidth();
            #endregion
            // The initial load reuses the reset handler, so the first display and every later
            // reset read the data the same way.
            this.ResetButton_Click(sender, e);
        }

        /// <summary>
        /// 重置按钮点击响应方法
        /// </summary>
        private void ResetButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Replacing each DataSource drops any unsaved edits or deletions in both grids, so
                // Reset is also the discard path.
                this.eXAM_CLASS_DICTBindingSource.DataSource = acServerConfigBaseSetting.GetExamClassTable();
                this.eXAM_ITEM_DICTBindingSource.DataSource = acServerConfigBaseSetting.GetExamItemTable();
                // Only the columns at indices 1 and 2 of the class grid, and 0 and 1 of the item
                // grid, are made read-only. This goes by position, so adding or reordering columns
                // in the designer shifts which ones are locked.
                for (int i = 0; i <= eXAM_CLASS_DICTENSDataGridView.Columns.Count - 1; i++)
                {
                    if (i == 1 || i == 2)
                        eXAM_CLASS_DICTENSDataGridView.Columns[i].ReadOnly = true;
                }
                for (int i = 0; i <= eXAM_ITEM_DICTENSDataGridView.Columns.Count - 1; i++)
                {
                    if (i == 0 || i == 1)
                        eXAM_ITEM_DICTENSDataGridView.Columns[i].ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is passed to the shared error handler, and the grids
                // keep whatever they showed before.
                ErrorProcessing.ProcessError(ex);
            }
        }

        /// <summary>
        /// 保存按钮点击响应方法
        /// </summary>
        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            try
            {

                // The whole class table is written as is. If this call throws, the item table is
                // not saved and the catch below reports UnAbleUpdateDB.
                acServerConfigBaseSetting.UpdateExamClassTable(eXAM_CLASS_DICTBindingSource.DataSource as DataTable);
                // Only the changed item rows are passed on, while the whole class table is passed
                // as is. The returned count gates the success message. The row the grid still
                // edits is ended first, so that its changes are among them.
                eXAM_ITEM_DICTBindingSource.EndEdit();
                int iRet = acServerConfigBaseSetting.UpdateExamItemTable((eXAM_ITEM_DICTBindingSource.DataSource as DataTable).GetChanges());

                // Only a positive count from the item save shows the success dialog and pushes the
                // chosen currency. The class save's result plays no part in this.
                if (iRet > 0)
                {
                    if (!string.IsNullOrEmpty(selItem))
                    {
                        // selItem carries the currency code last picked in the combo box, so the
                        // currency update only happens after the user made such a choice.
                        AcUcServerConfig.GetInstance().UpdateCURRENCY_UNIT_DICT(selItem);
                    }
                    ErrorProcessing.ShowInfoDialog(Resource.SaveSuccessReStart, null);
                }

                // Both grids are reloaded after every save that gets this far, whatever the count,
                // so they show the stored state.
                ResetButton_Click(sender, e);

            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(Resource.UnAbleUpdateDB, ex);
            }
        }

        /// <summary>
        /// 绑定数据源查询数据源发生错误是触发。
        /// </summary>
        private void BindingNavigator_DataError(object source, NavigatorDataErrorEventArgs args)
        {
            // Each navigator is mapped to its grid so that DoWithErrorMsg can let the grid
            // reformat the message. An unknown source passes null, and the raw exception text is
            // used.
            object controlid = null;//发生错误的DataGridView控件
            if (source.Equals(this.eXAM_CLASS_DICTBindingNavigator))
            {
                controlid = this.eXAM_CLASS_DICTENSDataGridView;
            }
            else if (source.Equals(this.eXAM_ITEM_DICTBindingNavigator))
            {
                controlid = this.eXAM_ITEM_DICTENSDataGridView;
            }
            this.DoWithErrorMsg(controlid, args.Exception);
        }
        /// <summary>
        /// DataGridView数据源出错回调方法
        /// </summary>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Both grids route their DataError events here.
            this.DoWithErrorMsg(sender, e.Exception);
        }
        /// <summary>
        /// DataGridView数据源出错处理统一方法。
        /// </summary>
        /// <param name="sender">触发事件的控件</param>
        /// <param name="e">捕获到的异常类实例</param>
        private void DoWithErrorMsg(object sender, Exception e)
        {

            // A null exception is ignored, and no dialog is shown.
            if (e != null)
            {
                string errorMsg = e.Message;
                IXSANIXDataGridView dGv = sender as IXSANIXDataGridView;
                // Only a IXSANIXDataGridView can reformat the message, and other senders keep the
                // exception text.
                if (dGv != null)
                {
                    errorMsg = dGv.MakeErrorMsg(errorMsg);
                }
                ErrorProcessing.ProcessError(errorMsg, e);
            }
        }
        #endregion

        /// <summary>
        /// 检查类别验证保留字检查
        /// </summary>
        private void eXAM_CLASS_DICTENSDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The check goes by the bound property name, not by the column's position or name.
            string columnname = eXAM_CLASS_DICTENSDataGridView.Columns[e.ColumnIndex].DataPropertyName;
            if (columnname.CompareTo("EXAM_CLASS_CODE") == 0)
            {
                // FormattedValue is read with "as", so a value that is not a string reaches the
                // reserved-word check as null.
                string columnText = e.FormattedValue as string;

                if (acServerConfigBaseSetting.IsReservedInExamClass(columnText))
                {
                    StringBuilder msg = new StringBuilder();
                    msg.Append(String.Format(Resource.ConflictWithReservedWord, columnText));
                    ErrorProcessing.ShowInfoDialog(msg.ToString(), null);
                    // Cancelling keeps the editor in the cell until the user enters a code that is
                    // not reserved.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 检查项目验证保留词检查
        /// </summary>
        private void eXAM_ITEM_DICTENSDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string columnname = eXAM_ITEM_DICTENSDataGridView.Columns[e.ColumnIndex].DataPropertyName;
            if (columnname.CompareTo("EXAM_ITEM_CODE") == 0)
            {
                string columnText = e.FormattedValue as string;
                if (acServerConfigBaseSetting.IsReservedInExamItem(columnText))
                {
                    StringBuilder msg = new StringBuilder();
                    msg.Append(String.Format(Resource.ConflictWithReservedWord, columnText));
                    ErrorProcessing.ShowInfoDialog(msg.ToString(), null);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 删除当前记录
        /// </summary>
        /// <param name="bindingNavigator">导航工具条</param>
        private void DeleteRecord(IXSANIXBindingNavigator bindingNavigator)
        {
            // Rows in the Detached state, such as rows that never became part of the table, are
            // skipped, so only rows that belong to the table are removed.
            if (bindingNavigator.BindingSource.Current != null &&
                ((DataRowView)bindingNavigator.BindingSource.Current).Row.RowState != DataRowState.Detached)
            {

                bindingNavigator.BindingSource.RemoveCurrent();
            }
        }

        /// <summary>
        /// 删除检查类别点击响应方法
        /// </summary>
        private void bindingNavigatorDeleteItem2_Click(object sender, EventArgs e)
        {
            // The handler acts only when exactly one row is selected. With no selection or several
            // rows selected it does nothing.
            if (eXAM_CLASS_DICTENSDataGridView.SelectedRows.Count == 1)
            {
                string strQuery = eXAM_CLASS_DICTENSDataGridView.CurrentRow.Cells["EXAM_CLASS_CODE"].Value.ToString();
                // A count above zero means the code is still in use. The grids are then reloaded,
                // dropping any other unsaved edits, and the row is kept.
                if (acServerConfigBaseSetting.GetExistEXAM_CLASSCount(strQuery) > 0)
                {
                    this.ResetButton_Click(null, null);
                    ErrorProcessing.ProcessError(Resource.UnAbleDeleteRecord, string.Empty);
                    return;
                }

                this.DeleteRecord(this.eXAM_CLASS_DICTBindingNavigator);
            }

        }

        /// <summary>
        /// 删除检查项目点击响应方法
        /// </summary>
        private void bindingNavigatorDeleteItem3_Click(object sender, EventArgs e)
        {
            if (eXAM_ITEM_DICTENSDataGridView.SelectedRows.Count == 1)
            {
                string strQuery = eXAM_ITEM_DICTENSDataGridView.CurrentRow.Cells["EXAM_ITEM_CODE"].Value.ToString();
                // Works the same way as the class delete, using the item code and the item-usage
                // count.
                if (acServerConfigBaseSetting.GetExistEXAM_ITEMCount(strQuery) > 0)
                {
                    this.ResetButton_Click(null, null);
                    ErrorProcessing.ProcessError(Resource.UnAbleDeleteRecord, string.Empty);
                    return;
                }
                this.DeleteRecord(this.eXAM_ITEM_DICTBindingNavigator);
            }

        }

        /// <summary>
        ///检查类别卡格结束编辑事件
        /// </summary>
        private void eXAM_CLASS_DICTENSDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // For any column other than index 2 the limit stays 0, which means no check. For
                // index 2 the limit is 32, measured by Text_length, so "AB" counts 2 and a
                // character that takes two bytes counts 2 as well.
                if (eXAM_CLASS_DICTENSDataGridView.SelectedRows.Count == 1)
                {
                    int length = 0;
                    if (this.eXAM_CLASS_DICTENSDataGridView.CurrentCell.ColumnIndex == 2)
                    {
                        length = 32;
                    }
                    // Text that is too long is reported and then replaced with an empty string
                    // rather than shortened. Any exception in this step, such as a null cell
                    // value, is swallowed by the empty catch.
                    if (Text_length(this.eXAM_CLASS_DICTENSDataGridView.CurrentCell.Value.ToString()) > length && length != 0)
                    {
                        ErrorProcessing.ShowWarningDialog(Resource.TextLengthInvalid, String.Empty);
                        this.eXAM_CLASS_DICTENSDataGridView.CurrentCell.Value = string.Empty;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 检查项目卡格结束编辑
        /// </summary>
        private void eXAM_ITEM_DICTENSDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (eXAM_ITEM_DICTENSDataGridView.SelectedRows.Count == 1)
                {
                    int length = 0;
                    // Same rule as the class grid, but with a limit of 40 on the item grid's
                    // column at index 2. For example, text measuring 41 is cleared and 40 is kept.
                    if (this.eXAM_ITEM_DICTENSDataGridView.CurrentCell.ColumnIndex == 2)
                    {
                        length = 40;
                    }
                    if (Text_length(this.eXAM_ITEM_DICTENSDataGridView.CurrentCell.Value.ToString()) > length && length != 0)
                    {
                        ErrorProcessing.ShowWarningDialog(Resource.TextLengthInvalid, String.Empty);
                        this.eXAM_ITEM_DICTENSDataGridView.CurrentCell.Value = string.Empty;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 长度方法
        /// </summary>
        /// <param name="Text">本文</param>
        /// <returns>长度</returns>
        private int Text_length(string Text)
        {
            // Each character is encoded on its own with Encoding.Default. One byte counts 1 and
            // more than one byte counts 2, so "A" plus one double-byte character gives 1 + 2 = 3.
            // An empty string gives 0.
            int length = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                byte[] a = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (a.Length > 1)
                    {
                        length += 2;
                    }
                else
                    {
                        length++;
                    }
                }
            return length;
        }

        #region DataGridView的combobox单元格数据改变span
        private void eXAM_ITEM_DICTENSDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing controls, so the handler is hooked only when a combo
            // editor is shown for the CurrUnit column.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;

                // Add the event handler.
                if (dgv.CurrentCell.OwningColumn.Name == "CurrUnit")
                {
                    dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                }
            }
        }

        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl dg = (DataGridViewComboBoxEditingControl)sender;
            if (dg.SelectedValue != null)
            {
                // A DataRowView can arrive as SelectedValue before the ValueMember mapping
                // applies, so those values are skipped. Only a plain code is taken.
                if (!(dg.SelectedValue is DataRowView))
                {
                    selItem = dg.SelectedValue.ToString();
                    // Column index 3 is CurrUnit in the designer's column order. Every row gets
                    // the same currency, and the whole item table therefore uses one unit.
                    for (int i = 0; i < eXAM_ITEM_DICTENSDataGridView.Rows.Count; i++)
                    {
                        eXAM_ITEM_DICTENSDataGridView.Rows[i].Cells[3].Value = dg.SelectedValue;
                    }
                }
            }
        }

        private void ReloadControlStringForLanguage()
        {
            // Each lookup passes a resource key and the Chinese text shown alongside it in the
            // call.
            this.bindingNavigatorCountItem2.ToolTipText = MultiLanguageLibrary.MultiLanguageSet.GetString("RecordAmount", "记录总数");
            this.bindingNavigatorCountItem3.ToolTipText = MultiLanguageLibrary.MultiLanguageSet.GetString("RecordAmount", "记录总数");
            this.bindingNavigatorDeleteItem2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DeleteRecord", "删除记录");
            this.bindingNavigatorDeleteItem3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DeleteRecord", "删除记录");
            this.bindingNavigatorMoveFirstItem2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("FirstRecord", "第一条记录");
            this.bindingNavigatorMoveFirstItem3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("FirstRecord", "第一条记录");
            this.bindingNavigatorMoveLastItem2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("LastRecord", "最后一条记录");
            this.bindingNavigatorMoveLastItem3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("LastRecord", "最后一条记录");
            this.bindingNavigatorMoveNextItem2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("NextRecord", "下一条记录");
            this.bindingNavigatorMoveNextItem3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("NextRecord", "下一条记录");
            this.bindingNavigatorMovePreviousItem2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PreviousRecord", "上一条记录");
            this.bindingNavigatorMovePreviousItem3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PreviousRecord", "上一条记录");
            // A chained assignment gives both position boxes the same tooltip.
            this.bindingNavigatorPositionItem2.ToolTipText = this.bindingNavigatorPositionItem3.ToolTipText = MultiLanguageLibrary.MultiLanguageSet.GetString("CurrentRecordLocation", "当前记录位置");
            this.CurrUnit.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("FareUnit", "费用单位");
            this.examClassCode.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamClassCode", "检查类别代码");
            this.examClassName.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamClassName", "检查类别名称");
            this.examItemCode.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamItemCode", "项目代码");
            this.examItemName.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamItemName", "项目名称");
            this.fee.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Fee", "费用");
            this.groupBox2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            this.groupBox3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            this.isValid.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("IsValid", "是否有效");
            this.ResetButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnReset", "重置");
            // The "(&S)" suffix makes S the button's keyboard mnemonic (Alt+S) in Windows Forms.
            this.SaveButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSave", "保存") + "(&S)";
            this.serialNo.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("SerialNo", "序号");
            this.toolStripButtonRolledBack.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("CancelCurrentEdited", "取消当前编辑");
            this.toolStripButtonRolledBack1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("CancelCurrentEdited", "取消当前编辑");
        }
        #endregion
    }
}
