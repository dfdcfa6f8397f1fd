/*
 * Lets the user edit a login-mode flag, a data save folder and the database server's address,
 * port, user and password. On Load the labels are translated, InitLoginMode fills the checkbox and
 * the four database boxes from dbType, and InitSaveFilePath then fills the folder box. OK runs in
 * a fixed order: the login flag is set, the folder is created if needed and its path assigned,
 * and, only when all four database boxes are filled, a connection string is built and tested and
 * is stored only if the test returns 0. SetPrintContent reruns the same two init steps and turns
 * the shown values into positioned print lines.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI.Setting;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace IXSANIX.Core.UI
{
    public partial class FormNetworkSetting : Form
    {
        /// <summary>
        /// Shared settings object that SaveInfo writes CopyPath or ReadPath into before calling
        /// Save on it.
        /// </summary>
        Setting.UcReadMulRecord customSetting = Setting.UcReadMulRecord.Default;
        /// <summary>
        /// Source of LoginMode, OutputPath and ConnectionString for InitLoginMode; SaveLoginMode
        /// writes LoginMode back to it.
        /// </summary>
        private DbType dbType = new DbType();
        private AccessFileSetting accessFileSetting = new AccessFileSetting();

		/// <summary>
		/// Only builds the controls; their values are filled later by the Load handler.
		/// </summary>
		public FormNetworkSetting()
        {
            InitializeComponent();
        }
        #region 事件
        /// <summary>
        /// Labels are translated first, so any later code that reads control captions, such as the
        /// error dialog in btnOK_Click, gets the translated text.
        /// </summary>
        private void FormNetworkSetting_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
            InitLoginMode();
            // This runs after InitLoginMode, so txtSaveFilePath ends up with
            // AccessFileSetting.SaveFilePath and the dbType.OutputPath value set there is
            // replaced.
            InitSaveFilePath();
        }

        /// <summary>
        /// 初始化数据路经
        /// </summary>
        /// <param name="textCtrl"></param>
        private void InitRecDataFolder(TextBox textCtrl)
        {
            // Only text boxes with one of these two names are filled; a box with any other name
            // keeps its text.
            if (textCtrl.Name.Equals("textBoxCopyFolder"))
            {
                textCtrl.Text = HolterIntegration.GetRecordFileCopyFolder();
            }
            if (textCtrl.Name.Equals("textBoxReadFolder"))
            {
                textCtrl.Text = HolterIntegration.GetRecordFileReadFolder();
            }
        }
        /// <summary>
        /// 保存数据路经
        /// </summary>
        /// <param name="textCtrl"></param>
        private void SaveRecDatFolder(TextBox textCtrl)
        {
            // An empty or all-space path returns here, so no directory is created and no setting
            // is saved.
            if (string.IsNullOrEmpty(textCtrl.Text.Trim()))
            {
                return;
            }
            SaveInfo(textCtrl);
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Login mode is handled first; if it fails, the folder and database steps are not
            // reached.
            if (!SaveLoginMode())
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("SaveLoginModeFail", "保存登录模式时失败！"), null);
                return;
            }
           
            try
            {
                // These local objects hide the field of the same name; the trimmed path is
                // assigned to both the AccessFileSetting and the ReinstallSetting object.
                AccessFileSetting accessFileSetting = new AccessFileSetting();
                IXSANIX.Core.Data.ReinstallSetting accessSavePath = new IXSANIX.Core.Data.ReinstallSetting();
                // Creation is inside the try so a bad path ends in the catch below. For example,
                // an empty box gives "", Directory.Exists("") is false and CreateDirectory("")
                // throws, so the dialog shows the path label plus the invalid text, focus returns
                // to the box, and nothing later runs.
                if (!Directory.Exists(txtSaveFilePath.Text.Trim()))
                {
                    Directory.CreateDirectory(txtSaveFilePath.Text.Trim());
                }
                accessFileSetting.SaveFilePath = txtSaveFilePath.Text.Trim();
                accessSavePath.SaveFilePath = txtSaveFilePath.Text.Trim();
            }
            catch (Exception ex)
            {
                string invalid = MultiLanguageLibrary.MultiLanguageSet.GetString("RoleInvalid", "无效");
                ErrorProcessing.ShowErrorDialog(lblSaveFilePath.Text + invalid, ex.Message);
                txtSaveFilePath.Focus();
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                return;
            }
            // If any of the four boxes is empty the database step is skipped without a message,
            // and the form still closes and reports success.
            if (!string.IsNullOrEmpty(txtDataBase.Text) && (!string.IsNullOrEmpty(txtDataBasePort.Text)) && !string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text))
            {
                // SaveDataBaseInfo shows its own connection-failure message, so a failed test
                // gives that message and then this one.
                if (!SaveDataBaseInfo())
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("SaveDataBaseFail", "保存数据库配置信息失败！"), null);
                    return;
                }
            }
            // The form is closed before the success message, so the message appears after the
            // window is gone.
            Close();
            ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("SaveSuccess", "保存成功"), null);
        }

        /// <summary>
        /// 保存登录模式
        /// </summary>
        /// <returns>保存成功返回True,否者返回False</returns>
        private bool SaveLoginMode()
        {
            // Result turns false only if setting LoginMode throws.
            bool result = true;
            try
            {
                // The checkbox is stored as "1" for on and "0" for off. InitLoginMode treats any
                // value other than "1" as off.
                if (chkLogging.Checked)
                {
                    dbType.LoginMode = "1";
                }
                else
                {
                    dbType.LoginMode = "0";
                }

            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 保存网络设置
        /// </summary>
        /// <returns>保存成功返回True,否者返回False</returns>
        private bool SaveNetworkSetting()
        {
            // Turns off the GDT start flag and DICOM work list use, then sets the EnableHL7Gateway
            // value in the application config file to "False"; any exception is logged and gives
            // false.
            bool result = true;
            try
            {
                SystemSetting systemSetting = new SystemSetting();
                GDT gdt = new GDT(){StartGDT=false};

                gdt.Save();

                DicomWorkList.Default.UseDicomWorkList = false;
                DicomWorkList.Default.Save();

                // The config file is read from the application base folder; if it is missing, Load
                // throws and the method returns false.
                string fileName = AppDomain.CurrentDomain.BaseDirectory + "\\ECG Workstation.exe.config";
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                XmlNodeList xmlNodeList = doc.GetElementsByTagName("setting");
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    // A setting is matched by the text of its first attribute, and its value is
                    // the first child's InnerText. The file is saved only when a match is found,
                    // and the loop stops there; with no match it is not rewritten.
                    string nodestr = xmlNodeList.Item(i).Attributes.Item(0).InnerText;
                    XmlNodeList nodestrlist = xmlNodeList.Item(i).ChildNodes;
                    if (nodestr == "EnableHL7Gateway")
                    {
                        nodestrlist.Item(0).InnerText = "False";
                        doc.Save(fileName);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 是否连接网络
        /// </summary>
        /// <returns></returns>
        private bool SaveConnectNet()
        {
            // Writes LoginMode as "1" or "0" from the checkbox, in the same way as SaveLoginMode.
            bool result = true;
            try
            {
                if (chkLogging.Checked)
                {
                    dbType.LoginMode = "1";
                }
                else
                {
                    dbType.LoginMode = "0";
                }

            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存数据库配置信息
        /// </summary>
        /// <returns></returns>
        private bool SaveDataBaseInfo()
        {
            // Starts true and turns false on a failed test, on an exception from the test or the
            // store step, or on any other exception.
            bool result = true;
            try
            {
                string localConnectionStr = "";
                // The key order here (Server, Port, User Id, Password) must stay the same, because
                // InitLoginMode reads the values back by position.
                localConnectionStr = "Server=" + txtDataBase.Text + ";Port=" + txtDataBasePort.Text +
                ";User Id=" + txtUserName.Text + ";Password=" + txtPassword.Text + ";Database=IXSANIX;";
                // Exceptions from testing or storing are shown to the user with their stack trace;
                // the outer catch only logs.
                try
                {
                    AcCommon owIte = new AcCommon();
                    // A return of 0 means the connection worked and the string is stored; any
                    // other value leaves the stored string as it was.
                    int oo = owIte.TestConnection(localConnectionStr);
                    if (oo==0)
                    {
                        owIte.SetLocalConnectionString(localConnectionStr);
                    }
                    else
                    {
                        result = false;
                        ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("TestConnectionFail", "数据库连接失败！"), null);
                    }
                }
                catch (Exception exce)
                {
                    result = false;
                    ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("TestConnectionFail", "数据库连接失败！"), (exce.Message + "\n" + exce.StackTrace));
                }                
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 初始化登录模式
        /// </summary>
        private void InitLoginMode()
        {
            // Any value other than "1", including null, leaves the checkbox off.
            if (this.dbType.LoginMode == "1")
            {
                this.chkLogging.Checked = true;
            }
            else
            {
                this.chkLogging.Checked = false;
            }

            // In Load and in SetPrintContent, InitSaveFilePath runs after this and replaces this
            // text.
            txtSaveFilePath.Text=dbType.OutputPath;

            // If ConnectionString is null, Split below throws, the error is logged, and all four
            // boxes keep their text.
            string connStr = dbType.ConnectionString;

            try
            {
                // The stored string is read by position, in the order SaveDataBaseInfo writes it:
                // 0 Server, 1 Port, 2 User Id, 3 Password. For example, "Server=db1;Port=3306;User
                // Id=u;Password=p;Database=IXSANIX;" splits into six parts, and the fifth and
                // sixth are not read. With fewer than four parts the index throws, the error is
                // logged, and the boxes not yet reached keep their old text.
                string[] strArray = connStr.Split(new char[] { ';' });

                // Replace strips the key prefix, so "Server=db1" becomes "db1"; a part without the
                // prefix is shown unchanged.
                string dataSource = strArray[0].ToString();
                dataSource = dataSource.Replace("Server=", "");
                this.txtDataBase.Text = dataSource;

                string port = strArray[1].Replace("Port=", "");
                this.txtDataBasePort.Text = port;

                string userID = strArray[2].Replace("User Id=", "");
                this.txtUserName.Text = userID;
                string password = strArray[3].Replace("Password=", "");
                this.txtPassword.Text = password;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 初始化数据保存路径
        /// </summary>
        private void InitSaveFilePath()
        {
            // A new instance is read on every call, and its path replaces whatever the box held.
            AccessFileSetting accessFileSetting = new AccessFileSetting();
            this.txtSaveFilePath.Text = accessFileSetting.SaveFilePath;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting LoginMode, the folder or the connection string.
            Close();
        }

        private void btnSaveBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbdlg = new FolderBrowserDialog();

            // The dialog starts with no folder selected, unlike SelectFolder, which starts at the
            // box's current path.
            fbdlg.SelectedPath = "";


            if (fbdlg.ShowDialog() == DialogResult.OK)
            {
                string path = fbdlg.SelectedPath;

                txtSaveFilePath.Text = path;

                AccessFileSetting accessFileSetting = new AccessFileSetting();
                // The box is also updated, so a later OK click creates and assigns this same path.
                accessFileSetting.SaveFilePath = path;
            }
        }

        private void btnTestDataBase_Click(object sender, EventArgs e)
        {
            // Fields are checked in order and only the first empty one is reported; text made only
            // of spaces passes these checks.
            if (string.IsNullOrEmpty(txtDataBase.Text))
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("InputServerName", "请输入服务器名称"), null);
                return;
            }

            if (string.IsNullOrEmpty(txtDataBasePort.Text))
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("InputPort", "请输入服务器端口号"), null);
                return;
            }

            if (string.IsNullOrEmpty(txtUserName.Text))
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("InputServerUserName", "请输入数据库服务器用户名"), null);
                return;
            }
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("InputServerPassword", "请输入数据库服务器密码"), null);
                return;
            }

            try
            {
                string localConnectionStr = "";
                AcCommon owIte = new AcCommon();

                // Built in the same key order as SaveDataBaseInfo; here the result only chooses a
                // message and nothing is stored.
                localConnectionStr = "Server=" + txtDataBase.Text + ";Port=" + txtDataBasePort.Text +
    ";User Id=" + txtUserName.Text + ";Password=" + txtPassword.Text + ";Database=IXSANIX;";
                int oo = owIte.TestConnection(localConnectionStr);
                if (oo==0)
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("TestConnectionSuccess", "数据库连接成功！"), null);
                }
                else
                {
                    ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("TestConnectionFail", "数据库连接失败！"), null);
                }
            }
            catch (Exception exce)
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("TestConnectionFail", "数据库连接失败！"), (exce.Message + "\n" + exce.StackTrace));
            }
        }
        #endregion

        /// <summary>
        /// Values are reloaded from settings first, so the printout shows stored values rather than
        /// unsaved edits. nY is advanced by ref so the caller continues below: the title adds
        /// title2.Height + 5 and each row adds nHeight, so with the checkbox on nY grows by
        /// title2.Height + 5 + 4 × nHeight, and with it off by title2.Height + 5 + nHeight.
        /// </summary>
        public void SetPrintContent(ref ArrayList printContents, int nLeft, ref int nY, int nHeight, Font text, Font title2)
        {
            InitLoginMode();
            InitSaveFilePath();

            // The title is set 10 units left of the body rows.
            printContents.Add(new PrintContent(this.Text, title2, (nLeft - 10), nY));
            nY = nY + title2.Height + 5;

            string str = MultiLanguageLibrary.MultiLanguageSet.GetString("YesOrNo001", "是否");
            string yes = MultiLanguageLibrary.MultiLanguageSet.GetString("btnYes", "是");
            string no = MultiLanguageLibrary.MultiLanguageSet.GetString("btnNo", "否");

            // The question prefix is joined to the checkbox caption, and the yes or no answer is
            // placed 200 units to the right.
            printContents.Add(new PrintContent(str + this.chkLogging.Text, text, nLeft, nY));
            printContents.Add(new PrintContent((this.chkLogging.Checked==true ? yes : no), text, (nLeft + 200), nY));
            nY = nY + nHeight;

            // The folder and database rows are printed only when the checkbox is on.
            if (this.chkLogging.Checked == true)
            {
                printContents.Add(new PrintContent(this.lblSaveFilePath.Text, text, nLeft, nY));
                printContents.Add(new PrintContent(this.txtSaveFilePath.Text, text, (nLeft + 100), nY));
                nY = nY + nHeight;

                printContents.Add(new PrintContent(this.lblDataBase.Text, text, nLeft, nY));
                printContents.Add(new PrintContent(this.txtDataBase.Text, text, (nLeft + 100), nY));

                printContents.Add(new PrintContent(this.label1.Text, text, (nLeft + 300), nY));
                printContents.Add(new PrintContent(this.txtDataBasePort.Text, text, (nLeft + 350), nY));
                nY = nY + nHeight;

                printContents.Add(new PrintContent(this.lblUserName.Text, text, nLeft, nY));
                printContents.Add(new PrintContent(this.txtUserName.Text, text, (nLeft + 100), nY));

                printContents.Add(new PrintContent(this.lblPassword.Text, text, (nLeft + 300), nY));
                // A fixed mask is printed in place of the password text.
                printContents.Add(new PrintContent("******", text, (nLeft + 350), nY));
                nY = nY + nHeight;
            }
        }

        #region FTP
        /// <summary>
        /// 连接FTP服务器
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="method"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        private FtpWebRequest MakeFtpRequest(Uri uri, string method, string user, string pwd)
        {
            try
            {
                // For an ftp URI WebRequest.Create gives an FtpWebRequest; for another scheme the
                // cast throws, the error is logged and null is returned, so callers must check for
                // null.
                FtpWebRequest tmp = (FtpWebRequest)WebRequest.Create(uri);

                NetworkCredential nc = new NetworkCredential(user, pwd);
                tmp.Credentials = nc;
                tmp.Method = method;

                // Only the exact value "active" turns off passive mode; any other value keeps
                // FtpWebRequest's passive default.
                if (new AccessFileSetting().TransportMode == "active")
                {
                    tmp.UsePassive = false;
                }

                return tmp;
            }
            catch (WebException wex)
            {
                System.Net.WebResponse response = wex.Response;
                ErrorProcessing.WriteErrorLog(wex.ToString());
                return null;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 创建传输路径
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        private Uri MakeUri(string fileName, string ip, string port)
        {
            string file = Path.GetFileName(fileName);
            string server = "";
            string tmpip = "";
            if (ip.Contains(":"))
            {
                tmpip = ip;
            }
            else
            {
                tmpip = ip + ":" + port;
            }
            server = "ftp://" + tmpip + "/" + file;
            try
            {
                return new Uri(server);
            }
            catch (UriFormatException ue)
            {
                ErrorProcessing.WriteErrorLog(ue.ToString());
                return null;
            }
        }
        #endregion

        #region 国际化
        /// <summary>
        /// 国际化
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Called first from Load; these captions are also the labels SetPrintContent prints.
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("LocalNetConSetting", "本地连接设置");
            this.gboGeneralSetting.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("gboGeneralSetting", "常用设置");
            this.chkLogging.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("OpenSystemLogin", "开启系统登录");
            this.lblSaveFilePath.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblSaveDataPath", "数据保存路径");
            this.lblDataBase.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblServer", "服务器");
            this.label1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label135", "端口号");
            this.lblUserName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblUserName", "用户名");
            this.lblPassword.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Password", "密码");
            this.btnSaveBrowse.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnBrowse2", "浏览");
            this.btnTestDataBase.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnTestCon", "测试连接");
            this.btnOK.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btnCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }
        #endregion

        private void SelectFolder(TextBox textCtrl)
        {
            #region 选择本地数据文件夹

            // The dialog starts at the box's current path when there is one. On Cancel the old
            // text stays, but SaveInfo still runs and saves it again.
            string FullPath = textCtrl.Text;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = false;

            if (!string.IsNullOrEmpty(FullPath))
            {
                dlg.SelectedPath = FullPath;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FullPath = dlg.SelectedPath;
            }
            textCtrl.Text = FullPath;
            SaveInfo(textCtrl);
            #endregion
        }
        /// <summary>
        /// 保存文件夹路径
        /// </summary>
        /// <param name="textCtrl"></param>
        private void SaveInfo(TextBox textCtrl)
        {
            try
            {
                // The folder is created before anything is saved. A box with neither name still
                // gets its folder created and Save called with no field changed. Any failure, such
                // as CreateDirectory throwing on an empty path, is only logged.
                string fullPath = textCtrl.Text.Trim();
                if (!System.IO.Directory.Exists(fullPath))
                {
                    System.IO.Directory.CreateDirectory(fullPath);
                }
                if (textCtrl.Name.Equals("textBoxCopyFolder"))
                {
                    customSetting.CopyPath = fullPath;
                }
                if (textCtrl.Name.Equals("textBoxReadFolder"))
                {
                    customSetting.ReadPath = fullPath;
                }
                customSetting.Save();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
    }
}
