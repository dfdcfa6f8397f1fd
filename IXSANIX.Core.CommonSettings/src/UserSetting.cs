/*
 * Runs a user-administration panel: a grid of users that can be paged, a search by user ID or
 * name, dialogs to add or modify a user, and a second grid with the extra rights of the selected
 * user. The public InitUserSetting loads the first data and binds the right-status combo column;
 * the Load handler only sets texts, fonts and header widths. Rows reach the user grid through
 * GenUserListTable, which refills the single userListTable from acUcServerConfig, while SearchData
 * decides whether turnPage is shown and how many pages it has. Selecting a user runs
 * DataGridViewUserList_SelectionChanged, which fetches that user's rights and sets which buttons
 * are enabled; the rights buttons call it again and then reselect the user by ID.
 */
using System;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Skin;
using System.Drawing;
using IXSANIX.Core.Error;
using System.Data;
using IXSANIX.Core.AccessData;

namespace IXSANIX.Core.CommonSettings
{
    /// <summary>
    /// 普通设置中的用户设置
    /// </summary>
    public partial class UserSetting : UserControl
    {
        /// <summary>
        /// Page size for network mode. It is used both to count pages in ContuineDownload and as
        /// the item count sent to GetUserTable when a page is loaded.
        /// </summary>
        private int pageSize = 50;//每页显示的记录数
        /// <summary>
        /// 数据表：用户列表
        /// </summary>
        private DsCustomList.DataTableUserListDataTable userListTable = new DsCustomList.DataTableUserListDataTable();
        /// <summary>
        /// 数据表：权限状态
        /// </summary>
        private DsCustomList.DataTableIsAllowDataTable isAllowTable = new DsCustomList.DataTableIsAllowDataTable();

        /// <summary>
        /// 配置服务器
        /// </summary>
        private AcUcServerConfig acUcServerConfig = AcUcServerConfig.GetInstance();


        /// <summary>
        /// 是否可连续下载数据
        /// </summary>
        public static bool downloadData;

        /// <summary>
        /// Flag is stored before InitializeComponent and is later passed on to every
        /// AddModifyUserDialog this control opens.
        /// </summary>
        public UserSetting(bool flag)
        {
            Flag = flag;
            InitializeComponent();
            //设置字体
            if (ControlsSkin.GetInstance != null)
            {
                // Arial gets 9 pt and every other skin font family gets 8.25 pt. The two text
                // boxes take the same font, and the Load handler later builds its italic and
                // regular fonts from textBoxUserID.Font.
                if (ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily.Name.Trim() == "Arial")
                {
                    Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 9F);
                }
                else
                {
                    Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25F);
                }
                textBoxUserID.Font = Font;
                textBoxName.Font = Font;
            }
            // This text is replaced when Load calls ReloadControlStringForLanguage.
            btnSearch.Text = Resource.Search;
        }

        /// <summary>
        /// 初始化用户设置
        /// </summary>
        public void InitUserSetting()
        {
            // The search boxes are cleared so that a later btnSearch_Click, which checks both
            // boxes for "", reloads the full list.
            textBoxUserID.Text = "";
            textBoxName.Text = "";
            int dataCount = acUcServerConfig.GetUserTableCount();
            SearchData(dataCount);
            dataGridViewUserList.DataSource = userListTable;

            // The two rows map stored IS_ALLOW codes 1 and 0 to display texts. The rows are
            // appended on each call, so the combo table gains two more rows every time
            // InitUserSetting runs.
            isAllowTable.AddDataTableIsAllowRow(Resource.Valid, 1);
            isAllowTable.AddDataTableIsAllowRow(Resource.Invalid, 0);
            // The column is looked up by the Name given in the designer. The cast yields null if
            // that column is renamed or retyped.
            DataGridViewComboBoxColumn cbc = dataGridViewUserAddedRight.Columns["Column_Right_Status"] as DataGridViewComboBoxColumn;
            cbc.DataSource = isAllowTable;
            cbc.DisplayMember = isAllowTable.ALLOW_NAMEColumn.ColumnName;
            cbc.ValueMember = isAllowTable.ALLOW_CODEColumn.ColumnName;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="count">数据量</param>
        private void SearchData(int count)
        {
            // Only the "Network" database type gets paging. Every other value takes the standalone
            // branch.
            if (Data.DbType.dbType == "Network")
            {
                int totalPageNumber = 1;
                // With count 0 the call returns false and totalPageNumber stays 1, so turnPage is
                // hidden.
                if (ContuineDownload(count, ref totalPageNumber))//连续
                {
                    downloadData = true;
                }
                else
                {
                    // downloadData is static, so this value is shared by every UserSetting
                    // instance.
                    downloadData = false;
                }

                if (downloadData)
                {
                    turnPage.TotalPageNumber = totalPageNumber;
                    // The page is reset to 1 on every full reload, so a refresh after adding or
                    // modifying a user does not keep the previous page number.
                    turnPage.CurPageNumber = 1;//防止得到数据后回刷
                    // Example: 120 users gives 3 pages, so turnPage is shown with DataRecords 120.
                    // 50 users gives 1 page, so turnPage is hidden. This branch sets up turnPage
                    // only; it does not call GenUserListTable itself.
                    if (totalPageNumber > 1)
                    {
                        turnPage.DataRecords = count;
                        turnPage.Visible = true;
                    }
                    else
                    {
                        turnPage.Visible = false;
                    }
                }
                else
                {
                    turnPage.Visible = false;
                }
            }
            else//单机版无需翻页
            {
                turnPage.Visible = false;
                // Passes 0 for the page size and the page number, the same values that
                // btnSearch_Click uses for its unpaged filtered search.
                GenUserListTable(0, 0, "", "");
                dataGridViewUserList.DataSource = userListTable;
            }
        }

        /// <summary>
        /// 做数据连续下载判断
        /// </summary>
        /// <param name="dataCount">记录数</param>
        /// <param name="totalPageNumber">总页数</param>
        /// <returns></returns>
        private bool ContuineDownload(int dataCount, ref int totalPageNumber)
        {
            // Rounds the page count up. For 120 records and pageSize 50, 120 / 50 = 2 with
            // remainder 20, giving 3 pages; for 100 records the result is exactly 2. Zero or
            // negative counts return false and leave totalPageNumber unchanged.
            if (dataCount > 0)
            {
                totalPageNumber = dataCount / pageSize;
                if ((dataCount % pageSize) != 0)
                {
                    totalPageNumber = totalPageNumber + 1;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 新增用户按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddUserButton_Click(object sender, EventArgs e)
        {
            // After the dialog returns OK, the user count is fetched again so the page count
            // reflects the added user.
            AddModifyUserDialog addModifyUserDialog = new AddModifyUserDialog(Flag);
            addModifyUserDialog.DialogType = AddModifyUserDialog.DialogClass.add;
            if (addModifyUserDialog.ShowDialog() == DialogResult.OK)
            {
                int dataCount = acUcServerConfig.GetUserTableCount();
                SearchData(dataCount);
                dataGridViewUserList.DataSource = userListTable;
            }
        }

        /// <summary>
        /// 修改用户按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyUserButton_Click(object sender, EventArgs e)
        {
            // With no selected row the click does nothing. SelectionChanged also keeps this button
            // disabled in that state.
            if (dataGridViewUserList.SelectedRows.Count > 0)
            {
                AddModifyUserDialog addModifyUserDialog = new AddModifyUserDialog(Flag);
                addModifyUserDialog.DialogType = AddModifyUserDialog.DialogClass.modify;
                // Only the first selected row is used. The user grid has MultiSelect off, so at
                // most one row is selected.
                addModifyUserDialog.UserID = dataGridViewUserList.SelectedRows[0].Cells["Column_UserList_UserID"].Value.ToString();
                if (addModifyUserDialog.ShowDialog() == DialogResult.OK)
                {
                    int dataCount = acUcServerConfig.GetUserTableCount();
                    SearchData(dataCount);
                    dataGridViewUserList.DataSource = userListTable;
                }
            }
        }

        /// <summary>
        /// 设置权限按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRightButton_Click(object sender, EventArgs e)
        {
            // The guard checks RowCount, but the ID is read from SelectedRows[0]. This relies on
            // SelectionChanged keeping the button disabled while no row is selected.
            if (dataGridViewUserList.RowCount > 0)
            {
                AddRightDialog addRightDialog = new AddRightDialog();
                string userID = dataGridViewUserList.SelectedRows[0].Cells["Column_UserList_UserID"].Value.ToString();
                addRightDialog.UserID = userID;
                if (addRightDialog.ShowDialog() == DialogResult.OK)
                {
                    // The rights grid is refreshed first. The current page is then reloaded and
                    // the same user is reselected by ID, because refilling userListTable can move
                    // the selection.
                    DataGridViewUserList_SelectionChanged(sender, e);
                    GenUserListTable(pageSize, turnPage.CurPageNumber, "", "");
                    dataGridViewUserList.DataSource = userListTable;
                    SearchUserByID(userID);
                }
            }
        }

        /// <summary>
        /// 删除权限按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteRightButton_Click(object sender, EventArgs e)
        {
            if (dataGridViewUserAddedRight.SelectedRows.Count > 0)
            {
                try
                {
                    // Both IDs are read from the selected rights row. RIGHT_ID is parsed as an
                    // int, and only a WebException is caught here.
                    string userID = dataGridViewUserAddedRight.SelectedRows[0].Cells["Column_Right_UserID"].Value.ToString();
                    acUcServerConfig.DeleteAddedRightOfUserTable(userID, int.Parse(dataGridViewUserAddedRight.SelectedRows[0].Cells["Column_Right_RightID"].Value.ToString()));
                    // The same refresh, reload and reselect order as in AddRightButton_Click, so
                    // the user stays selected after the row is deleted.
                    DataGridViewUserList_SelectionChanged(sender, e);
                    GenUserListTable(pageSize, turnPage.CurPageNumber, "", "");
                    dataGridViewUserList.DataSource = userListTable;
                    SearchUserByID(userID);
                }
                catch (System.Net.WebException ex)
                {
                    ErrorProcessing.ProcessError(Resource.WebConnectErr, ex);
                }
            }
        }

        /// <summary>
        /// 查询文本框的Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxUserID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character sent by the Enter key. The search covers only the rows loaded
            // in the grid, which is the current page in network mode.
            if (e.KeyChar == '\r')
            {
                SearchUserByID(textBoxUserID.Text);
            }
        }

        /// <summary>
        /// 查询文本框的Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Selects the first row whose name equals the typed text exactly (ordinal,
                // case-sensitive), then scrolls it into view. With duplicate names only the first
                // match is chosen; with no match nothing changes.
                foreach (DataGridViewRow row in dataGridViewUserList.Rows)
                {
                    if (row.Cells["Column_UserList_UserName"].Value.ToString() == textBoxName.Text)
                    {
                        row.Selected=true;
                        dataGridViewUserList.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 文本框的Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxUserID_Enter(object sender, EventArgs e)
        {
            // Clears the box only when it still shows the prompt text, and switches it to the
            // regular font. fontNormal is created in the Load handler, so it is null before Load
            // has run.
            if (textBoxUserID.Text == Resource.UserIDPrompt)
            {
                textBoxUserID.Font = fontNormal;
                textBoxUserID.Text = string.Empty;
            }
        }

        /// <summary>
        ///  文本框的Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxUserID_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 文本框的Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxName_Enter(object sender, EventArgs e)
        {
            if (textBoxName.Text == Resource.UserNamePrompt)
            {
                textBoxName.Font = fontNormal;
                textBoxName.Text = string.Empty;
            }
        }

        /// <summary>
        ///  文本框的Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxName_Leave(object sender, EventArgs e)
        {
            // An empty name box goes back to the italic font used for the prompt look. The text
            // itself is not restored.
            if (string.IsNullOrEmpty(textBoxName.Text))
            {
                textBoxName.Font = fontItalic;
            }
        }

        /// <summary>
        /// 用户列表页面行发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewUserList_SelectionChanged(object sender, EventArgs e)
        {
            // With nothing selected, all three buttons are disabled and the rights grid keeps its
            // last content.
            if (dataGridViewUserList.SelectedRows.Count == 0)
            {
                ModifyUserButton.Enabled = AddRightButton.Enabled = false;
                DeleteRightButton.Enabled = false;
            }
            else
            {
                ModifyUserButton.Enabled = AddRightButton.Enabled = true;
                string userID;
                try
                {
                    userID = dataGridViewUserList.SelectedRows[0].Cells["Column_UserList_UserID"].Value.ToString();
                    // An empty ID skips the fetch, so the rights grid and DeleteRightButton keep
                    // their previous state.
                    if (string.IsNullOrEmpty(userID) == false)
                    {
                        DataTable table = acUcServerConfig.GetAddedRightByUserID(userID);
                        dataGridViewUserAddedRight.DataSource = table;
                        // Delete is enabled only when the user has at least one added right.
                        if (table.Rows.Count == 0)
                        {
                            DeleteRightButton.Enabled = false;
                        }
                        else
                        {
                            DeleteRightButton.Enabled = true;
                        }
                        // When the row's ID equals IXSANIXDataCenter.Default.User, both rights
                        // buttons are disabled, overriding the settings just made above.
                        if (userID == IXSANIX.Core.Data.IXSANIXDataCenter.Default.User)//系统管理员无附加权限
                        {
                            AddRightButton.Enabled = false;
                            DeleteRightButton.Enabled = false;
                        }
                    }
                }
                catch (System.Net.WebException ex)
                {
                    ErrorProcessing.ProcessError(Resource.WebConnectErr, ex);
                }
            }
        }
         /// <summary>
         /// Built once in the Load handler from textBoxUserID.Font. These two fonts switch the
         /// search boxes between the italic prompt style and regular input.
         /// </summary>
         Font fontItalic;
         Font fontNormal;
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Texts are loaded before the fonts are derived. Any exception in this block is
                // reported through ErrorProcessing instead of breaking the load.
                ReloadControlStringForLanguage();
                fontItalic = new Font(textBoxUserID.Font, FontStyle.Italic);
                fontNormal = new Font(textBoxUserID.Font, FontStyle.Regular);
                textBoxUserID.Font = fontItalic;
                textBoxName.Font = fontItalic;

                // Runs after the header texts have been set, so the header widths fit the
                // translated names.
                dataGridViewUserList.AutoHeaderWidth();
                dataGridViewUserAddedRight.AutoHeaderWidth();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(Resource.CanNotInit, ex);
            }
        }

        /// <summary>
        /// 查询用户记录
        /// </summary>
        /// <param name="userID"></param>
        private void SearchUserByID(string userID)
        {
            // Selects and scrolls to the first row whose ID matches exactly. Only the loaded rows
            // are searched, and an ID that is not found leaves the selection unchanged.
            foreach (DataGridViewRow row in dataGridViewUserList.Rows)
            {
                if (row.Cells["Column_UserList_UserID"].Value.ToString() == userID)
                {
                    row.Selected = true;
                    dataGridViewUserList.FirstDisplayedScrollingRowIndex = row.Index;
                    break;
                }
            }
        }

        /// <summary>
        /// 生成用户列表
        /// </summary>
        /// <param name="itemNumber">每页显示的条目数</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="userid">用户ID</param>
        /// <param name="username">用户姓名</param>
        private void GenUserListTable(int itemNumber, int pageNumber,string userid, string username)
        {
            try
            {
                // Clear runs only after GetUserTable returns, so a WebException leaves the
                // previous rows in userListTable.
                DataTable table = acUcServerConfig.GetUserTable(itemNumber, pageNumber,userid, username);
                userListTable.Clear();
                foreach (DataRow row in table.Rows)
                {
                    // The five columns are copied as strings into the typed table that the grid
                    // columns bind to through their DataPropertyName values.
                    userListTable.AddRow(row["USER_ID"].ToString(), row["USER_NAME"].ToString(), row["DEPT_NAME"].ToString(),
                        row["USER_STATUS"].ToString(), row["CREATE_DATE"].ToString());
                }
            }
            catch (System.Net.WebException ex)
            {
                ErrorProcessing.ProcessError(Resource.WebConnectErr, ex);
            }
        }

        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void turnPage_PageTurned(object sender, EventArgs e)
        {
            // Loads the new page with no filter into the same bound userListTable, so the grid
            // updates without being rebound.
            GenUserListTable(pageSize, turnPage.CurPageNumber,"","");
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Both boxes empty means a full reload with paging. Otherwise the filter is sent
            // unpaged with 0 and 0, and the pager is hidden.
            if (textBoxUserID.Text == "" && textBoxName.Text == "")
            {
                int dataCount = acUcServerConfig.GetUserTableCount();
                SearchData(dataCount);
            }
            else
            {
                GenUserListTable(0, 0,textBoxUserID.Text,textBoxName.Text);
                turnPage.Visible = false;
                dataGridViewUserList.DataSource = userListTable;
            }
        }


        private void ReloadControlStringForLanguage()
        {
            // Both add buttons use the same text and differ only in the mnemonic, Alt+B for rights
            // and Alt+A for users. Each GetString call falls back to the given Chinese text.
            AddRightButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnAdd", "新增") + "(&B)";
            AddUserButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnAdd", "新增") + "(&A)";
            btnSearch.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnQuery", "查  询");
            Column_Right_RighClass.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("RightClass", "权限大类");
            Column_Right_RightDetail.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("RightDetail", "权限点");
            Column_Right_RightID.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Right_RightID", "权限ID");
            Column_Right_Status.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Right_Status", "权限状态");
            Column_Right_UserID.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Login_UserName", "用户ID");
            Column_Right_UserName.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("UserList_UserName", "用户姓名");
            Column_UserList_Dept.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("ParentDept", "所属科室");
            Column_UserList_RegTime.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("UserList_RegTime", "建立时间");
            Column_UserList_Status.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("UserList_Status", "用户状态");
            Column_UserList_UserName.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("UserList_UserName", "用户姓名");
            Column_UserList_UserID.HeaderText =MultiLanguageLibrary.MultiLanguageSet.GetString("Login_UserName", "用户ID");
            DeleteRightButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnDelete", "删除") + "(&D)";
            labelName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Chinese_Name", "姓名") + ":";
            labelUserAddedRight.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("UserAddedRight", "用户附加权限") + ":";
            labelUserID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Login_UserName", "用户ID") + ":";
            labelUserList.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("UserList", "用户列表") + ":";
            ModifyUserButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改") + "(&M)";
         
        }

        /// <summary>
        /// Set only in the constructor and passed unchanged to AddModifyUserDialog.
        /// </summary>
        private bool Flag;//是否简版
    }
}
