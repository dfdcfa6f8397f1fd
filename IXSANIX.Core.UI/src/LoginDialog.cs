/*
 * Implements the borderless login window: it takes a user name and password, checks the account
 * status through the access layer, then loads the user's rights and department codes and checks
 * them for the chosen target. On success it closes with DialogResult.OK. Login and CAValid run the
 * same checks for callers without a click. Both the OK path and Login first read the shared
 * Common.TestResult database status, and may only refresh the connection string and stop there.
 * Remembered credentials move between the text boxes and LoginInfo through SoftwareTypeManage, the
 * user-name handlers and SaveLoginInfo. The window draws its own rounded region, close and
 * minimize pictures, and mouse dragging.
 */
using System.Windows.Forms;

using IXSANIX.Core.AccessData;
using IXSANIX.Core.UI.Setting;
using System.Resources;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;

using System.Diagnostics;
using System.Data;
using System.Text;
using IXSANIX.Core.Skin;
using System;
using System.Drawing;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 用户登录对话框
    /// </summary>
    public partial class LoginDialog : Form 
    {
        /// <summary>
        /// Set to the typed name when the status check accepts the login, then replaced by the
        /// user_id of the first rights row when one exists.
        /// </summary>
        private string loginUser;
        /// <summary>
        /// Becomes true once OKButton_Click gets past the status checks or CAValid runs; until then
        /// the close picture ends the whole process instead of closing the form.
        /// </summary>
        private bool IsOk;
        private string loginPwd;
        /// <summary>
        /// Negated click point recorded at mouse-down; during a drag it is added to the screen
        /// cursor position to get the new form location.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// True from left button down to left button up; MouseMove moves the form only while it is
        /// set.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// Remembered credentials: read by SoftwareTypeManage and Login, compared by the user-name
        /// handlers, written by SaveLoginInfo.
        /// </summary>
        private LoginInfo loginInfo;
        private string version = Common.SoftwareVersion;
        /// <summary>
        /// The default Other makes IsUserRightValid skip the rights check and hides nothing until
        /// LoginTarget is set.
        /// </summary>
        private Target loginTarget = Target.Other;

        /// <summary>
        /// 登陆软件类型
        /// </summary>
        public enum Target
        {
            Ixsanix = 0,
            IxsanixConfig = 1,
            Other = 2,
            /// <summary>
            /// Ecgnet and BOTH have the same value as Ixsanix, so setting either one shows the
            /// remember box and enforces rights exactly like Ixsanix.
            /// </summary>
            Ecgnet = Ixsanix,
            BOTH = Ixsanix,
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoginDialog()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Runs after InitializeComponent because it replaces the designer's fonts and button
            // images.
            ChangeSkin();
            // If any step below throws, the rest of the setup is skipped and the error is only
            // logged; the form is still created.
            try
            {
                timerFocus.Start();
                string userNameEmpty = MultiLanguageSet.GetString("UserNameCanNotBeEmpty", "用户名不能为空！" );
                textBox_userName.TooltipMessage = userNameEmpty;
                // The range 1 to 32 matches the designer's InputLength of 32;
                // ReloadControlStringForLanguage replaces both tooltips again on Load.
                textBox_password.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), "1", "32");
                // The settings picture appears only for the "Network" database type;
                // LoginDialog_Load sets its visibility again.
                if (IXSANIX.Core.Data.DbType.GetDbType() == "Network")
                {
                    pic_setWebService.Visible = true;
                }
                pictureBox_Close.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.FormCloseOut;
                pictureBox_Minimized.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.FormMinOut;
                loginInfo = new LoginInfo();
                Text = Text + " " + version;
                // currentLanguage is static, so only the first dialog in the process reads the
                // stored culture, and later instances reuse that value.
                if (string.IsNullOrEmpty(currentLanguage))
                {
                    currentLanguage = new SystemSetting().GetUserInfo("ManualSetting/CultureInfo");
                }
                string zhCN = "zh-CN";
                string ptBR = "pt-BR";
                // The version label is shown only for zh-CN or pt-BR and hidden for every other
                // culture, including an empty one.
                if (currentLanguage == zhCN || currentLanguage == ptBR)
                {
                    labeVersion.Show();
                }
                else
                {
                    labeVersion.Hide();
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        ///获取用户名
        /// </summary>
        public string LoginUser
        {
            get { return loginUser; }
            set { loginUser = value; }
        }

        /// <summary>
        /// 获取用户密码
        /// </summary>
        public string LoginPwd
        {
            get { return loginPwd; }
            set { loginPwd = value; }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd); 

        // 是否是选软件界面登陆
        public static bool enableSoftware = true;
   
        /// <summary>
        /// 登陆软件类型
        /// </summary>
        public Target LoginTarget
        {
                // Set-only, and needs to be set before SoftwareTypeManage or any credential check,
                // because both branch on loginTarget.
                set
                {
                    loginTarget = value;
                        // Only the Ixsanix target shows the remember-password box.
                        ckbRemenber.Visible = value == Target.Ixsanix;
                }
            }

        /// <summary>
        /// 设置窗体的Region
        /// </summary>
        private void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            // Covers the whole form from (0,0) to Width×Height, so the region clips only the four
            // rounded corners.
            System.Drawing.Rectangle formRectangle = new System.Drawing.Rectangle(0, 0, this.Width,this.Height);
            FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            FormPath = GetRoundedRectPath(formRectangle, 7);
            this.Region = new System.Drawing.Region(FormPath);
        }

        /// <summary>
        /// 绘制窗体的区域
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(System.Drawing.Rectangle rect, int radius)
        {
            // The radius argument is used as the arc box size, so a value of 7 gives 7×7 corner
            // boxes. For a 400×300 rectangle the boxes sit at (0,0), (393,0), (393,293) and
            // (0,293).
            int diameter = radius;
            System.Drawing.Rectangle arcRect = new System.Drawing.Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // 左上角
            path.AddArc(arcRect, 180, 90);

            // 右上角 
            arcRect.X = rect.Right - diameter;
            // AddArc joins each arc to the end of the previous one with a straight line, which
            // forms the top, right and bottom edges in clockwise order.
            path.AddArc(arcRect, 270, 90);

            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角  
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // Closing the figure draws the left edge from the bottom-left arc back to the start.
            path.CloseFigure();
            return path;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WinForms reads this when it creates the window handle; the extra style bit is
                // ORed onto the base parameters each time.
                CreateParams ret = base.CreateParams;
                ret.Style |= 0x00020000; // 允许窗体在状态栏闪烁
                return ret;
            }
        }

        // 解决以此窗体Resize时，窗体模糊不清等问题。
        // http://baike.baidu.com/view/9324116.htm（转）
        protected override void OnResize(EventArgs e)
        {
            Region = null;    // 清除掉窗体的Region，不然新的不能生效
            // Builds the region again from the new Width and Height so the rounded corners follow
            // the resized form.
            SetWindowRegion();
        }

        #region event

        /// <summary>
        /// 点OKButton时触发，执行登录操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            //The SQL community edition and with a compression error does not allow login to the system
            if (Common.TestResult == 1)
            {
                // For status 1 the click does not log in. It widens the form to 430, moves it 10
                // px right, removes it from the taskbar, resets the status to -2 and refreshes the
                // connection string, so the user must click again.
                Width = 430;
                Left = Left + 10;
                ShowInTaskbar = false;
                Common.TestResult = -2;
                Common.UpdateConnectionString();
                return;
            }
            else if (Common.TestResult == 3)//Connection failure
            {
                // Status 3 goes through the same steps as status 1.
                Width = 430;
                Left = Left + 10;
                ShowInTaskbar = false;
                Common.TestResult = -2;
                Common.UpdateConnectionString();
                return;
            }
            else if (Common.TestResult == 5)
            {
                // Statuses 5 and 4 only show a message and return without resetting TestResult, so
                // every later click shows the message again; Login resets them to -2.
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("dbNotExist", "PostgreSQL数据库不存在"));
                return;
            }
            else if (Common.TestResult == 4)
            {
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("resartServiceFail", "重启数据库服务失败"));
                return;
            }
            // Set before validation, so once a click gets this far, the close picture no longer
            // exits the process even when the login then fails.
            IsOk = true;

            try
            {
                Common.IsShowDemo = true;
                // The && means rights are loaded only after the status check accepts the login.
                // Each check shows its own message when it fails.
                if (IsUserValid() && IsUserRightValid())
                {
                    if (IXSANIXDataCenter.Default.UserRight != null && IXSANIXDataCenter.Default.UserRight.Rows.Count > 0)
                    {
                        // LoginUser ends up holding the stored id from the rights table rather
                        // than the typed text.
                        LoginUser = IXSANIXDataCenter.Default.UserRight.Rows[0]["user_id"].ToString();
                    }
                    this.DialogResult = DialogResult.OK;	// 作为对话框运行，登录成功
                    // Close raises FormClosing, which lets the form close because DialogResult is
                    // now OK.
                    this.Close();
                }
            }
            catch (InvalidTextException)
            {
                // Format errors in the input arrive as InvalidTextException; a warning is shown
                // and the dialog stays open for correction.
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("PattenInvalid", "输入字符格式不正确！") , string.Empty);
            }
            catch (System.Net.WebException webEx)
            {
                // Web and SOAP failures are only logged; the user sees no message and the dialog
                // stays open.
                ErrorProcessing.WriteErrorLog(webEx.Message + webEx.StackTrace);
                return;
            }
            catch (System.Web.Services.Protocols.SoapException soaEx)
            {
             
                ErrorProcessing.WriteErrorLog(soaEx.Message + soaEx.StackTrace);
                return;
            }
            catch (Exception ex)
            {
                // Any other failure shows a generic message with the full exception text as
                // detail.
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("UnknownFail", "发生了未知异常"),ex.ToString());
            }
        }
        /// <summary>
        /// 取用户的数据权限
        /// </summary>
        /// <param name="userID"></param>
        private void GetUserRightDetail(string userID)
        {
            AcUcLogin acLogin = AcUcLogin.GetAcLoginInstance();
            // Replaces the rights table held by the shared data center for every caller that reads
            // it afterwards.
            IXSANIXDataCenter.Default.UserRight = acLogin.GetUserRight(userID);

            //取科室权限
            //执行检查
            AcRgExam access = AcRgExam.GetAcRgExam();
            // A null result skips the loop. Otherwise each department code is appended to the
            // static DataDictionary.deptCode list unless it is already there; this method only
            // adds to the list and never removes from it.
            DataTable deptRight = access.GetRightOfDept(userID);
            if (deptRight != null)
            {
                for (int i = 0; i < deptRight.Rows.Count; i++)
                {
                    string deptCode = deptRight.Rows[i]["dept_code"].ToString();
                    if (!DataDictionary.deptCode.Contains(deptCode))                    
                        DataDictionary.deptCode.Add(deptCode);
                }
            }
        }

        /// <summary>
        /// 测试用户权限
        /// </summary>
        /// <returns></returns>
        private bool IsUserRightValid()
        {
            // Rights are loaded for the trimmed Text of the name box, while the check below uses
            // TextValidated.
            GetUserRightDetail(this.textBox_userName.Text.Trim());

            //取科室权限
            //执行检查

            IXSANIXDataCenter acLogin =  IXSANIXDataCenter.Default;
            bool hasRight = true;
            // Only Target.Ixsanix enforces rights. Every other target passes, but its rights are
            // still loaded above.
            if (loginTarget == Target.Ixsanix)//ENS软件才进行权限验证，病人管理软件不进行验证
            {
                hasRight = acLogin.IsUserRightValid(textBox_userName.TextValidated);
            }
            if (!hasRight)
            {
                // The refusal message is shown here, so callers only act on the returned false.
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("RightNotValid", "您当前的权限不能登录，请与管理员联系！"));
            }
            return  hasRight;
        }

        /// <summary>
        /// 测试用户名密码
        /// </summary>
        /// <returns></returns>
        private bool IsUserValid()
        {
            // Both checks test the raw Text for null or empty only, so whitespace-only input
            // passes on to the status lookup.
            if (string.IsNullOrEmpty(this.textBox_userName.Text))
            {
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("UserNameCanNotBeEmpty", " 用户名不能为空！"));
                this.textBox_userName.Focus();
                this.textBox_userName.SelectAll();
                return false;
            }
            if (string.IsNullOrEmpty(this.textBox_password.Text))
            {
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("PasswordRange", "  “密码”不能为空！"));
                this.textBox_password.Focus();
                this.textBox_password.SelectAll();
                return false;
            }

            // The status is read with the validated name and the encrypted password; the switch
            // below treats only 0 as success.
            int loginResult = AcUcLogin.GetAcLoginInstance().GetUserStatus(textBox_userName.TextValidated, textBox_password.TextEncrypt);
            // 网络版不允许使用admin账户登录
            if (IXSANIX.Core.Data.DbType.GetDbType() == "Network")
            {
                // In Network mode the name "admin" in any letter case is forced to status 1 after
                // the lookup, so it gets the same user-name-or-password message as a wrong
                // password.
                if (textBox_userName.TextValidated.ToLower() == "admin")
                {
                    loginResult = 1;
                }
            }

            StringBuilder detail = new StringBuilder();
            bool retOk = false;
            // Mapping: 0 accepts the login and stores the credentials, 1 and 2 report bad
            // credentials and select the password, 3 means disabled, 4 means deregistered, and any
            // other value gets a generic refusal.
            switch (loginResult)
            {
                case 0:
                    // These hold the raw Text of both boxes, not the validated or encrypted forms
                    // used for the lookup.
                    LoginUser = this.textBox_userName.Text;
                    LoginPwd = this.textBox_password.Text;
                    retOk = true; //记录该账号验证成功，点击确定，退出该验证界面。
                    break;
                case 1:
                case 2:
                    ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("UserNameOrPasswordError", " 用户名或密码错误！"));
                    this.textBox_password.Focus();
                    this.textBox_password.SelectAll();
                    break;
                case 3:
                    string forbidden = MultiLanguageSet.GetString("UserForbiddenDetail", "用户“{0}”已被禁用，请与系统管理员联系。");
                    // The localized template's {0} is filled with the typed user name to build the
                    // detail text.
                    detail.AppendFormat(forbidden, this.textBox_userName.Text);
                    ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("UserForbidden", " 该用户已被禁用！"), detail.ToString());
                    break;
                case 4:
                    string deregist = MultiLanguageSet.GetString("UserDeregistedDetail", " 用户“{0}”已被注销，请与系统管理员联系。");
                    detail.AppendFormat(deregist, this.textBox_userName.Text);
                    ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("UserDeregisted", " 该用户已被注销！"), detail.ToString());
                    break;
                default:
                    string otherUserError = MultiLanguageSet.GetString("OtherUserErrorDetail", "    无法使用用户名“{0}”登录，请与系统管理员联系。");
                    detail.AppendFormat(otherUserError, this.textBox_userName.Text);
                    ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("OtherUserError", " 无法使用该用户名登录！"), detail.ToString());
                    break;
            }
            return retOk;
        }

        //多软件版本
        public void SoftwareTypeManage()
        {
            try
            {//如果是选软件操作
                // Prefilling happens only while the name box is empty; if a name is already typed,
                // focus just moves to the password box.
                if (this.textBox_userName.Text == string.Empty)
                {
                    // For IxsanixConfig nothing is loaded from LoginInfo and focus stays on the
                    // user-name box.
                    if (loginTarget == Target.IxsanixConfig)
                    {
                        if (string.IsNullOrEmpty(textBox_userName.Text))
                        {
                            this.textBox_userName.Focus();
                        }
                        else
                        {
                            this.textBox_password.Focus();
                        }      
                    }
                    else
                    {
                        this.textBox_userName.Focus();
                        // Reload refreshes the stored values before they are copied in. Setting
                        // the name raises TextChanged before the password box is filled.
                        loginInfo.Reload();
                        textBox_userName.Text = loginInfo.LoginName;
                        if (textBox_userName.Text != string.Empty)
                        {
                            this.textBox_password.Focus();
                        }
                        textBox_password.Text = loginInfo.Password;
                        // The remember box is checked exactly when a non-empty saved password was
                        // restored.
                        if (textBox_password.Text != string.Empty)
                        {
                            ckbRemenber.Checked = true;
                        }
                        else
                        {
                            ckbRemenber.Checked = false;
                        }
                    }
                }
                else //用户已经输入账户，则光标置于密码框中
                {
                    this.textBox_password.Focus();
                }

                return;
            }
            catch (Exception ex)
            {
                lblTrialInfo.Text = "";
                // enableSoftware is static, so after a failure it stays false for later dialogs in
                // the process unless other code sets it back.
                enableSoftware = false;
                ErrorProcessing.ShowDialogTopLeftCorner(ex.Message, ex.ToString());
                ErrorProcessing.WriteErrorLog(ex.ToString());
                return;
            }
            finally
            {
                // Runs after both returns, so the OK, change-password and cancel controls always
                // follow enableSoftware, failure or not.
                SetEnableSoftware(enableSoftware);
            }
        }

        /// <summary>
        /// 如果enableSoftware=false,禁止确定按钮和取消按钮
        /// </summary>
        private void SetEnableSoftware(bool isEnable)
        {
            // Disabling OK also blocks the Enter shortcut, because textBox_password_KeyDown checks
            // OKButton.Enabled.
            OKButton.Enabled = isEnable;
            picChangePassword.Enabled = isEnable;
            button_cancel.Enabled = isEnable;
        }

        /// <summary>
        /// 如果点击回车，执行登陆操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Return && OKButton.Enabled )
            {
                // Enter takes the same path as a click, including the TestResult checks.
                OKButton_Click(sender, e);
            }
        }

        /// <summary>
        /// 如果用户已经输入账户，则光标置于密码框中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginDialog_Shown(object sender, EventArgs e)
        {
            // Brings the dialog to the front when it first appears; the splash screen is closed
            // only after that.
            this.Activate();

            if (this.textBox_userName.Text != string.Empty)
            {
                this.textBox_password.Focus();
            }

            SplashScreen.CloseSplashScreen();
        }

        /// <summary>
        /// 定时：获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerFocus_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 点击取消按钮或者窗体右上角小叉时会触发该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The focus timer stops on every close attempt, including ones cancelled below, and is
            // not started again here.
            timerFocus.Stop();//计时停止

            // Unless Common.showCloseDialog is set, any close without DialogResult.OK is
            // cancelled. That includes the cancel button, whose designer DialogResult is Cancel.
            if (!Common.showCloseDialog && this.DialogResult != DialogResult.OK)
            {
                e.Cancel = true;	// 阻止关闭本窗口
            }
        }

        /// <summary>
        /// 鼠标离开图标缩小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Minimized_MouseLeave(object sender, EventArgs e)
        {
            // The Out and In images are swapped on leave and move to give hover feedback; the
            // constructor sets the Out image first.
            this.pictureBox_Minimized.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.FormMinOut;
        }

        /// <summary>
        /// 鼠标移动到图标缩小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Minimized_MouseMove(object sender, MouseEventArgs e)
        {
            this.pictureBox_Minimized.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.FormMinIn;
        }

        /// <summary>
        /// 鼠标离开图标关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Close_MouseLeave(object sender, EventArgs e)
        {
            // Same hover swap for the close picture.
            this.pictureBox_Close.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.FormCloseOut;
        }

        /// <summary>
        /// 鼠标移动到图标关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Close_MouseMove(object sender, MouseEventArgs e)
        {
            this.pictureBox_Close.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.FormCloseIn;
        }

        /// <summary>
        /// 窗口最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Minimized_Click(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        /// <summary>
        /// 点击关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Close_Click(object sender, EventArgs e)
        {
            // If no OK click or CAValid call has set IsOk, this ends the whole process with exit
            // code 0. Otherwise it calls Close, which FormClosing may still cancel.
            if (!this.IsOk)
            {
                System.Environment.Exit(0);
            }
            this.Close();
        }

        /// <summary>
        /// 鼠标拖动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginDialog_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The designer wires both the form and picLogin to these handlers. Example: a
                // click at (30,12) stores (-30,-12), and a cursor later at screen (500,300) moves
                // the form to (470,288).
                int mouseOffsetX = -e.X;
                int mouseOffsetY = -e.Y;
                mouseOffset = new Point(mouseOffsetX, mouseOffsetY);
                isMouseDown = true;
            }
        }

        private void LoginDialog_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // 两点。鼠标位置 和 form的位置
                Point mousePos = Control.MousePosition;

                // Control.MousePosition is in screen coordinates, so the offset turns it into the
                // form's top-left corner.
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos; //changes the location of our form to the new location.
            }
        }

        private void LoginDialog_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Only releasing the left button ends the drag, matching the left-only start.
                isMouseDown = false; // Changes the value to false here.
            }
        }
        #endregion

        #region function

        /// <summary>
        /// 记录登陆名和密码
        /// </summary>
        public void SaveLoginInfo()
        {
            // If the typed name matches the data center's current user, that name is stored,
            // together with the password only when remember is checked. Otherwise the data
            // center's user is stored with an empty password.
            if (this.textBox_userName.Text == IXSANIXDataCenter.Default.User)
            {
                loginInfo.LoginName = this.textBox_userName.Text;
                if (ckbRemenber.Checked)
                { loginInfo.Password = this.textBox_password.Text; }
                else
                { loginInfo.Password = ""; }
            }
            else
            {
                loginInfo.LoginName = IXSANIXDataCenter.Default.User;
                loginInfo.Password = "";
            }
            // Save writes whichever name and password pair was chosen above.
            loginInfo.Save();
        }

        /// <summary>
        /// 重新初始化登录窗口
        /// </summary>
        public void InitReLogin()
        {
            try
            {
                // Sets up re-login: the current user is filled in, the password is cleared, and
                // every other control is hidden, leaving OK as the visible way to continue.
                this.textBox_userName.Text = IXSANIXDataCenter.Default.User;
                this.textBox_password.Focus();
                this.picChangePassword.Visible = false;
                this.button_cancel.Visible = false;
                this.pic_setWebService.Visible = false;
                this.ckbRemenber.Visible = false; 
                this.textBox_password.Text = "";
                this.pictureBox_Close.Visible = false;
                this.pictureBox_Minimized.Visible = false;

                this.OKButton.Enabled = true;
            }
            catch (Exception exc)
            {
                // Any failure is only logged; the controls changed before it keep their new state.
                ErrorProcessing.WriteErrorLog(exc.Message + exc.StackTrace);
            }
        }

        /// <summary>
        /// 当账户失去焦点时，检查登陆账户是否是保存的账户，如果不是
        /// 清除密码框中的内容，如果是则显示正确的密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_userName_Leave(object sender, EventArgs e)
        {
            // The password is cleared only when it equals the remembered password and the name no
            // longer matches the remembered name. For example, remembered ("doc","x1") with the
            // name changed to "doc2" clears "x1", while a password typed by hand that differs from
            // the saved one is kept.
            if (this.textBox_password.Text != string.Empty
                && this.textBox_password.Text == loginInfo.Password
                && this.textBox_userName.Text != loginInfo.LoginName)
            {
                textBox_password.Text = "";
            }
        }

        /// <summary>
        /// 当账户改变时，检查登陆账户是否是保存的账户，如果不是
        /// 清除密码框中的内容，如果是则显示正确的密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_userName_TextChanged(object sender, EventArgs e)
        {
            // The same rule as on Leave, checked on every edit of the name, including the
            // assignment made in SoftwareTypeManage.
            if (this.textBox_password.Text != string.Empty
                && this.textBox_password.Text == loginInfo.Password
                && this.textBox_userName.Text != loginInfo.LoginName)
            {
                textBox_password.Text = "";
            }
        }

        /// <summary>
        /// 使用“ECG”账户登录
        /// </summary>
        /// <param name="isHide">true 隐藏登录框；false 显示登录框</param>
        /// <returns>成功：返回 TRUE 失败：返回 FALSE</returns>
        public bool Login(bool isHide)
        {
            bool flag = false;
            // Unlike OKButton_Click, statuses 5 and 4 are reset to -2 before returning, so each
            // message is shown once.
            if (Common.TestResult == 5)
            {
                Common.TestResult = -2;
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("dbNotExist", " PostgreSQL数据库不存在"));
                return flag;
            }
            else if (Common.TestResult == 4)
            {
                Common.TestResult = -2;
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("resartServiceFail", " 重启数据库服务失败"));
                return flag;
            }
            else if (Common.TestResult == 3)//连接失败
            {
                // For statuses 3 and 1 the connection string is refreshed and authentication goes
                // on in the same call, not on a second attempt.
                Common.TestResult = -2;
                Common.UpdateConnectionString();
            }
            else if (Common.TestResult == 1)
            {
                Common.TestResult = -2;
                Common.UpdateConnectionString();
            }
            if (isHide)//以ECG登陆
            {
                // With isHide true the fixed ECG account is used; otherwise the name and password
                // last stored in LoginInfo are used.
                this.textBox_userName.Text =  "ECG";
                this.textBox_password.Text = "ECG";
            }
            else//使用上次的账户登陆
            {
                this.textBox_userName.Text = loginInfo.LoginName;
                this.textBox_password.Text = loginInfo.Password;
            }
                // Forced on, so a later SaveLoginInfo keeps the password for this account.
                this.ckbRemenber.Checked = true;

            try
            {

                // The same two-step check as the OK path; each method shows its own failure
                // message.
                if ( this.IsUserValid() && this.IsUserRightValid())
                {
                    if (IXSANIXDataCenter.Default.UserRight != null && IXSANIXDataCenter.Default.UserRight.Rows.Count > 0)
                    {
                        LoginUser = IXSANIXDataCenter.Default.UserRight.Rows[0]["user_id"].ToString();
                    }
                    flag = true;
                }

            }
            catch (InvalidTextException)
            {
                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("PattenInvalid", " 输入字符格式不正确！"), string.Empty);
            }
            catch (Exception ex)
            {
                //{ 1 = 连接超级管理员账户失败（默认账户连接失败）2,3 = 连接指定账户失败（非默认账户连接失败）4 = 重启服务失败5 = 请检查数据库是否存在}
                if (Common.TestResult == 1)
                {
                    // Statuses 1 and 3 become -1 and -3 without a message. Because those were
                    // already reset to -2 above, this branch runs only if the status is set to 1
                    // or 3 again during validation.
                    Common.TestResult = -1;
                }
                else if (Common.TestResult == 3)
                {
                    Common.TestResult = -3;
                }
                else
                {
                    ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("UnknownFail", " 发生了未知异常"), ex.ToString());
                }
            }
            // Returns false on any failure and never sets DialogResult or closes the form; the
            // caller decides what follows.
            return flag;
        }

        private void LoginDialog_Load(object sender, EventArgs e)
        {
            // The localized texts are loaded first and replace the tooltips set in the
            // constructor.
            ReloadControlStringForLanguage();
            try
            {
                // Only "Network" shows the settings picture; "Local" and any other value hide it.
                if (IXSANIX.Core.Data.DbType.GetDbType() == "Local")
                {
                    this.pic_setWebService.Visible = false;
                }
                else if (IXSANIX.Core.Data.DbType.GetDbType() == "Network")
                {
                    this.pic_setWebService.Visible = true;
                }
                else
                {
                    this.pic_setWebService.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picChangePassword_Click(object sender, EventArgs e)
        {
            ChangePasswordDialog dlg = new ChangePasswordDialog();
            // The dialog gets the name currently typed, and SaveEvent is wired to RefreshPwd so a
            // new password lands in the password box.
            dlg.UserID = this.textBox_userName.Text;
            dlg.SaveEvent += new ChangePasswordDialog.SavePWD(RefreshPwd);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Network mode: the web-service address, in the server connection settings.
        /// </summary>
        private void pic_setWebService_Click(object sender, EventArgs e)
        {
            // Opens the connection settings modally; nothing on this form is refreshed afterwards.
            new WebServiceSetting().ShowDialog();
        }

        /// <summary>
        /// 更新密码
        /// </summary>
        /// <param name="pwd"></param>
        private void RefreshPwd(string pwd)
        {
            // Only the text box changes; LoginInfo keeps its stored password until SaveLoginInfo
            // runs.
            this.textBox_password.Text = pwd; 
        }

        private void ChangeSkin()
        {
            // Without a skin instance the designer fonts stay and both buttons keep their null
            // images.
            if (ControlsSkin.GetInstance != null)
            {
                //Label控制
                this.Font = new System.Drawing.Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25F); //Form需要单独设置
                this.label_userName.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.textBox_userName.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.label_password.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.textBox_password.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.ckbRemenber.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;

                //ENS登陆和关闭按钮的控制
                this.OKButton.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.OKButton.NormalImage = IXSANIX.Core.UI.Properties.Resources.Login_Button;
                this.OKButton.FocusImage = IXSANIX.Core.UI.Properties.Resources.Login_ButtonFocus;
                this.button_cancel.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.button_cancel.NormalImage = IXSANIX.Core.UI.Properties.Resources.Login_Button;
                this.button_cancel.FocusImage = IXSANIX.Core.UI.Properties.Resources.Login_ButtonFocus;
                this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            }
        }

        public bool CAValid(string username, string password)
        {

            // Both flags are set before any check, so even a failed call stops the close picture
            // from exiting the process.
            IsOk = true;
            Common.IsShowDemo = true;
            // 验证用户
            if (AcUcLogin.GetAcLoginInstance().GetUserStatus(username, password) == 0)
            {
                // The given name and password go straight to the status lookup, without the empty
                // checks, the Network admin rule or the TextEncrypt form. On success only the name
                // box is filled.
                this.textBox_userName.Text = username;
                LoginUser = username;
                LoginPwd = password;
            }
            else
            {
                return false;
            }

            // 验证用户权限
            if (!IsUserRightValid())
            {
                // IsUserRightValid reads the name box filled above, so rights are loaded for this
                // username and its own message covers a refusal. DialogResult is not set.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重新加载控件上的字符串用于显示多语言切换
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.OKButton.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.button_cancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.label_userName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Login_UserName", "用户ID") + "：";
            this.label_password.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Password", "密    码") + "：";
            this.ckbRemenber.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RememberPwd", "记住密码");
            this.textBox_password.TooltipMessage = MultiLanguageLibrary.MultiLanguageSet.GetString("PasswordRange", "密码不能为空！并且不能超过32个字符。");
            this.textBox_userName.TooltipMessage = MultiLanguageLibrary.MultiLanguageSet.GetString("UserNameNotEmpty", "用户名不能为空！");
            // Shows release "V2" by default and "V1" only for pt-BR, next to
            // Common.SoftwareVersion. For pt-BR the text reads "<complete-version label>:<version>
            // <release label>:V1".
            string releaseVersion = "V2";
            if (string.IsNullOrEmpty(currentLanguage))
            {
                currentLanguage = new SystemSetting().GetUserInfo("ManualSetting/CultureInfo");
            }
            string ptBR = "pt-BR";
            if (currentLanguage == ptBR)
            {
                releaseVersion = "V1";
            }
            labeVersion.Text = MultiLanguageSet.GetString("CompleteVersion", "完整版本") + ":" + Common.SoftwareVersion + "    " + MultiLanguageSet.GetString("ReleaseVersion", "发布版本") + ":" + releaseVersion;
        }

        #endregion
        /// <summary>
        /// Shared by every instance. It is filled from ManualSetting/CultureInfo the first time it
        /// is null or empty, and nothing in this class resets it afterwards.
        /// </summary>
        private static string currentLanguage = null;
    }
}
