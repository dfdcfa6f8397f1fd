/*
 * Starts the appointment TCP server and the SFTP server for the main form, and runs the handlers
 * for the toolbar and status label. Each request the TCP server reports comes in through
 * ClientExecute. It is moved onto the UI thread, then sent by its command to an appointment agent
 * or a transfer-confirm agent. The hover handlers share two fields. menuVlue holds the number of
 * the selected menu entry, and IsChangeToolImage chooses between skin images and built-in
 * resources. MouseMove shows skin image 1; MouseLeave shows image 2 if that entry is selected and
 * image 0 if not.
 */
using System;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Listener;
using MultiLanguageLibrary;
using IXSANIX.Core.UI;
using IXSANIX.Core.Appoint;
using IXSANIX.Core.Skin;
using Common = IXSANIX.Core.UI.Common;

namespace IXSANIX
{
    public partial class MainFrame : FormBase
    {
        /// <summary>
        /// Builds the server from the system settings and starts it. Any exception is passed to
        /// ErrorProcessing.ProcessError, so a failed start does not reach the caller.
        /// </summary>
        private void InitializeTcpListener()
        {
            try
            {
                ixsanixTcpServer = new IxsanixTcpServer();
                // Each on/off flag has its own port: one pair comes from the plain Appoint
                // settings and one from the cipher settings.
                ixsanixTcpServer.NoneCiperOn = IXSANIXDataCenter.Default.SystemSetting.AppointOn;
                ixsanixTcpServer.Port = IXSANIXDataCenter.Default.SystemSetting.AppointPort;
                ixsanixTcpServer.CiperOn = IXSANIXDataCenter.Default.SystemSetting.AppointCiperOn;
                ixsanixTcpServer.CiperPort = IXSANIXDataCenter.Default.SystemSetting.AppointPortCiper;
                // The callback is set before Init and Start, so it is already in place when the
                // server begins running.
                ixsanixTcpServer.ExeCallBack = new ExecuteDelegates.ExecuteCallbackDelegate(ClientExecute);
                ixsanixTcpServer.CertificateSerialNo = IXSANIXDataCenter.Default.SystemSetting.CiperCertificateSerialNo;
                // Init runs before Start, in the order the server is given here.
                ixsanixTcpServer.Init();
                ixsanixTcpServer.Start();
            }
            catch (Exception exc)
            {
                ErrorProcessing.ProcessError(exc.Message, exc);
            }
        }

        /// <summary>
        /// Starts the SFTP server. A failure is reported through ErrorProcessing.ProcessError in
        /// the same way as the TCP server.
        /// </summary>
        private void InitializeSftp()
        {
            try
            {
                sftpServer = new SftpServer();                
                sftpServer.Start();
            }
            catch (Exception exc)
            {
                ErrorProcessing.ProcessError(exc.Message, exc);
            }
        }

        /// <summary>
        /// Does nothing while Common.userMatch is null, so the label keeps its last state. A
        /// positive count shows the label with the count placed into {0}; for example, 3 gives a
        /// message reading 3 records. A count of zero or less hides the label and clears its text.
        /// </summary>
        private void UpdateStatusLabel(int counts)
        {
            if (Common.userMatch != null)
            {
                if (counts > 0)
                {
                    string info = string.Format(MultiLanguageSet.GetString("ManuallyMatchInfo", "匹配失败记录数： {0}条"), counts);

                    InvokeStatusLabelPhoto(true, info);
                   
                 } else
                {
                    InvokeStatusLabelPhoto(false, "");
                    
                }
            }
        }

        /// <summary>
        /// Requests with no connection or no Pack are dropped here, before any thread switch.
        /// </summary>
        private void ClientExecute(UIConnection connection)
        {
            if (connection == null || connection.Pack == null)
                return;

            // If called off the UI thread, Invoke moves the work onto it and blocks until
            // DoClientExecute returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<UIConnection>(DoClientExecute), new object[] { connection });
                return;
            }

            DoClientExecute(connection);
        }

        /// <summary>
        /// Dispatches on Pack.Cmd, and any command not listed is ignored. Exceptions are only
        /// written to the error log and not rethrown, so they never return through Invoke to the
        /// server callback.
        /// </summary>
        private void DoClientExecute(UIConnection connection)
        {
            try
            {
                switch (connection.Pack.Cmd)
                {
                    case CmdType.Appoint:
                        {
                            HandleAppointRequest(connection);
                            break;
                        }

                    case CmdType.TransConfirmRequest:
                        {
                            HandleTransConfirmRequest(connection);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the static hsCustomer before each agent is built, so every appointment request
        /// works with the customer returned by Common.GetCustomer at that moment.
        /// </summary>
        private void HandleAppointRequest(UIConnection connection)
        {
            // 设置Customer信息
            UIxsanixAppointAgent.hsCustomer = Common.GetCustomer();

            // The agent wraps the connection, takes a new UIxsanixAppointAgent as its
            // IAppointAgent, and then handles the request in Deal.
            UEcgAgent appointAgent = new UEcgAgent(connection);
            appointAgent.IAppointAgent = new UIxsanixAppointAgent();
            appointAgent.Deal();
        }

        private void HandleTransConfirmRequest(UIConnection connection)
        {
            // The transfer-confirm agent is given the broker control, the SyncFileScanModule
            // setting and the connection, and does its work in Deal.
            TransConfirmAgent transAgent = new TransConfirmAgent(axECGBrokerOCXMain, systemSetting.SyncFileScanModule, connection);
            transAgent.Deal();
        }

        /// <summary>
        /// 匹配提示界面
        /// </summary>
        private void pStatusLabelPhoto_Click(object sender, EventArgs e)
        {
            // Opens the match control, then runs the match button handler. After those two calls,
            // the refresh runs only if Common.userMatch is set.
            work_panel.NewUserControlMatch();

            button_match_Click(sender, e);

            if (Common.userMatch != null)
            {
                Common.userMatch.Button_refresh_Click(null, null);
            }
        }

        private void button_Holter_Click(object sender, EventArgs e)
        {
            // 5 is the Holter number that pictureBox_Holter_MouseLeave compares against, so after
            // this click, leaving the Holter entry keeps its selected image.
            menuVlue = 5;
            ChangeMenuImage(5);
        }

        private void pictureBox_Search_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover state: skin image 1 or the Move resource, with light text.
            this.pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SearchBox[1] : global::IXSANIX.Properties.Resources.SearchMove;
            label_Search.ForeColor = colorForLightBack;

        }

        private void pictureBox_Search_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is disposed on leave if one exists.
            if (tip != null)
                tip.Dispose();
            // Search is number 0. Any other selection returns Search to image 0 with dark text;
            // when Search is selected, it keeps image 2 with light text.
            if (menuVlue != 0)
            {
                this.pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SearchBox[0] : global::IXSANIX.Properties.Resources.SearchOut;
                label_Search.ForeColor = colorForDarkBack;
            }
            else
            {
                this.pictureBox_SearchBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SearchBox[2] : global::IXSANIX.Properties.Resources.SearchIn;
                label_Search.ForeColor = colorForLightBack;
            }
        }

        private void pictureBox_Register_MouseLeave(object sender, EventArgs e)
        {
            // Register is number 1, and this handler leaves the tooltip alone.
            if (menuVlue != 1)
            {
                this.pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0] : global::IXSANIX.Properties.Resources.RegisterOut;
                label_Register.ForeColor = colorForDarkBack;
            }
            else
            {
                this.pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.RegisterBox[2] : global::IXSANIX.Properties.Resources.RegisterIn;
                label_Register.ForeColor = colorForLightBack;
            }
        }

        private void pictureBox_Register_MouseMove(object sender, MouseEventArgs e)
        {
            // Register hover: image 1 or RegisterMove, with light text.
            this.pictureBox_RegisterBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.RegisterBox[1] : global::IXSANIX.Properties.Resources.RegisterMove;
            label_Register.ForeColor = colorForLightBack;
        }

        /// <summary>
        /// 鼠标移动到匹配界面
        /// </summary>
        private void pictureBox_Matching_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 鼠标离开匹配界面
        /// </summary>
        private void pictureBox_Matching_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pictureBox_Statistics_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is disposed before the image is restored, as the Search handler does.
            if (tip != null)
                tip.Dispose();

            // Statistics is number 3; if it is not selected, it goes back to image 0 and dark
            // text.
            if (menuVlue != 3)
            {
                this.pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0] : global::IXSANIX.Properties.Resources.StatisticsOut;
                label_Statistics.ForeColor = colorForDarkBack;
            }
            else
            {
                this.pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[2] : global::IXSANIX.Properties.Resources.StatisticsIn; ;
                label_Statistics.ForeColor = colorForLightBack;
            }
        }

        private void pictureBox_Statistics_MouseMove(object sender, MouseEventArgs e)
        {
            // Statistics hover: image 1 or StatisticsMove.
            this.pictureBox_StatisticsBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[1] : global::IXSANIX.Properties.Resources.StatisticsMove;
            label_Statistics.ForeColor = colorForLightBack;
        }

        private void pictureBox_Setting_MouseMove(object sender, MouseEventArgs e)
        {
            // Settings hover: image 1 or SettingMove, with light text.
            this.pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SettingBox[1] : global::IXSANIX.Properties.Resources.SettingMove;
            label_Setting.ForeColor = colorForLightBack;
        }

        private void pictureBox_Setting_MouseLeave(object sender, EventArgs e)
        {
            if (tip != null)
                tip.Dispose();

            // Settings is number 4. If it is selected, image 2 and light text stay after the
            // pointer leaves.
            if (menuVlue != 4)
            {
                this.pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SettingBox[0] : global::IXSANIX.Properties.Resources.SettingOut;
                label_Setting.ForeColor = colorForDarkBack;
            }
            else
            {
                this.pictureBox_SettingBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.SettingBox[2] : global::IXSANIX.Properties.Resources.SettingIn;
                label_Setting.ForeColor = colorForLightBack;
            }
        }

        private void pictureBox_Holter_MouseLeave(object sender, EventArgs e)
        {
            // Holter is number 5, set by button_Holter_Click. No tooltip is disposed here.
            if (menuVlue != 5)
            {
                this.pictureBox_HolterBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.HolterBox[0] : global::IXSANIX.Properties.Resources.HolterOut;
                lblholter.ForeColor = colorForDarkBack;
            }
            else
            {
                this.pictureBox_HolterBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.HolterBox[2] : global::IXSANIX.Properties.Resources.HolterIn;
                lblholter.ForeColor = colorForLightBack;
            }
        }

        private void pictureBox_Holter_MouseMove(object sender, MouseEventArgs e)
        {
            // Holter hover: image 1 or HolterMove, with the lblholter text turned light.
            this.pictureBox_HolterBg.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.HolterBox[1] : global::IXSANIX.Properties.Resources.HolterMove;
            lblholter.ForeColor = colorForLightBack;
        }

        private void pictureBox_ShortcutECG_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is disposed if one exists.
            if (tip != null)
                tip.Dispose();
            // Shortcut ECG is number 7. The image is set on the picture box itself, not on a
            // separate background box.
            if (menuVlue != 7)
            {
                this.pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0] : global::IXSANIX.Properties.Resources.ShortcutECGOut;
                label_ShortcutECG.ForeColor = colorForDarkBack;
            }
            else
            {
                this.pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[2] : global::IXSANIX.Properties.Resources.ShortcutECGIn;
                label_ShortcutECG.ForeColor = colorForLightBack;
            }
        }

        private void pictureBox_ShortcutECG_MouseMove(object sender, MouseEventArgs e)
        {
            // Shortcut ECG hover: image 1 or ShortcutECGMove.
            this.pictureBox_ShortcutECG.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[1] : global::IXSANIX.Properties.Resources.ShortcutECGMove;
            label_ShortcutECG.ForeColor = colorForLightBack;
        }

        private void pictureBox_NewPatient_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is disposed if one exists, as in the Search handler.
            if (tip != null)
                tip.Dispose();
            // New Patient is number 6. Its text label is label_RestingECG, which changes colour
            // together with the image.
            if (menuVlue != 6)
            {
                this.pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0] : global::IXSANIX.Properties.Resources.NewPatientOut;
                label_RestingECG.ForeColor = colorForDarkBack;
            }
            else
            {
                this.pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[2] : global::IXSANIX.Properties.Resources.NewPatientIn;                
                label_RestingECG.ForeColor = colorForLightBack;
            }
        }

        private void pictureBox_NewPatient_MouseMove(object sender, MouseEventArgs e)
        {
            // New Patient hover: image 1 or NewPatientMove. A later MouseLeave chooses between
            // image 0 and image 2.
            this.pictureBox_NewPatient.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[1] : global::IXSANIX.Properties.Resources.NewPatientMove;
            label_RestingECG.ForeColor = colorForLightBack;
        }
    }
}
