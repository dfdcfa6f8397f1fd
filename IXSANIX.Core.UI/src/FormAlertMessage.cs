using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using MultiLanguageLibrary;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    ///     该类是承载预约、检查、诊断推送信息的窗体
    /// </summary>
    public partial class FormAlertMessage : MessageForm
    {
        /// <summary>
        /// Priority dictionary is loaded once in the constructor. Each handler selects its
        /// PRIORITY_CODE='E' row for the display name, so later changes to the dictionary are not
        /// seen by an open form.
        /// </summary>
        DataTable dtPRIORITY;
        /// <summary>
        /// Read on every message, so each reminder switch and the SMS switch are checked against
        /// the string "1" at the moment a message arrives.
        /// </summary>
        SystemSetting systemSetting = new SystemSetting();
        /// <summary>
        /// 窗体构造方法
        /// </summary>
        public FormAlertMessage()
        {
            InitializeComponent();

            // Keeps alerts above other windows so pushed messages are not hidden.
            this.TopMost = true;
            // DEST_USER_ID, which this form inherits, becomes "ECG" when the database type is
            // "Local" and "admin" for any other value.
            if (IXSANIX.Core.Data.DbType.GetDbType() == "Local") // 本地
            {
                this.DEST_USER_ID = "ECG";
            }
            else //主动用户模式
            {
                this.DEST_USER_ID = "admin";
            }
            dtPRIORITY = AcRgExam.GetAcRgExam().GetEXAM_PRIORITY_DICT();
        }

        /// <summary>
        /// Each known type is handled only when its setting is "1", and a switched-off type is
        /// dropped without output. Any unknown type is appended raw. The method returns true in
        /// every case, including dropped messages.
        /// </summary>
        public override bool InsertNewMessage(DateTime msgTime, int messageType, string msgContent)
        {
            switch (messageType)
            {
                case 1://预约
                    if (systemSetting.RegisterMind == "1")//预约提醒设置
                    {
                        InsertRegistedMessage(msgTime, msgContent);
                    }
                    break;
                case 2://检查
                    if (systemSetting.ExamMind == "1")//检查提醒设置
                    {
                        InsertExamedMessage(msgTime, msgContent);
                    }
                    break;
                case 8://诊断
                    if (systemSetting.DiagMind == "1")//诊断提醒设置
                    {
                        // Types 8, 9 and 3 share one builder. The type string passed in decides
                        // which status sentence, if any, it writes.
                        InsertDiagnosedMessage(msgTime, msgContent, "8");
                    }
                    break;
                case 9:
                    if (systemSetting.Examine == "1")//审核提醒设置
                    {
                        InsertDiagnosedMessage(msgTime, msgContent,"9");
                    }
                    break;
                case 3://确认
                    if (systemSetting.Affirm == "1")//确认提醒设置
                    {
                        InsertDiagnosedMessage(msgTime, msgContent,"3");
                    }
                    break;
                default:
                    // For example, type 5 with "hello" appends the time's default string, a space,
                    // "hello" and a newline. There is no lookup, colouring or SMS.
                    rtxMsg.AppendText(string.Format("{0} {1}", msgTime, msgContent) + "\n");
                    break;
            }

            return true;
        }
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="phoneNumber">手机号码</param>
        /// <param name="message">短信内容</param>
        private void SendSms(string phoneNumber, string message)
        {
            // The executable is expected in a bin subfolder of the application base directory.
            string appPath = AppDomain.CurrentDomain.BaseDirectory + "\\bin\\SendSMS.exe";
            try
            {
                #region 杀死指定的进程
                // Any running SendSMS instance is ended first, so only the one started below
                // remains.
                KillProcess("SendSMS");
                #endregion

                #region 发送短信
                Process p = new Process();
                // Each argument is quoted, so a message with spaces, quotes or line breaks reaches
                // SendSMS.exe as a single argument.
                ProcessStartInfo psi = new ProcessStartInfo(appPath, QuoteArgument(phoneNumber) + " " + QuoteArgument(message));
                p.StartInfo = psi;
                p.StartInfo.UseShellExecute = false;
                // The process is started without waiting for it to finish. A failed start is only
                // logged, and the log entry includes the phone number and the full text.
                p.Start();
                #endregion
            }
            catch (Exception e)
            {

                ErrorProcessing.WriteErrorLog("Send sms failed!\n" + e.Message + "\nSendSMS path:" + appPath + "\nCommand:" + phoneNumber + " " + message);
            }
        }
        /// <summary>
        /// 将参数按命令行规则加引号
        /// </summary>
        /// <param name="value">参数内容</param>
        private static string QuoteArgument(string value)
        {
            // Follows the Windows command-line rule that backslashes are literal unless they come
            // before a quote. A run of n backslashes before a quote becomes 2n+1 plus the quote;
            // before any other character it stays n. At the end it becomes 2n, so the closing
            // quote is not escaped. Null is treated as empty and yields a pair of quotes.
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                // Backslashes are counted rather than written until the next character shows how
                // many to emit.
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // For example, a\"b has one pending backslash before the quote. That gives
                    // three backslashes and then the quote, so the argument parses back to a\"b.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                sb.Append(c);
                backslashes = 0;
            }
            // For example, C:\dir\ ends with one pending backslash, which is doubled to two. The
            // result is "C:\dir\\", which parses back to C:\dir\.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
        /// <summary>
        /// 强制关闭程序进程
        /// </summary>
        /// <param name="processName">进程名字</param>
        private void KillProcess(string processName)
        {
            try
            {
                // Names are compared after trimming and case-sensitively. The catch surrounds the
                // whole loop, so a Kill that throws ends the loop for the remaining processes, and
                // the error is only logged.
                foreach (Process everyProcess in Process.GetProcesses())
                {
                    if (everyProcess.ProcessName.Trim().Equals(processName))
                    {
                        everyProcess.Kill();
                    }
                }
            }
            catch (Exception err)
            {
                ErrorProcessing.WriteErrorLog("KillProcess " + err.ToString());
            }
        }
        /// <summary>
        /// 预约后显示在消息框
        /// </summary>
        /// <param name="msgTime"></param>
        /// <param name="examID"></param>
        private void InsertRegistedMessage(DateTime msgTime, string examID)
        {
            // Content may be "examID|other". The first part is kept only when the split yields
            // exactly two parts, so "123|x" becomes "123", while "123" or "1|2|3" is used whole.
            string[] eam;
            eam = examID.Split('|');
            if (eam.Length == 2)
            {
                examID = eam[0];
            }
            // Only the first returned row is used. With no rows the block stays empty and nothing
            // is coloured, yet an empty SMS is still sent when SMS is switched on.
            DataTable dtMsg = AcUcExam.GetUcExamInstance().GetMessageInforByExamID(examID);

            StringBuilder sbRegist = new StringBuilder();
            int index = 0;
            int length = 0;
            string priorityStr = string.Empty;
            if (dtMsg.Rows.Count > 0)
            {
                //添加优先级显示内容
                if ("E".Equals(dtMsg.Rows[0]["PRIORITY"].ToString()))
                {
                    DataRow[] drs;
                    // If the dictionary has no 'E' row, no priority line is written even for an
                    // urgent exam.
                    drs = dtPRIORITY.Select("PRIORITY_CODE='E'");
                    if (drs.Length > 0)
                    {
                        priorityStr = string.Format(MultiLanguageSet.GetString("Priority", "优先级") + "{0}", drs[0]["PRIORITY_NAME"].ToString());
                        sbRegist.AppendLine(priorityStr);

                        // Taken before the block is appended, so this is where the priority line
                        // will start in the box. For example, with 120 characters already shown,
                        // the red span runs from 120 for the length of that line.
                        index = rtxMsg.Text.Length;
                        length = priorityStr.Length;
                    }
                }

                sbRegist.AppendLine(msgTime.ToString());
                // The added line break plus AppendLine leaves a blank line under the status
                // sentence.
                string msg = MultiLanguageSet.GetString("msgRegisted", "检查号为{0}的记录完成预约") + "\r\n";

                sbRegist.AppendLine(string.Format(msg, examID));
                string patient_id = MultiLanguageSet.GetString("PatientID", "病人ID") + ":";
                string patient_name = MultiLanguageSet.GetString("Chinese_Name", "姓名") + ":";
                string ward_no = MultiLanguageSet.GetString("Ward_No", "病区") + ":";
                string req_dept_name = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室") + ":";
                string sickbed_no = MultiLanguageSet.GetString("Sickbed_No", "病床号") + ":";
                string exam_id = MultiLanguageSet.GetString("ExamID", "检查号") + ":";
                string diag_result = MultiLanguageSet.GetString("Diag_Result", "诊断结果") + ":";

                sbRegist.AppendLine(string.Format(patient_id + " {0}", dtMsg.Rows[0]["patient_id"]));
                sbRegist.AppendLine(string.Format(patient_name + "{0}", dtMsg.Rows[0]["patient_name"]));
                sbRegist.AppendLine(string.Format(exam_id + "{0}", examID));
                sbRegist.AppendLine(string.Format(ward_no + "{0}", dtMsg.Rows[0]["WARD_NO"]));
                sbRegist.AppendLine(string.Format(req_dept_name + "{0}", dtMsg.Rows[0]["REQ_DEPT_NAME"]));
                sbRegist.AppendLine(string.Format(sickbed_no + "{0}", dtMsg.Rows[0]["SICKBED_NO"]));
                // The diagnosis result appears only when non-empty and passes through
                // Common.FilterDiagResult first.
                if (!string.IsNullOrEmpty(Convert.ToString(dtMsg.Rows[0]["DIAG_RESULT"])))
                {
                    sbRegist.AppendLine(string.Format(diag_result + "{0}", Common.FilterDiagResult(dtMsg.Rows[0]["DIAG_RESULT"].ToString())));
                }
                sbRegist.AppendLine();
            }
            rtxMsg.AppendText(sbRegist.ToString());
            //设置优先级显示内容
            if (!string.IsNullOrEmpty(priorityStr))
            {
                // Colours just the priority line red in a 15-point bold face of the form's font
                // family. It then clears the selection so the highlight does not stay on it.
                rtxMsg.Select(index, length);
                rtxMsg.SelectionColor = Color.Red;
                Font designedFont = new Font(this.Font.FontFamily, 15, FontStyle.Bold);
                rtxMsg.SelectionFont = designedFont;
                rtxMsg.Select(0, 0);
            }
            if (systemSetting.SendSms == "1")
            {
                Info info = new Info();
                // The SMS text is the same block shown on screen, priority line included. It goes
                // to the number held by a new Info instance.
                SendSms(info.PhoneNumber, sbRegist.ToString());
            }
        }

        /// <summary>
        /// 检查后显示在消息提示框
        /// </summary>
        /// <param name="msgTime"></param>
        /// <param name="examID"></param>
        private void InsertExamedMessage(DateTime msgTime, string examID)
        {
            string[] eam;
            eam = examID.Split('|');
            if (eam.Length == 2)
            {
                examID = eam[0];
            }
            // The steps match the registration handler except for the status sentence and the
            // linked ID.
            DataTable dtMsg = AcUcExam.GetUcExamInstance().GetMessageInforByExamID(examID);

            StringBuilder sbRegist = new StringBuilder();
            int index = 0;
            int length = 0;
            string priorityStr = string.Empty;
            if (dtMsg.Rows.Count > 0)
            {
                //添加优先级显示内容
                if ("E".Equals(dtMsg.Rows[0]["PRIORITY"].ToString()))
                {
                    DataRow[] drs;
                    drs = dtPRIORITY.Select("PRIORITY_CODE='E'");
                    if (drs.Length > 0)
                    {
                        priorityStr = string.Format(MultiLanguageSet.GetString("Priority", "优先级") + "{0}", drs[0]["PRIORITY_NAME"].ToString());
                        sbRegist.AppendLine(priorityStr);

                        index = rtxMsg.Text.Length;
                        length = priorityStr.Length;
                    }
                }
                sbRegist.AppendLine(msgTime.ToString());
                string msg = MultiLanguageSet.GetString("msgExamed", "检查号为{0}的记录已经完成检查") + "\r\n";
                sbRegist.AppendLine(string.Format(msg, "http://" + examID));
                string patient_id = MultiLanguageSet.GetString("PatientID", "病人ID") + ":";
                string patient_name = MultiLanguageSet.GetString("Chinese_Name", "姓名") + ":";
                string ward_no = MultiLanguageSet.GetString("Ward_No", "病区") + ":";
                string req_dept_name = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室") + ":";
                string sickbed_no = MultiLanguageSet.GetString("Sickbed_No", "病床号") + ":";
                string exam_id = MultiLanguageSet.GetString("ExamID", "检查号") + ":";
                string diag_result = MultiLanguageSet.GetString("Diag_Result", "诊断结果") + ":";

                sbRegist.AppendLine(string.Format(patient_id + " {0}", dtMsg.Rows[0]["patient_id"]));
                sbRegist.AppendLine(string.Format(patient_name + "{0}", dtMsg.Rows[0]["patient_name"]));
                sbRegist.AppendLine(string.Format(exam_id + "{0}", examID));
                sbRegist.AppendLine(string.Format(ward_no + "{0}", dtMsg.Rows[0]["WARD_NO"]));
                sbRegist.AppendLine(string.Format(req_dept_name + "{0}", dtMsg.Rows[0]["REQ_DEPT_NAME"]));
                sbRegist.AppendLine(string.Format(sickbed_no + "{0}", dtMsg.Rows[0]["SICKBED_NO"]));
                if (!string.IsNullOrEmpty(Convert.ToString(dtMsg.Rows[0]["DIAG_RESULT"])))
                {
                    sbRegist.AppendLine(string.Format(diag_result + "{0}", Common.FilterDiagResult(dtMsg.Rows[0]["DIAG_RESULT"].ToString())));
                }
                sbRegist.AppendLine();
            }
            rtxMsg.AppendText(sbRegist.ToString());
            if (!string.IsNullOrEmpty(priorityStr))
            {
                rtxMsg.Select(index, length);
                rtxMsg.SelectionColor = Color.Red;
                Font designedFont = new Font(this.Font.FontFamily, 15, FontStyle.Bold);
                rtxMsg.SelectionFont = designedFont;
                rtxMsg.Select(0, 0);
            }
            if (systemSetting.SendSms == "1")
            {
                Info info = new Info();
                SendSms(info.PhoneNumber, sbRegist.ToString());
            }
        }
       //type: 3-确认 8-诊断 9-审核
        private void InsertDiagnosedMessage(DateTime msgTime, string examID,string type)
        {
            // The type chooses the status sentence: "3" writes the confirmation text and "8" the
            // diagnosis text. "9" writes none, so a review block goes straight from the timestamp
            // to the patient details.
            string[] eam;
            eam = examID.Split('|');
            if (eam.Length == 2)
            {
                examID = eam[0];
            }
            DataTable dtMsg = AcUcExam.GetUcExamInstance().GetMessageInforByExamID(examID);

            StringBuilder sbRegist = new StringBuilder();
            int index = 0;
            int length = 0;
            string priorityStr = string.Empty;
            if (dtMsg.Rows.Count > 0)
            {
                //添加优先级显示内容
                if ("E".Equals(dtMsg.Rows[0]["PRIORITY"].ToString()))
                {
                    DataRow[] drs;
                    drs = dtPRIORITY.Select("PRIORITY_CODE='E'");
                    if (drs.Length > 0)
                    {
                        priorityStr = string.Format(MultiLanguageSet.GetString("Priority", "优先级") + "{0}", drs[0]["PRIORITY_NAME"].ToString());
                        index = rtxMsg.Text.Length;
                        length = priorityStr.Length;
                        
                        sbRegist.AppendLine(priorityStr);

                        index = rtxMsg.Text.Length;
                        length = priorityStr.Length;
                    }
                }
                sbRegist.AppendLine(msgTime.ToString());

                if ("3".Equals(type))
                {
                    string msg = MultiLanguageSet.GetString("msgAffirm", "检查号为{0}的记录已经完成确认\r\n");
                    // The linked ID is prefixed the same way as in exam blocks, so clicking it
                    // opens the viewer.
                    sbRegist.AppendLine(string.Format(msg, "http://" + examID));
                }
                else if ("8".Equals(type))
                {
                    string msg = MultiLanguageSet.GetString("msgDiagnosed", "检查号为{0}的记录已经完成诊断\r\n");
                    sbRegist.AppendLine(string.Format(msg, "http://" + examID));
                }
                string patient_id = MultiLanguageSet.GetString("PatientID", "病人ID") + ":";
                string patient_name = MultiLanguageSet.GetString("Chinese_Name", "姓名") + ":";
                string ward_no = MultiLanguageSet.GetString("Ward_No", "病区") + ":";
                string req_dept_name = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室") + ":";
                string sickbed_no = MultiLanguageSet.GetString("Sickbed_No", "病床号") + ":";
                string exam_id = MultiLanguageSet.GetString("ExamID", "检查号") + ":";
                string diag_result = MultiLanguageSet.GetString("Diag_Result", "诊断结果") + ":";

                sbRegist.AppendLine(string.Format(patient_id + " {0}", dtMsg.Rows[0]["patient_id"]));
                sbRegist.AppendLine(string.Format(patient_name + "{0}", dtMsg.Rows[0]["patient_name"]));
                sbRegist.AppendLine(string.Format(exam_id + "{0}", examID));
                sbRegist.AppendLine(string.Format(ward_no + "{0}", dtMsg.Rows[0]["WARD_NO"]));
                sbRegist.AppendLine(string.Format(req_dept_name + "{0}", dtMsg.Rows[0]["REQ_DEPT_NAME"]));
                sbRegist.AppendLine(string.Format(sickbed_no + "{0}", dtMsg.Rows[0]["SICKBED_NO"]));
                if (!string.IsNullOrEmpty(Convert.ToString(dtMsg.Rows[0]["DIAG_RESULT"])))
                {
                    sbRegist.AppendLine(string.Format(diag_result + "{0}", Common.FilterDiagResult(dtMsg.Rows[0]["DIAG_RESULT"].ToString())));
                }
                sbRegist.AppendLine();
            }
            rtxMsg.AppendText(sbRegist.ToString());
            if (!string.IsNullOrEmpty(priorityStr))
            {
                rtxMsg.Select(index, length);
                rtxMsg.SelectionColor = Color.Red;
                Font designedFont = new Font(this.Font.FontFamily, 15, FontStyle.Bold);
                rtxMsg.SelectionFont = designedFont;
                rtxMsg.Select(0, 0);
            }
            if (systemSetting.SendSms == "1")
            {
                Info info = new Info();
                SendSms(info.PhoneNumber, sbRegist.ToString());
            }
        }

        private void FormAlertMessage_Activated(object sender, EventArgs e)
        {
            // Stops the window flashing once the user brings the form to the front.
            FlashWindow.Stop(this);
        }

        private void OpenDiagForm(string examId)
        {

            try
            {
                // Opening needs the main search window; without it the request is only logged.
                if (UcSearch.MainForm != null)
                {
                    // While an ECG viewer is already showing, the user is asked to close it first
                    // and nothing opens.
                    if (Common.IsShowECGViewer)
                    {
                        ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                    }
                    else
                    {
                        // The viewer layout is chosen from the exam's department. The new viewer
                        // is stored in Common.EcgViewer before it is shown for this exam.
                        ViewOcxTile viewOcxTile = ViewOcxTile.GetObject(AcUcSearch.GetacUcSearchInstance().GetDeptNoByExamID(examId));

                        Common.EcgViewer = new FormECGViewer(UcSearch.MainForm.Text, viewOcxTile);
                        Common.ShowFormECGViewer(examId, UcSearch.MainForm, viewOcxTile, null);

                    }
                }
                else
                {
                    ErrorProcessing.WriteErrorLog("Object MainForm is null! At UcSearchExamed OpenDiagForm()!");
                }
            }
            catch (Exception ex)
            {
                // Any failure while looking up or opening shows a warning that includes the
                // exception message and stack trace.
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("FtpDownloadFail", "该检查号对应的数据不存在或不唯一！"), ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }

        private void rtxMsg_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            OpenDiagForm(e.LinkText.Replace("http://", ""));
        }

        /// <summary>
        /// 重载当前窗体的多语言方法
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("SystemMessage", "系统消息");
        }

        private void FormAlertMessage_Load(object sender, EventArgs e)
        {
            // Sets the window title to the localized "system message" text when the form loads.
            this.ReloadControlStringForLanguage();
        }

    }
}
