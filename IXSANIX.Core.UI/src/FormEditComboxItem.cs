/*
 * Edits the preset entries of a ComboBox passed in by the caller, and picks the data source from
 * that combo's Name. The request department, technician and diagnosing physician lists bind
 * listBoxModify to a DataTable. Their edits are queued in deletedtNo and addedName and written to
 * the database only in buttonOK_Click. The other names load plain strings from Info and save them
 * back the same way. Each constructor also takes a snapshot of the entries in strList, which
 * IsModify compares against to decide whether closing the form should prompt to save.
 * TextBoxInvalidError tracks validation errors keyed by the Tag numbers set by SetControlTagIndex,
 * and buttonAdd_Click refuses to add while any error is recorded.
 */
using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 编辑ComboBox项的窗体类
    /// </summary>
    public partial class FormEditComboxItem : Form
    {
        /// <summary>
        /// Combo box being edited. Its Name selects the branch in every handler, and buttonOK_Click
        /// rewrites its Items or DataSource.
        /// </summary>
        private ComboBox comBoxInfo;
        private int MaxLen;
        /// <summary>
        /// Store for the string-list categories: the GetX methods read entries at construction, and
        /// DeleteNodeValue followed by SetX rewrites them on OK.
        /// </summary>
        private Info info = new Info();
        /// <summary>
        /// Set by buttonOK_Click just before Close so that FormEditComboxItem_FormClosing does not
        /// ask to save a second time.
        /// </summary>
        private bool isMustCloseForm = false;
        /// <summary>
        /// True when listBoxModify is bound to a DataTable. Handlers then edit a copied table and
        /// the pending lists; when false they edit listBoxModify.Items directly.
        /// </summary>
        private bool isOperationDB = false;
        /// <summary>
        /// Entry texts captured at construction. IsModify compares them with the list by count and
        /// by position.
        /// </summary>
        private List<string> strList = new List<string>();
        /// <summary>
        /// Tooltip message of each input that is currently invalid, keyed by the int Tag from
        /// SetControlTagIndex.
        /// </summary>
        private Dictionary<int, string> textboxErrors = new Dictionary<int, string>();
        /// <summary>
        /// Same keys as textboxErrors, kept sorted ascending so buttonAdd_Click lists the messages
        /// in tab order. It also serves as the duplicate check in TextBoxInvalidError.
        /// </summary>
        private List<int> textboxErrorsList = new List<int>();
        /// <summary>
        /// Identifiers queued for removal on OK. These are department codes (or names when no code
        /// is found) for the request department list, and user ids for the technician and physician
        /// lists.
        /// </summary>
        private List<string> deletedtNo = new List<string>();
        /// <summary>
        /// Names queued for insertion on OK. A rename is stored here as the new name, while the old
        /// entry goes to deletedtNo.
        /// </summary>
        private List<string> addedName = new List<string>();

        /// <summary>
        /// Row count of the request department table at load. buttonOK_Click compares it with the
        /// reloaded count to decide whether dependent lists need refreshing.
        /// </summary>
        private int ReqCount;
        /// <summary>
        /// Department passed to the user-role queries and used as the department of each user
        /// inserted on OK.
        /// </summary>
        private string strExamDept = "";
        /// <summary>
        /// Text of the current selection, set in listBoxModify_SelectedValueChanged.
        /// buttonModify_Click uses it as the starting text and to choose its branch.
        /// </summary>
        private string strSelectText = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="FormEditComboxItem"/> class.
        /// </summary>
        public FormEditComboxItem()
        {
            // This constructor leaves comBoxInfo null and the list empty, and it does not number
            // control Tags, so TextBoxInvalidError ignores events raised on this instance.
            this.InitializeComponent();
            // Only this constructor keeps the form above other windows; the two constructors that
            // take a combo do not set TopMost.
            this.TopMost = true;
        }

        /// <summary>
        /// 创建对话框實例
        /// </summary>
        /// <param name="comBox">传入的 需要编辑操作的 combox控件</param>
        /// <param name="len">可希实的最大长度</param>
        public FormEditComboxItem(ComboBox comBox, int len)
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it walks the created controls in tab
            // order and gives each one an int Tag starting at 0 for the form itself.
            this.SetControlTagIndex(this, 0);
            this.comBoxInfo = comBox;
            this.textBoxAdd.MaxLength = len;
            this.MaxLen = len;
            this.listBoxModify.Items.Clear();
            this.strList.Clear();
            // The Name must match the caller's control name exactly. A name that matches no branch
            // leaves the list empty and isOperationDB false.
            if (comBox.Name == "comboBox_requestDept")
            {
                isOperationDB = true;
                // dept_name is both the display and value member, so SelectedValue is the
                // department name, not a code. Delete and modify look the code up by that name.
                DataTable dt = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptTable();
                listBoxModify.DataSource = dt;
                listBoxModify.DisplayMember = "dept_name";
                listBoxModify.ValueMember = "dept_name";
                ReqCount = dt.Rows.Count;
                // dt.Columns["dept_name"].Table.Rows is the same row collection as dt.Rows. The
                // snapshot reads the column at index 2, the same index IsModify reads later.
                foreach (DataRow DR in dt.Columns["dept_name"].Table.Rows)
                {
                    strList.Add(DR[2].ToString());
                }
            }
            else if (comBox.Name == "comboBox_requestDoctor")
            {
                // Each stored string is shown in the list and also recorded in the snapshot in the
                // same order, which keeps positional comparison in IsModify valid.
                foreach (string node in this.info.GetRequestDoc())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            else if (comBox.Name == "comboBox_wardNO")
            {
                foreach (string node in this.info.GetWardNO())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            else if (comBox.Name == "cboHistory")
            {
                foreach (string node in this.info.GetHistory())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            else if (comBox.Name == "cboClinicalDiagnose")
            {
                foreach (string node in this.info.GetClinicalDiagnose())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "comboBox_drug")
            {
                foreach (string node in this.info.GetDrug())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "comboBox_examPurpose")
            {
                foreach (string node in this.info.GetExamPurpose())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "txtCustom1")
            {
                foreach (string node in this.info.GetCustom1())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "txtCustom2")
            {
                foreach (string node in this.info.GetCustom2())
                {
                    this.listBoxModify.Items.Add(node);
                    strList.Add(node);
                }
            }
            // Copies the combo's validation settings onto textBoxAdd, overriding the designer
            // defaults, so added or renamed entries are checked by the same rules as the combo's
            // own text.
            if (comBox is ComboBoxRegex)
            {
                ComboBoxRegex theCBox = comBox as ComboBoxRegex;
                this.textBoxAdd.AllowEmpty = theCBox.AllowEmpty;
                this.textBoxAdd.ExceptionMessage = theCBox.ExceptionMessage;
                this.textBoxAdd.InputLength = theCBox.InputLength;
                this.textBoxAdd.InvalidTextBackColor = theCBox.InvalidTextBackColor;
                this.textBoxAdd.Pattern = theCBox.Pattern;
                this.textBoxAdd.PatternString = theCBox.PatternString;
                this.textBoxAdd.TooltipMessage = theCBox.TooltipMessage;
                this.textBoxAdd.UseColors = theCBox.UseColors;
                this.textBoxAdd.UseTooltip = theCBox.UseTooltip;
                this.textBoxAdd.UseInvalidTextException = theCBox.UseInvalidTextException;
                this.textBoxAdd.ValidTextBackColor = theCBox.ValidTextBackColor;
            }
        }

        /// <summary>
        /// 创建对话框實例
        /// </summary>
        /// <param name="comBox">传入的 需要编辑操作的 combox控件</param>
        /// <param name="len">可希实的最大长度</param>
        /// <param name="strExamDept">传入的 仪器科室</param>
        public FormEditComboxItem(ComboBox comBox, int len, string strExamDept)
        {
            this.InitializeComponent();
            this.SetControlTagIndex(this, 0);
            this.comBoxInfo = comBox;
            this.textBoxAdd.MaxLength = len;
            this.MaxLen = len;
            this.strExamDept = strExamDept;
            // Only the two user-list names below set this to true. Names handled by the
            // two-argument constructor load nothing through this one.
            this.isOperationDB = false;
            if (this.comBoxInfo.Name == "cboTechnician")
            {
                isOperationDB = true;
                DataTable dt = AcUserManagement.GetInstance().GetExamRoleUserName(strExamDept, "");
                // Converts every user_name in the table before binding, so the list shows
                // converted names and the snapshot captures converted values.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strUserName = CommonSettings.CommonFunc.ChangeOtherName(dt.Rows[i]["user_name"].ToString());
                    dt.Rows[i]["user_name"] = strUserName;
                }
                this.listBoxModify.DataSource = dt;
                this.listBoxModify.DisplayMember = dt.Columns["user_name"].ColumnName;
                // user_id is the value member, so SelectedValue is an id. That id is what delete
                // and modify queue in deletedtNo and pass to GetUserName.
                this.listBoxModify.ValueMember = dt.Columns["user_id"].ColumnName;
                foreach (DataRow DR in dt.Columns["user_name"].Table.Rows)
                {
                    // Snapshot reads column index 1, matching the Row[1] comparison in IsModify
                    // for these two lists.
                    strList.Add(DR[1].ToString());
                }
            }
            else if (this.comBoxInfo.Name == "cboDiagPhysician")
            {
                isOperationDB = true;
                DataTable dt = AcUserManagement.GetInstance().GetDiagRoleUserName(strExamDept, "");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strUserName = CommonSettings.CommonFunc.ChangeOtherName(dt.Rows[i]["user_name"].ToString());
                    dt.Rows[i]["user_name"] = strUserName;
                }
                this.listBoxModify.DataSource = dt;
                this.listBoxModify.DisplayMember = dt.Columns["user_name"].ColumnName;
                this.listBoxModify.ValueMember = dt.Columns["user_id"].ColumnName;
                foreach (DataRow DR in dt.Columns["user_name"].Table.Rows)
                {
                    strList.Add(DR[1].ToString());
                }
            }
            if (comBox is ComboBoxRegex)
            {
                ComboBoxRegex theCBox = comBox as ComboBoxRegex;
                this.textBoxAdd.AllowEmpty = theCBox.AllowEmpty;
                this.textBoxAdd.ExceptionMessage = theCBox.ExceptionMessage;
                this.textBoxAdd.InputLength = theCBox.InputLength;
                this.textBoxAdd.InvalidTextBackColor = theCBox.InvalidTextBackColor;
                this.textBoxAdd.Pattern = theCBox.Pattern;
                this.textBoxAdd.PatternString = theCBox.PatternString;
                this.textBoxAdd.TooltipMessage = theCBox.TooltipMessage;
                this.textBoxAdd.UseColors = theCBox.UseColors;
                this.textBoxAdd.UseTooltip = theCBox.UseTooltip;
                this.textBoxAdd.UseInvalidTextException = theCBox.UseInvalidTextException;
                this.textBoxAdd.ValidTextBackColor = theCBox.ValidTextBackColor;
            }
        }

        /// <summary>
        /// 列表框 修改值 后执行。更新操作说明
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">Event类实例</param>
        private void listBoxModify_SelectedValueChanged(object sender, EventArgs e)
        {
            // Delete and Modify are enabled only while an item is selected. With no selection,
            // strSelectText keeps its previous value.
            if (this.listBoxModify.SelectedItem != null)
            {
                if (this.comBoxInfo.Name == "comboBox_requestDept")
                {
                    if (this.listBoxModify.SelectedValue != null)
                    {
                        // For the department list, the value member is dept_name, so the selected
                        // value is already the display text.
                        strSelectText = this.listBoxModify.SelectedValue.ToString();
                    }
                    else
                    {
                        strSelectText = this.listBoxModify.SelectedItem.ToString();
                    }
                }
                else
                {
                    // For a bound user list, the value is a user id and the name is fetched and
                    // converted again. For a plain string list without a DataSource, SelectedValue
                    // is null and the item's own text is used.
                    if (this.listBoxModify.SelectedValue != null)
                    {
                        // A row added on this form carries an empty id in its first column, so the
                        // looked-up name may come back empty. buttonModify_Click then falls
                        // through to its last branch, which works from the displayed text.
                        string userid = this.listBoxModify.SelectedValue.ToString();
                        string username = AcUserManagement.GetInstance().GetUserName(userid);
                        string strNewUserName = CommonSettings.CommonFunc.ChangeOtherName(username);
                        strSelectText = strNewUserName;
                    }
                    else
                    {
                        strSelectText = this.listBoxModify.SelectedItem.ToString();
                    }
                }
                this.buttonDelete.Enabled = true;
                this.buttonModify.Enabled = true;
            }
            else
            {
                this.buttonDelete.Enabled = false;
                this.buttonModify.Enabled = false;
            }
        }

        /// <summary>
        /// TextBox无效 事件
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">TextInvalidEventArgs类实例</param>
        private void TextBoxInvalidError(object sender, TextInvalidEventArgs e)
        {
            // Handles validation events from TextBoxRegex controls. Controls without a Tag, as on
            // the parameterless constructor, are ignored.
            TextBoxRegex tb = e.ErrorControl as TextBoxRegex;
            if (tb.Tag != null)
            {
                int intKey = (int)tb.Tag;
                if (tb.IsTextValid())
                {
                    // When the text becomes valid, its entry is dropped from both collections;
                    // removing a key that is absent changes nothing.
                    textboxErrors.Remove(intKey);
                    textboxErrorsList.Remove(intKey);
                }
                else
                {
                    // An input already recorded as invalid keeps its first message and skips the
                    // re-sort.
                    if (textboxErrorsList.Contains(intKey))
                    {
                        return;
                    }
                    textboxErrors[intKey] = tb.TooltipMessage;
                    textboxErrorsList.Add(intKey);
                }
                // Sorting keeps the keys in tab order. For example, errors raised on Tags 5 then 3
                // are listed as 3, 5.
                textboxErrorsList.Sort();
            }
        }

        /// <summary>
        /// 递归设置下一个Tag编号
        /// </summary>
        /// <param name="c">传入的控件</param>
        /// <param name="index">Tag编号</param>
        private void SetControlTagIndex(Control c, int index)
        {
            // Recursion ends when GetNextControl returns null after the last control in tab order.
            // For example, the form gets 0, the next control 1, and so on, one call level per
            // control.
            if (c != null)
            {
                c.Tag = index;
                SetControlTagIndex(this.GetNextControl(c, true), index + 1);
            }
        }

        /// <summary>
        /// “添加”按钮 单击 事件
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">FormEditComboxItem Click类实例</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The dialog is built up front but shown only when validation errors exist.
            ErrorPromptDialog error = new ErrorPromptDialog();
            string errorTip = MultiLanguageSet.GetString("Failed001", "失败");
            string tip = MultiLanguageSet.GetString("Attention", "请注意") + ":";
            error.ErrorMessage = errorTip;
            error.ErrorDetail = tip;
            // With two recorded errors, the detail reads "Attention:", then "1.message" and
            // "2.message" on new lines. Nothing is added in that case.
            if (this.textboxErrors.Count != 0)
            {
                int i = 1;
                foreach (Int32 key in this.textboxErrorsList)
                {
                    error.ErrorDetail += System.Environment.NewLine + i.ToString() + "." + this.textboxErrors[key];
                    i++;
                }
                error.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.WARNING);
            }
            else
            {
                // Input is trimmed and blank input is ignored without a message.
                if (textBoxAdd.Text.Trim() != string.Empty)
                {
                    if (this.isOperationDB)
                    {
                        // The name is queued for insertion on OK. The bound table is copied,
                        // extended and rebound rather than edited in place.
                        this.addedName.Add(textBoxAdd.Text.Trim());
                        DataTable dt = (this.listBoxModify.DataSource as DataTable).Copy();
                        // Row shape follows the column count: three columns get (-1, "", name) and
                        // two get ("", name). The empty id is what later marks the row as not yet
                        // in the database.
                        if (dt.Columns.Count == 3)
                        {
                            dt.Rows.Add(-1, "", textBoxAdd.Text.Trim());
                        }
                        else if (dt.Columns.Count == 2)
                        {
                            dt.Rows.Add("", textBoxAdd.Text.Trim());
                        }
                        this.listBoxModify.DataSource = dt;
                    }
                    else
                    {
                        // Removing before adding moves an existing identical entry to the end
                        // instead of duplicating it. For example, [A, B] plus "A" gives [B, A].
                        listBoxModify.Items.Remove(textBoxAdd.Text.Trim());
                        listBoxModify.Items.Add(textBoxAdd.Text.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// “删除”按钮 单击 事件
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">FormEditComboxItem Click类实例</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            string strHint = MultiLanguageSet.GetString("deleteHint", " 确定需要删除选中的记录");
            string msg = MultiLanguageSet.GetString("Hint", " 提示");
            // The user must confirm with Yes before anything is removed.
            if (MessageBox.Show(strHint, msg, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (this.listBoxModify.SelectedItem != null)
                {
                    if (this.isOperationDB)
                    {
                        string strSelectedID = "";
                        if (this.listBoxModify.SelectedValue != null)
                        {
                            strSelectedID = this.listBoxModify.SelectedValue.ToString();
                            // If the selected value is a name still pending insertion, it is
                            // dropped from addedName so OK does not insert it.
                            if (addedName.Contains(strSelectedID))
                            {
                                addedName.Remove(strSelectedID);
                            }
                            if (this.comBoxInfo.Name == "comboBox_requestDept")
                            {
                                // The department name is turned into its code for deletion. If the
                                // lookup returns null or empty, the name itself is queued.
                                string strDeptCode = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptCodeByName(strSelectedID);
                                if (strDeptCode != null && strDeptCode != string.Empty)
                                {
                                    strSelectedID = strDeptCode;
                                }
                            }
                        }
                        else
                        {
                            strSelectedID = this.listBoxModify.SelectedItem.ToString();
                        }
                        // An empty id marks a row added on this form, which exists only in
                        // addedName, so it is removed there instead of being queued for deletion.
                        if (strSelectedID == string.Empty)
                        {
                            // With exactly one pending name, that name must be the one selected,
                            // so the list is cleared. Otherwise the displayed text identifies the
                            // name to remove.
                            if (addedName.Count == 1)
                            {
                                addedName.Clear();
                            }
                            else
                            {
                                string sstr = this.listBoxModify.Text.Trim();
                                addedName.Remove(sstr);
                            }
                        }
                        else
                        {
                            this.deletedtNo.Add(strSelectedID);
                        }
                        (this.listBoxModify.DataSource as DataTable).Rows.RemoveAt(this.listBoxModify.SelectedIndex);
                    }
                    else
                    {
                        // String lists lose the item immediately; buttonOK_Click later rewrites
                        // the whole stored list from Items.
                        this.listBoxModify.Items.Remove(this.listBoxModify.SelectedItem);
                    }
                }
            }
        }

        /// <summary>
        /// “修改”按钮 单击 事件
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">FormEditComboxItem Click类实例</param>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            // Three cases: a selection with non-blank strSelectText, handled per list kind; a
            // selection whose strSelectText is blank, handled only for pending additions; and no
            // selection, which does nothing.
            if (this.listBoxModify.SelectedItem != null && !string.IsNullOrEmpty(strSelectText.Trim()))
            {
                FormModifyItem fci;
                string strResult = "";
                if (comBoxInfo.Name == "comboBox_requestDept")
                {
                    // deptCode stays empty on the path without a SelectedValue, and that empty
                    // value is what gets queued below.
                    string deptCode = "";
                    if (this.listBoxModify.SelectedValue != null)
                    {
                        strResult = this.listBoxModify.SelectedValue.ToString();
                        deptCode = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptCodeByName(strResult);
                        // textBoxAdd holds the selected text only while FormModifyItem is
                        // constructed with it, and is cleared right after.
                        textBoxAdd.Text = strSelectText;
                        fci = new FormModifyItem(strResult, textBoxAdd);
                        textBoxAdd.Text = "";
                    }
                    else
                    {
                        strResult = this.listBoxModify.SelectedItem.ToString();
                        textBoxAdd.Text = strSelectText;
                        fci = new FormModifyItem(strResult, textBoxAdd);
                        textBoxAdd.Text = "";
                    }
                    fci.ShowDialog();
                    // An empty strModified means the dialog produced no change, and nothing is
                    // touched.
                    if (fci.strModified != "")
                    {
                        if (addedName.Contains(strResult))
                        {
                            addedName.Remove(strResult);
                        }
                        addedName.Add(fci.strModified.Trim());
                        DataTable datatableCopy = (this.listBoxModify.DataSource as DataTable).Copy();
                        if (datatableCopy.Columns.Count == 3)
                        {
                            // The new row is appended before the old row is searched for. If the
                            // new name equals the old one, the scan finds the earlier original row
                            // first and removes it, and the appended row remains.
                            datatableCopy.Rows.Add(-1, "", fci.strModified.Trim());
                        }
                        else if (datatableCopy.Columns.Count == 2)
                        {
                            datatableCopy.Rows.Add("", fci.strModified.Trim());
                        }
                        foreach (DataRow dr in datatableCopy.Rows)
                        {
                            if (dr[2].ToString() == strResult)
                            {
                                // Removing from Rows inside foreach is only safe because the loop
                                // breaks immediately; continuing to enumerate after the removal
                                // would throw.
                                datatableCopy.Rows.Remove(dr);
                                break;
                            }
                        }
                        // A rename becomes a deletion of the old code plus an insertion of the new
                        // name when OK is pressed.
                        this.deletedtNo.Add(deptCode);
                        this.listBoxModify.DataSource = datatableCopy;
                    }
                }
                else
                {
                    if (this.listBoxModify.SelectedValue != null)
                    {
                        strResult = this.listBoxModify.SelectedValue.ToString();
                        // The dialog is seeded with the converted user name looked up by id rather
                        // than the list text.
                        string strUserName = CommonSettings.CommonFunc.ChangeOtherName(AcUserManagement.GetInstance().GetUserName(strResult));
                        textBoxAdd.Text = strSelectText;
                        fci = new FormModifyItem(strUserName, textBoxAdd);
                        textBoxAdd.Text = "";
                    }
                    else
                    {
                        strResult = this.listBoxModify.SelectedItem.ToString();
                        textBoxAdd.Text = strSelectText;
                        fci = new FormModifyItem(strResult, textBoxAdd);
                        textBoxAdd.Text = "";
                    }
                    fci.ShowDialog();
                    if (fci.strModified != "")
                    {
                        if (this.listBoxModify.SelectedValue != null)
                        {
                            this.addedName.Add(fci.strModified.Trim());
                            DataTable datatableCopy = (this.listBoxModify.DataSource as DataTable).Copy();
                            if (datatableCopy.Columns.Count == 3)
                            {
                                datatableCopy.Rows.Add(-1, "", fci.strModified.Trim());
                            }
                            else if (datatableCopy.Columns.Count == 2)
                            {
                                datatableCopy.Rows.Add("", fci.strModified.Trim());
                            }
                            foreach (DataRow dr in datatableCopy.Rows)
                            {
                                // The old row is matched on column 0, compared against the
                                // selected value.
                                if (dr[0].ToString() == strResult)
                                {
                                    datatableCopy.Rows.Remove(dr);
                                    break;
                                }
                            }
                            // The old user id is queued, so on OK it goes through UpdateUser while
                            // the new name is inserted as a new user.
                            this.deletedtNo.Add(strResult);
                            this.listBoxModify.DataSource = datatableCopy;
                        }
                        else
                        {
                            // For string lists the renamed entry moves to the end of the list.
                            listBoxModify.Items.Remove(strResult);
                            listBoxModify.Items.Add(fci.strModified);
                        }
                    }
                }
            }
            else if (this.listBoxModify.SelectedItem != null)
            {
                // Uses the displayed text because strSelectText is blank here. addedName is only
                // filled on the bound-table paths, so for string lists this branch changes
                // nothing.
                string strSelectedValue = this.listBoxModify.Text.Trim();
                if (this.addedName.Contains(strSelectedValue))
                {
                    textBoxAdd.Text = strSelectText;
                    FormModifyItem fci = new FormModifyItem(strSelectedValue, textBoxAdd);
                    textBoxAdd.Text = "";
                    fci.ShowDialog();
                    if (fci.strModified != "")
                    {
                        addedName.Remove(strSelectedValue);
                        addedName.Add(fci.strModified.Trim());
                        DataTable datatableCopy = (this.listBoxModify.DataSource as DataTable).Copy();
                        if (datatableCopy.Columns.Count == 3)
                        {
                            datatableCopy.Rows.Add(-1, "", fci.strModified.Trim());
                        }
                        else if (datatableCopy.Columns.Count == 2)
                        {
                            datatableCopy.Rows.Add("", fci.strModified.Trim());
                        }
                        foreach (DataRow dr in datatableCopy.Rows)
                        {
                            // Pending rows are matched on column 1 against the old displayed text.
                            if (dr[1].ToString() == strSelectedValue)
                            {
                                datatableCopy.Rows.Remove(dr);
                                break;
                            }
                        }
                        this.listBoxModify.DataSource = datatableCopy;
                    }
                }
            }
        }

        /// <summary>
        /// “确定”按钮 单击 事件
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">FormEditComboxItem Click类实例</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // String lists are rebuilt from scratch. Bound combos get a new DataSource instead, so
            // their Items are left alone.
            if (!isOperationDB)
            {
                this.comBoxInfo.Items.Clear();
            }
            if (this.comBoxInfo.Name == "comboBox_requestDept")
            {
                AcServerConfigBaseSetting acServerCB = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                // All deletions run before any insertions, each as a separate call.
                foreach (string strid in deletedtNo)
                {
                    acServerCB.DelReqDept(strid);
                }
                foreach (string strName in addedName)
                {
                    acServerCB.InsertReqDept(strName);
                }
                DataTable dt = acServerCB.GetReqDeptTable();
                // An empty reloaded table gets a single row (0, "", "") before the count check.
                if (dt.Rows.Count == 0)
                {
                    dt.Rows.Add(0, "", "");
                }
                // Dependent lists are refreshed when any entry was added, deleted or renamed, or
                // when the row count differs from the count at load.
                if (ReqCount != dt.Rows.Count || deletedtNo.Count > 0 || addedName.Count > 0)
                {
                    DataDictionary.ReqDeptData = AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                    UcSearchRetrieve.InvokingEvent();
                    UcSearchRegister.InvokingEvent();
                }

                // The edit entry is appended after the count check, so it never affects that
                // comparison, and it is always the last row bound to the combo.
                dt.Rows.Add(-1, "ComboBoxEdit", MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)"));
                comBoxInfo.DataSource = dt;
            }
            else if (this.comBoxInfo.Name == "comboBox_requestDoctor")
            {
                // Clears the stored RequestDoc values, then saves every list item in list order
                // and adds it to the combo. The branches below repeat this pattern with their own
                // key.
                this.info.DeleteNodeValue("RequestDoc");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetRequestDoc(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "comboBox_wardNO")
            {
                this.info.DeleteNodeValue("WardNO");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetWardNO(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "cboHistory")
            {
                this.info.DeleteNodeValue("History");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetHistory(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "cboClinicalDiagnose")
            {
                this.info.DeleteNodeValue("ClinicalDiagnose");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetClinicalDiagnose(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "comboBox_drug")
            {
                this.info.DeleteNodeValue("Drug");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetDrug(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "comboBox_examPurpose")
            {
                this.info.DeleteNodeValue("ExamPurpose");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetExamPurpose(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "txtCustom1")
            {
                this.info.DeleteNodeValue("Custom1");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetCustom1(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "txtCustom2")
            {
                this.info.DeleteNodeValue("Custom2");
                foreach (string node in this.listBoxModify.Items)
                {
                    this.info.SetCustom2(node);
                    this.comBoxInfo.Items.Add(node);
                }
            }
            else if (this.comBoxInfo.Name == "cboTechnician")
            {
                AcUcServerConfig upClass = AcUcServerConfig.GetInstance();
                // cardKey is an empty array, passed to every UpdateUser and InsertUser call in
                // this branch.
                byte[] cardKey = new byte[0];
                TextBoxCrypto tbc = new TextBoxCrypto();
                // One random 32-hex-digit GUID string is generated per OK, and its TextEncrypt
                // value is passed to InsertUser for every new user in the loop.
                tbc.Text = Guid.NewGuid().ToString("N");
                foreach (string strNo in deletedtNo)
                {
                    string userName = AcUserManagement.GetInstance().GetUserName(strNo);
                    // Each queued id is updated with its current name looked up again and the
                    // flags "1", "1".
                    upClass.UpdateUser(strNo, userName, "1", "1", cardKey);
                }
                foreach (string strName in addedName)
                {
                    // User count is reread on each iteration, so consecutive inserts get
                    // increasing numbers.
                    int nCount = AcUserManagement.GetInstance().GetUsers().Rows.Count + 1;
                    string pre = "";
                    // Prefix is the first four characters only when the name is longer than 5. For
                    // example, "abcdefg" with 10 existing users gives "abcd11", while a
                    // 5-character name gives "11".
                    if (strName.Length > 5)
                    {
                        pre = strName.Substring(0, 4);
                    }
                    string userNo = pre + nCount.ToString();
                    upClass.InsertUser(userNo, tbc.TextEncrypt, strName, this.strExamDept, "0", DateTime.Now, cardKey);
                    // Removes role 1 for the new number before granting it, so the user ends with
                    // a single role-1 entry.
                    upClass.DeleteRoleOfUser(userNo, 1);
                    upClass.InsertRoleOfUser(userNo, 1);
                }
                DataTable dtTechnician = AcUserManagement.GetInstance().GetExamRoleUserName(strExamDept, "");
                // A blank row goes first and the edit entry goes last, then the selection is
                // cleared with SelectedIndex -1.
                dtTechnician.Rows.InsertAt(dtTechnician.NewRow(), 0);
                dtTechnician.Rows.Add("ComboBoxEdit", MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)"));
                comBoxInfo.DataSource = dtTechnician;
                comBoxInfo.SelectedIndex = -1;
            }
            else if (this.comBoxInfo.Name == "cboDiagPhysician")
            {
                AcUcServerConfig upClass = AcUcServerConfig.GetInstance();
                byte[] cardKey = new byte[0];
                TextBoxCrypto tbc = new TextBoxCrypto();
                tbc.Text = Guid.NewGuid().ToString("N");
                foreach (string strNo in deletedtNo)
                {
                    string userName = AcUserManagement.GetInstance().GetUserName(strNo);
                    upClass.UpdateUser(strNo, userName, "1", "1", cardKey);
                }
                foreach (string strName in addedName)
                {
                    int nCount = AcUserManagement.GetInstance().GetUsers().Rows.Count + 1;
                    string pre = "";
                    if (strName.Length > 5)
                    {
                        pre = strName.Substring(0, 4);
                    }
                    string userNo = pre + nCount.ToString();
                    upClass.InsertUser(userNo, tbc.TextEncrypt, strName, this.strExamDept, "0", DateTime.Now, cardKey);
                    // Same flow as the technician branch, but with role 2 instead of role 1.
                    upClass.DeleteRoleOfUser(userNo, 2);
                    upClass.InsertRoleOfUser(userNo, 2);
                }
                DataTable dtDoctor = AcUserManagement.GetInstance().GetDiagRoleUserName(strExamDept, "");
                dtDoctor.Rows.InsertAt(dtDoctor.NewRow(), 0);
                dtDoctor.Rows.Add("ComboBoxEdit", MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)"));
                comBoxInfo.DataSource = dtDoctor;
                comBoxInfo.SelectedIndex = -1;
            }
            if (!isOperationDB)
            {
                // String-list combos also end with the localized edit entry as their last item.
                this.comBoxInfo.Items.Add(MultiLanguageSet.GetString("ComboBoxEdit", "(编辑)"));
            }
            this.comBoxInfo.Text = string.Empty;
            // Set before Close so that FormEditComboxItem_FormClosing skips the save prompt.
            this.isMustCloseForm = true;
            this.Close();
        }

        /// <summary>
        /// “取消”按钮 单击 事件
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">FormEditComboxItem Click类实例</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing runs FormEditComboxItem_FormClosing, which may still offer to save the
            // edits.
            this.Close();
        }

        /// <summary>
        /// 窗体关闭时操作
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">FormEditComboxItem FormClosing类实例</param>
        private void FormEditComboxItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when closing without OK and the list differs from its snapshot.
            // Answering No closes the form and discards the pending lists; the close is not
            // cancelled either way.
            if (!this.isMustCloseForm && this.IsModify())
            {
                if (MessageBox.Show(MultiLanguageSet.GetString("DataModified", "数据已经被修改！是否保存？"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Saving from here calls Close again while the form is closing.
                    // isMustCloseForm is already true by then, so the prompt does not repeat.
                    this.buttonOK_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 窗口 内容 是否有修改
        /// </summary>
        /// <returns>修改与否标识：True - 已修改；False - 未修改</returns>
        private bool IsModify()
        {
            bool IsModify = false;
            // A count difference alone counts as modified. For example, 4 entries loaded plus one
            // added gives 5 against 4.
            if (this.listBoxModify.Items.Count != this.strList.Count)
            {
                IsModify = true;
            }
            else if (this.comBoxInfo.Name == "cboDiagPhysician" || this.comBoxInfo.Name == "cboTechnician")
            {
                try
                {
                    // Positional comparison catches renames on bound lists, because a rename
                    // removes the old row and appends the new one at the end.
                    for (int i = 0; i < this.listBoxModify.Items.Count; i++)
                    {
                        // Reads the name column through DataRowView. Any exception is logged,
                        // stops the loop, and leaves the result as computed so far.
                        if ((this.listBoxModify.Items[i] as DataRowView).Row[1].ToString() != strList[i])
                        {
                            IsModify = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                }
            }
            else if (this.comBoxInfo.Name == "comboBox_requestDept")
            {
                try
                {
                    for (int i = 0; i < this.listBoxModify.Items.Count; i++)
                    {
                        // Reads column index 2, the same index the two-argument constructor used
                        // for its snapshot.
                        if ((this.listBoxModify.Items[i] as DataRowView).Row[2].ToString() != strList[i])
                        {
                            IsModify = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                for (int i = 0; i < this.listBoxModify.Items.Count; i++)
                {
                    // Trimmed item text is compared by position. For example, [A, B] becoming [B,
                    // A] after re-adding A has the same count but differs at position 0.
                    if (this.listBoxModify.Items[i].ToString().Trim() != strList[i])
                    {
                        IsModify = true;
                        break;
                    }
                }
            }
            return IsModify;
        }

        /// <summary>
        /// 多语言字符显示
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Replaces the resource-supplied texts with localized strings, each key paired with a
            // Chinese default.
            this.Text = MultiLanguageSet.GetString("CustomizeEdit", "自定义编辑");
            this.buttonAdd.Text = MultiLanguageSet.GetString("buttonAdd", "添加");
            this.buttonCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.buttonDelete.Text = MultiLanguageSet.GetString("BtnDelete", "删除");
            this.buttonModify.Text = MultiLanguageSet.GetString("BtnModify", "修改");
            this.buttonOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.groupBoxAdd.Text = MultiLanguageSet.GetString("BtnNewAdd", "新增加");
            this.groupBoxModify.Text = MultiLanguageSet.GetString("PreSettingList", "预设列表");
        }


        /// <summary>
        /// 窗体 加载 事件
        /// </summary>
        /// <param name="sender">UI创建事件的对象（控件）</param>
        /// <param name="e">FormEditComboxItem Load类实例</param>
        private void FormEditComboxItem_Load(object sender, EventArgs e)
        {
            // Runs at Load, after the constructor has finished, so these texts overwrite any texts
            // set on the controls before then.
            this.ReloadControlStringForLanguage();
        }
    }
}
