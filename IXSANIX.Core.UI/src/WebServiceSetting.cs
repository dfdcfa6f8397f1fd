/*
 * Lets the user set two things: a web service host, from which every configured interface URL is
 * rebuilt and then tested, and an FTP host with a port. The constructor binds the grid to
 * tbWebService and adds one row per configured setting. Load puts the stored host into
 * textBox_URL, and its TextChanged handler fills each row's Url. The test button starts a worker
 * thread that requests each URL in row order and stops at the first failure. It counts passes in
 * the shared field count, enables the save button when every row passes and disables it otherwise.
 * Saving writes a name-to-URL dictionary through webConfig.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using IXSANIX.Core.UI.Resources;
using MultiLanguageLibrary;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using IXSANIX.Core.AccessData;
using System.Net.Sockets;
using IXSANIX.Core.Data;
using System.Net.NetworkInformation;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// WebService数据结构
    /// </summary>
    public class NameValuePair
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string name = string.Empty;
        /// <summary>
        /// 测试结果
        /// </summary>
        public string result = string.Empty;
        /// <summary>
        /// 地址
        /// </summary>
        public string url = string.Empty;
    }

    public partial class WebServiceSetting : Form
    {
        /// <summary>
        /// 添加测试连接线程
        /// </summary>
        private Thread th;
        /// <summary>
        /// Grid data source whose rows are found by Name; Name, Result and Url columns map to it
        /// through the grid columns' DataPropertyName.
        /// </summary>
        private DsWebService.WebServiceDataTableDataTable tbWebService = new IXSANIX.Core.UI.DsWebService.WebServiceDataTableDataTable();
        /// <summary>
        /// Supplies the setting names and their default values used to build rows and URLs, and is
        /// the object saved by button_ok_Click.
        /// </summary>
        private IXSANIXWebServiceConfig webConfig = new IXSANIXWebServiceConfig();
        private string strPass = IXSANIX.Core.UI.Resources.WebServiceSetting.Pass;
        private string strFailed = IXSANIX.Core.UI.Resources.WebServiceSetting.Failed;
        /// <summary>
        /// Number of rows that passed in the latest test run. The worker thread writes it,
        /// TextChanged resets it on the UI thread, and the test button compares it with the row
        /// count.
        /// </summary>
        private int count = 0;
           #region 构造函数

        public WebServiceSetting()
        {
            InitializeComponent();
            dataGridView_result.DataSource = tbWebService;
          
            foreach (System.Configuration.SettingsPropertyValue item in webConfig.DataSettingsPropertyValues)
            {
                // Only the first two columns get values here; Url stays unset until
                // textBox_URL_TextChanged writes it.
                tbWebService.Rows.Add(new object[]{ item.Name,string.Empty});
            }
            
            AccessFileSetting accessFileSetting = new AccessFileSetting();

            string strNewUrl = string.Empty;

            // Joins the stored FTP address and port as "url:port". Setting textBox_FtpUrl.Text
            // also runs textBox_FtpUrl_TextChanged, which enables or disables the save button by
            // IsIPAddress.
            PaserFtpUrlToText(accessFileSetting.Url, accessFileSetting.Port, out strNewUrl);
            textBox_FtpUrl.Text = strNewUrl;
            // An empty stored address leaves the FTP save button disabled.
            if (string.IsNullOrEmpty(strNewUrl))
            {
                button_saveFtpSetting.Enabled = false;
            }
        }

        #endregion
            #region  按钮事件

        /// <summary>
        /// 连接测试按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_webServiceTest_Click(object sender, EventArgs e)
        {
            // Skips the test when every row already passed since the last host edit, or when a run
            // is still going. With zero rows, count 0 equals the row count 0, so no test ever
            // starts.
            if (count == dataGridView_result.Rows.Count || (th != null && th.IsAlive))
            {
                return;
            }

            // Saving stays off until the worker thread reports the outcome through ButtonDisp.
            this.button_ok.Enabled = false;
            //清空测试结果
            for (int i = 0; i < dataGridView_result.Rows.Count; i++)
            {
                dataGridView_result.Rows[i].Cells["Col_Result"].Value = "";
            }
            //起动线程测试
            th = new Thread(new ThreadStart(connection));
            // Runs connection off the UI thread, so that request timeouts of up to 8 s per attempt
            // don't freeze the form.
            th.Start();
            
        }

        /// <summary>
        /// 使用委托设置保存按钮的访问属性
        /// </summary>
        /// <param name="f"></param>
        private delegate void buttonEntable(bool f);
        /// <summary>
        /// Called from the worker thread. Invoke re-enters this method on the UI thread, where
        /// InvokeRequired is false and the button can be changed.
        /// </summary>
        private void ButtonDisp(bool f)
        {
            if (this.InvokeRequired)
            {
                buttonEntable d = new buttonEntable(ButtonDisp);
                this.Invoke(d, new object[] { f });
            }
            else
            {
                button_ok.Enabled = f;
            }
        }

        private delegate void resultSet(int i, string value);
        /// <summary>
        /// Same marshalling as ButtonDisp, for the Result cell of grid row i.
        /// </summary>
        private void SetResult(int i, string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new resultSet(SetResult), new object[] { i, value });
            }
            else
            {
                dataGridView_result.Rows[i].Cells["Col_Result"].Value = value;
            }
        }

        /// <summary>
        /// 连接测试
        /// </summary>
        private void connection()
        {    
            // Anything other than a WebException ends the whole run, for example a malformed URL
            // making new Uri throw UriFormatException. It is only logged, and ButtonDisp is not
            // reached, so saving stays disabled.
            try
            {
                count = 0;
                for (int i = 0; i < dataGridView_result.Rows.Count; i++)
                {
                    string uri = dataGridView_result.Rows[i].Cells["Col_Url"].Value.ToString();
                    bool webtestresult = false;
                    SetResult(i, IXSANIX.Core.UI.Resources.WebServiceSetting.Testing);

                    // Up to three attempts per URL, each with an 8000 ms timeout and a 300 ms
                    // pause after a failure, so one failing row can take about 25 s.
                    for (int j = 0; j < 3; j++)
                    {
                        HttpWebResponse response = null;
                        try
                        {
                            HttpWebRequest wbrequest = WebRequest.Create(new Uri(uri)) as HttpWebRequest;
                            wbrequest.Timeout = 8000;
                            response = wbrequest.GetResponse() as HttpWebResponse;
                            // A status other than OK is logged but still counts as a pass; only a
                            // WebException counts as a failed attempt.
                            if (response.StatusCode != HttpStatusCode.OK)
                            {
                                ErrorProcessing.WriteErrorLog("statuscode:" + response.StatusCode + "  requesturi:" + response.ResponseUri.ToString());
                            }
                            webtestresult = true;
                        }
                        catch (WebException we)
                        {
                            Thread.Sleep(300);
                            ErrorProcessing.WriteErrorLog("uri:" + uri + ";  " + we.Message + "   " + we.StackTrace);
                        }
                        finally
                        {
                            // Closing in finally releases the response whether the attempt passed
                            // or threw.
                            if (response != null)
                                response.Close();
                        }

                        if (webtestresult)
                            break;

                    }

                    if (webtestresult)
                    {
                        SetResult(i, IXSANIX.Core.UI.Resources.WebServiceSetting.Pass);
                        count++;
                    }
                    else
                    {
                        // The first failing row ends the run: later rows are blanked and the loop
                        // exits, so count stays below the row count.
                        SetResult(i, IXSANIX.Core.UI.Resources.WebServiceSetting.Failed);
                        //测试失败则清零后面的项目
                        for (int j = (i + 1); j < dataGridView_result.Rows.Count; j++)
                        {
                            SetResult(j, "");
                        }

                        break;
                    }
                }
                // For example, 4 rows that all pass make count 4, which enables saving; a failure
                // on row 2 leaves count 1.
                if (count == dataGridView_result.Rows.Count)
                {
                    ButtonDisp(true);
                }
                else
                {
                    ButtonDisp(false);
                }
            }
            catch(Exception ex)
            {
                ErrorProcessing.WriteErrorLog ( ex.Message + "   " + ex.StackTrace ) ;
            }
           

        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                Dictionary<string, string> dicUrl = new Dictionary<string, string>();
                // Settings without a matching grid row are left out of the dictionary.
                foreach (System.Configuration.SettingsPropertyValue item in webConfig.DataSettingsPropertyValues)
                {
                    DsWebService.WebServiceDataTableRow drv = tbWebService.FindByName(item.Name);
                    if (drv != null)
                    {
                        dicUrl.Add(drv.Name, drv.Url);
                    }
                }

                // The whole name-to-URL map replaces the configured paths before they are saved.
                webConfig.WsPath = dicUrl;

                // A false return is reported with the config-file-missing message, and the dialog
                // stays open.
                if (webConfig.SaveIXSANIXWebServiceConfig())
                {
                    ErrorPromptDialog promptDialog = new ErrorPromptDialog();
                    promptDialog.ErrorMessage = IXSANIX.Core.UI.Resources.WebServiceSetting.SaveSuccess;

                    IXSANIXWebServiceConfig setting = new IXSANIXWebServiceConfig();
                    setting.ReSetDataSystemSettingUrl(textBox_URL.Text.Trim());

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    ErrorProcessing.ProcessError(IXSANIX.Core.UI.Resources.WebServiceSetting.SaveFailed, IXSANIX.Core.UI.Resources.WebServiceSetting.ConfigFileNotExist);
                }
            }

            catch (Exception err)
            {
                ErrorProcessing.ProcessError(IXSANIX.Core.UI.Resources.WebServiceSetting.SaveFailed, err);
            }
        }

        #endregion
       #region  内部方法

        /// <summary>
        /// 内容改变 清空测试结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_URL_TextChanged(object sender, EventArgs e)
        {
            // Any host edit invalidates earlier results: testing is allowed again, saving is
            // blocked, and count restarts at 0.
            this.button_webServiceTest.Enabled = true;
            this.button_ok.Enabled = false;
            string uri = String.Empty;
            count = 0;
            foreach (System.Configuration.SettingsPropertyValue item in webConfig.DataSettingsPropertyValues)
            {
                uri = item.Property.DefaultValue.ToString().Substring(item.Property.DefaultValue.ToString().LastIndexOf("/"));
                DsWebService.WebServiceDataTableRow drv = tbWebService.FindByName(item.Name);
                if (drv != null)
                {
                    // The host text is used untrimmed here, while button_ok_Click trims it.
                    drv.Url = "http://" + this.textBox_URL.Text + uri;
                }
            }
        }

        private void WebServiceSetting_Load(object sender, EventArgs e)
        {
            //多语言
            ReloadControlStringForLanguage();

            string uri = webConfig.GetIXSANIXWebServiceAddress().Trim();

            if (uri != string.Empty)
            {
                this.textBox_URL.Text = uri.Remove(0, "http://".Length);
                this.button_webServiceTest.Enabled = true;
                // Pressing Enter on the form then runs the connection test.
                this.AcceptButton = this.button_webServiceTest;
            }
            //窗体刚刚加载时候的列宽自适应
            this.dataGridView_result.AutoHeaderWidth();
        }

        private void button_saveFtpSetting_Click(object sender, EventArgs e)
        {
            try
            {
                AccessFileSetting accessFileSetting = new AccessFileSetting();

                string strUrl = string.Empty;
                string strPort = string.Empty;

                // Splits the trimmed text into address and port, then assigns both to a fresh
                // AccessFileSetting. The success dialog appears only if no exception was thrown.
                ParseFtpUrlFromText(textBox_FtpUrl.Text.Trim(), out strUrl, out strPort);

                accessFileSetting.Url = strUrl.Trim();
                accessFileSetting.Port = strPort.Trim();

                ErrorProcessing.ShowInfoDialog(IXSANIX.Core.UI.Resources.WebServiceSetting.FTPSettingSaveSuccess, null);
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(IXSANIX.Core.UI.Resources.WebServiceSetting.FTPSettingSaveFailed , ex) ;
            }
            
        }

        /// <summary>
        /// 解析Ftp地址与端口
        /// </summary>
        /// <param name="strUrlText"></param>
        /// <param name="strUrl"></param>
        /// <param name="strPort"></param>
        private void ParseFtpUrlFromText(string strUrlText, out string strUrl, out string strPort)
        {
            if (!string.IsNullOrEmpty(strUrlText))
            {
                int iPosition = -1;

                iPosition = strUrlText.LastIndexOf(':');
                if (iPosition == 0)
                {
                    strUrl = string.Empty;
                    strPort = strUrlText.Substring(iPosition + 1, strUrlText.Length - iPosition - 1);
                }
                else if (iPosition > 0)
                {
                    strUrl = strUrlText.Substring(0, iPosition);
                    strPort = strUrlText.Substring(iPosition + 1, strUrlText.Length - iPosition - 1);
                }
                else
                {
                    strUrl = strUrlText;
                    strPort = "21";
                }

            }
            else
            {
                strUrl = string.Empty;
                strPort = string.Empty;
            }
        }

        /// <summary>
        /// 获取冒号分隔的字符串
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="strPort"></param>
        /// <param name="strUrlText"></param>
        private void PaserFtpUrlToText(string strUrl, string strPort, out string strUrlText)
        {
            // Reverses ParseFtpUrlFromText for display: an empty address gives empty text even
            // when a port is set, and an empty port gives the address alone.
            if (!string.IsNullOrEmpty(strUrl))
            {
                if (!string.IsNullOrEmpty(strPort))
                {
                    strUrlText = strUrl + ":" + strPort;
                }
                else
                {
                    strUrlText = strUrl;
                }
            }
            else
            {
                strUrlText = string.Empty;
            }

        }

        private void textBox_FtpUrl_TextChanged(object sender, EventArgs e)
        {
            // Saving the FTP setting is possible only while the trimmed text passes IsIPAddress.
            if (!string.IsNullOrEmpty(textBox_FtpUrl.Text.Trim()) && IsIPAddress(textBox_FtpUrl.Text.Trim()))
            {
                button_saveFtpSetting.Enabled = true;
            }
            else
            {
                button_saveFtpSetting.Enabled = false;
            }
        }

        /// <summary>
        /// 是否是合法IP地址
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns>TRUE：合法  FALSE：失败</returns>
        private bool IsIPAddress(string strIP)
        {
            bool blResult = false;

            System.Net.IPAddress address;

            string[] St_Str_All = strIP.Split(':');

            if (St_Str_All.Length == 2)
            {
                try
                {
                    // If the host fails, blResult stays false, but the port conversion still runs.
                    if (System.Net.IPAddress.TryParse(St_Str_All[0].Trim(), out address))
                    {
                        if (St_Str_All[0].Trim().Split('.').Length == 4)
                        {
                            blResult = true;
                        }
                    }

                    Convert.ToInt32(St_Str_All[1].Trim());
                }
                catch
                {
                    blResult = false;
                }

            }
            else if (St_Str_All.Length < 2)
            {
                if (System.Net.IPAddress.TryParse(strIP, out address))
                {
                    if (strIP.Split('.').Length == 4)
                    {
                        blResult = true;
                    }
                }
            }
            else
            {
                blResult = false;
            }

            return blResult;
        }

        private void WebServiceSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clears the shared Common.IsShowDemo flag and stops a test thread that is still
                // running. Any exception from this, including from Thread.Abort, is swallowed.
                Common.IsShowDemo = false;
                if (th != null && th.IsAlive == true)
                {
                    th.Abort();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 回车键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_URL_KeyDown(object sender, KeyEventArgs e)
        {
            // Calls the click handler directly, so the same skip rules apply as for a mouse click.
            if (e.KeyCode == Keys.Enter)
                if (this.button_webServiceTest.Enabled)
                {
                    this.Button_webServiceTest_Click(sender, e);
                }
        }

        /// <summary>
        /// 重读控件字符串 用于多语言转换
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            //本窗体
            this.Text = MultiLanguageSet.GetString("ServerConSetting", "服务器连接设置");

            //按钮
            this.button_ok.Text = MultiLanguageSet.GetString("BtnSave", "保存") + "(&S)";

            // The FTP save button reuses the "BtnSave" text without the "(&S)" mnemonic the other
            // save button gets.
            this.button_saveFtpSetting.Text = MultiLanguageSet.GetString("BtnSave", "保存");

            this.button_webServiceTest.Text = MultiLanguageSet.GetString("webServiceTest", "连接测试") + "(&T)";

            //datagridview
            this.dataGridView_result.Columns["Col_Name"].HeaderText = MultiLanguageSet.GetString("WebServiceInterface", "WebService接口");
            // Each lookup passes a Chinese default string used by MultiLanguageSet.GetString as
            // the fallback text.
            this.dataGridView_result.Columns["Col_Result"].HeaderText = MultiLanguageSet.GetString("WebTestResult", "连接测试结果");
            this.dataGridView_result.Columns["Col_Url"].HeaderText = MultiLanguageSet.GetString("WebUri", "地址");

            //label
            this.label1.Text = MultiLanguageSet.GetString("InputWebAddr", "请输入WebService地址");
            this.label2.Text = MultiLanguageSet.GetString("InputFTPAddr", "请输入FTP地址");
            // The FTP example text shows the "address:port" form that ParseFtpUrlFromText and
            // IsIPAddress accept.
            this.label3.Text = MultiLanguageSet.GetString("ExampleTCP", "（例如：192.168.1.1:21）");
            this.label4.Text = MultiLanguageSet.GetString("ExampleAddr", "（例如：192.168.1.1:80/ENS或192.168.1.1/IXSANIX）");

        }
        #endregion
    }
}
