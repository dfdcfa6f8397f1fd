using System;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    partial class SettingDialog
    {
        private bool mpps = false;
        private bool storagecomitment = false;

        private bool isNeedRestart = false;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlstore;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkstore;
        private System.Windows.Forms.CheckBox chksampleStore;

        private System.Windows.Forms.CheckBox chkDiagnoseStore;
        private System.Windows.Forms.Label lblclient_c;
        private System.Windows.Forms.Label lblclient_S;
            
        private System.Windows.Forms.CheckBox checkBox_ExamOrd;
        private System.Windows.Forms.NumericUpDown nudExamOrd;
        private System.Windows.Forms.ComboBox comboBox_CommunicationPort;
        private System.Windows.Forms.ComboBox comboBox_TypeFromECG;
        private System.Windows.Forms.ComboBox comboBox_com;

        private IXSANIX.Core.Controls.IXSANIXGroupBox ixsanixGroupBoxStorageCommitment;
        private System.Windows.Forms.CheckBox ckBUseStorageCommit;
        private System.Windows.Forms.TextBox txtStorageCommitClientAE;
        private System.Windows.Forms.Label label58;
        private Controls.IpBox txtStorageCommitIp;
        private System.Windows.Forms.TextBox txtStorageCommitAEHead;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label57;
        private Controls.TextBoxRegex txtStorageCommitPort;
        private System.Windows.Forms.Label label56;
        private IXSANIX.Core.Controls.IXSANIXGroupBox ixsanixGroupBoxMPPS;
        private System.Windows.Forms.CheckBox ckBUseMPPS;
        private System.Windows.Forms.TextBox txtMPPSClientAE;
        private Controls.TextBoxRegex txtMPPSPort;
        private System.Windows.Forms.Label label51;
        private Controls.IpBox txtMPPSIp;
        private System.Windows.Forms.TextBox txtMPPSAE;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox ckbCreateECGSR;
        private System.Windows.Forms.Panel panelMPPS;
        private System.Windows.Forms.Panel panelStorageCommitment;

        //声明Dicom测试方法
        [System.Runtime.InteropServices.DllImport(@"BRALETIAEchoScu.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "EchoDCM", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static int EchoDCM
            ([System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.Out,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] System.String
            ourTitle,
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.Out,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] System.String
            peerTitle,
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.Out,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] System.String
            scpIP,
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.Out,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] System.String
            scpPort);

        private void checkBox_ExamOrd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_ExamOrd.Checked)
            {
                if (this.comboBox_TypeFromECG.SelectedItem != null)
                {
                    if (this.comboBox_TypeFromECG.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("ExamID", "检查号")
                    || this.comboBox_TypeFromECG.SelectedItem.ToString() == MultiLanguageLibrary.MultiLanguageSet.GetString("radTypeNo142", "无"))//无
                    {
                        this.comboBox_TypeFromECG.SelectedItem = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
                    }
                }
                
                if (this.comboBox_TypeFromECG.Items.Contains(MultiLanguageLibrary.MultiLanguageSet.GetString("ExamID", "检查号")))
                {
                    comboBox_TypeFromECG.Items.Remove(MultiLanguageLibrary.MultiLanguageSet.GetString("ExamID", "检查号"));
                }
                if (this.comboBox_TypeFromECG.Items.Contains(MultiLanguageLibrary.MultiLanguageSet.GetString("radTypeNo142", "无")))//无
                {
                    comboBox_TypeFromECG.Items.Remove(MultiLanguageLibrary.MultiLanguageSet.GetString("radTypeNo142", "无"));
                }
                this.nudExamOrd.Enabled = true;
            }
            else
            {
                if (!comboBox_TypeFromECG.Items.Contains(MultiLanguageLibrary.MultiLanguageSet.GetString("radTypeNo142", "无")))
                {
                    comboBox_TypeFromECG.Items.Insert(0, MultiLanguageLibrary.MultiLanguageSet.GetString("radTypeNo142", "无"));
                }
                if (!comboBox_TypeFromECG.Items.Contains(MultiLanguageLibrary.MultiLanguageSet.GetString("ExamID", "检查号")))
                {
                    this.comboBox_TypeFromECG.Items.Insert(2, MultiLanguageLibrary.MultiLanguageSet.GetString("ExamID", "检查号"));
                }
                this.nudExamOrd.Enabled = false;
            }
        }

        private void comboBox_com_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox_CommunicationPort.Text = this.GetSerialProtectPort(comboBox_com.Text);
            this.chkUseCom_CheckedChanged(null, null);
        }

        #region MPPS

        private void LoadPageMPPS()
        {
            try
            {
                this.label13.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverip", "服务端 IP");
                this.label17.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverport", "服务端端口");
                this.label18.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_S", "服务端 AE");
                this.label51.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_c", "客户端 AE");
                this.ckBUseMPPS.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckBUseMPPS", "启用MPPS");
                this.ixsanixGroupBoxMPPS.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tabPageMPPS", "MPPS设置");
            }
            catch (Exception error)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(error.Message, error);
            }
        }

        private void InitMPPSSetting()
        {
            if (!this.mpps)
            {
                this.mpps = true;
                txtMPPSIp.Text = IXSANIX.Core.UI.Setting.MPPS.Default.IP;
                txtMPPSPort.Text = IXSANIX.Core.UI.Setting.MPPS.Default.Port.ToString();
                txtMPPSAE.Text = IXSANIX.Core.UI.Setting.MPPS.Default.AEHead;
                txtMPPSClientAE.Text = IXSANIX.Core.UI.Setting.MPPS.Default.ClientAE;
                ckBUseMPPS.Checked = IXSANIX.Core.UI.Setting.MPPS.Default.UseMPPS;
                ckBUseMPPS_CheckedChanged(null, null);
            }
        }

        #endregion

        #region StorageCommitment

        private void LoadPageStorageCommitment()
        {
            try
            {
                this.label55.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverip", "服务端 IP");
                this.label56.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverport", "服务端端口");
                this.label57.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_S", "服务端 AE");
                this.label58.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_c", "客户端 AE");
                this.ckBUseStorageCommit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckBUseStorageCommit", "启用StorageCommitment");
                this.ixsanixGroupBoxStorageCommitment.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tabPageStorageCommitment", "StorageCommitment设置");
            }
            catch (Exception error)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(error.Message, error);
            }
        }

        private void InitStorageCommitmentSetting()
        {
            if (!this.storagecomitment)
            {
                this.storagecomitment = true;
                txtStorageCommitIp.Text = IXSANIX.Core.UI.Setting.StorageCommitment.Default.IP;
                txtStorageCommitPort.Text = IXSANIX.Core.UI.Setting.StorageCommitment.Default.Port.ToString();
                txtStorageCommitAEHead.Text = IXSANIX.Core.UI.Setting.StorageCommitment.Default.AEHead;
                txtStorageCommitClientAE.Text = IXSANIX.Core.UI.Setting.StorageCommitment.Default.ClientAE;
                ckBUseStorageCommit.Checked = IXSANIX.Core.UI.Setting.StorageCommitment.Default.UseStorageCommitment;
                ckBUseStorageCommit_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 共通

        /// <summary>
        /// 保存MPPS设置
        /// </summary>
        /// <returns></returns>
        private bool SaveMPPS()
        {
            try
            {
                if (IXSANIX.Core.UI.Setting.MPPS.Default.UseMPPS != ckBUseMPPS.Checked)
                {
                    IXSANIX.Core.UI.Setting.MPPS.Default.UseMPPS = ckBUseMPPS.Checked;
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(this.ixsanixGroupBoxMPPS.Text);
                }
                if (IXSANIX.Core.UI.Setting.MPPS.Default.IP != txtMPPSIp.Text)
                {
                    this.isNeedRestart = true;
                }
                IXSANIX.Core.UI.Setting.MPPS.Default.IP = this.txtMPPSIp.Text;
                try
                {
                    if (IXSANIX.Core.UI.Setting.MPPS.Default.Port != txtMPPSPort.Text)
                    {
                        this.isNeedRestart = true;
                    }

                    if (txtMPPSPort.Text.Trim() != String.Empty)
                    {
                        IXSANIX.Core.UI.Setting.MPPS.Default.Port = System.Convert.ToUInt32(this.txtMPPSPort.Text).ToString();
                    }
                    else
                    {
                        IXSANIX.Core.UI.Setting.MPPS.Default.Port = string.Empty;
                    }
                }
                catch
                {
                    IXSANIX.Core.Error.ErrorProcessing.ShowErrorDialog(String.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "9"), this.label17.Text);
                    return false;
                }

                if (IXSANIX.Core.UI.Setting.MPPS.Default.AEHead != txtMPPSAE.Text)
                {
                    this.isNeedRestart = true;
                }
                IXSANIX.Core.UI.Setting.MPPS.Default.AEHead = this.txtMPPSAE.Text;
                if (IXSANIX.Core.UI.Setting.MPPS.Default.ClientAE != txtMPPSClientAE.Text)
                {
                    this.isNeedRestart = true;
                }
                IXSANIX.Core.UI.Setting.MPPS.Default.ClientAE = this.txtMPPSClientAE.Text;

                try
                {
                    IXSANIX.Core.UI.Setting.MPPS.Default.Save();
                }
                catch (Exception error)
                {
                    IXSANIX.Core.Error.ErrorProcessing.ProcessError(MultiLanguageLibrary.MultiLanguageSet.GetString("SaveSettingFailed", "保存设置失败！"), error);
                    return false;
                }

            }
            catch (System.Exception error)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(error.Message, error.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存StorageCommitment
        /// </summary>
        /// <returns></returns>
        private bool SaveStorageCommitment()
        {
            try
            {
                if (IXSANIX.Core.UI.Setting.StorageCommitment.Default.UseStorageCommitment != ckBUseStorageCommit.Checked)
                {
                    IXSANIX.Core.UI.Setting.StorageCommitment.Default.UseStorageCommitment = ckBUseStorageCommit.Checked;
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(this.ixsanixGroupBoxStorageCommitment.Text);
                }
                if (IXSANIX.Core.UI.Setting.StorageCommitment.Default.IP != txtStorageCommitIp.Text)
                {
                    this.isNeedRestart = true;
                }
                IXSANIX.Core.UI.Setting.StorageCommitment.Default.IP = this.txtStorageCommitIp.Text;
                try
                {
                    if (IXSANIX.Core.UI.Setting.StorageCommitment.Default.Port.ToString() != txtStorageCommitPort.Text)
                    {
                        this.isNeedRestart = true;
                    }

                    if (txtStorageCommitPort.Text != String.Empty)
                    {
                        IXSANIX.Core.UI.Setting.StorageCommitment.Default.Port = System.Convert.ToUInt32(this.txtStorageCommitPort.Text).ToString();
                    }
                    else
                    {
                        IXSANIX.Core.UI.Setting.StorageCommitment.Default.Port = string.Empty;
                    }
                }
                catch
                {
                    IXSANIX.Core.Error.ErrorProcessing.ShowErrorDialog(String.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "9"), this.label56.Text);
                    return false;
                }

                if (IXSANIX.Core.UI.Setting.StorageCommitment.Default.AEHead != txtStorageCommitAEHead.Text)
                {
                    this.isNeedRestart = true;
                }
                IXSANIX.Core.UI.Setting.StorageCommitment.Default.AEHead = this.txtStorageCommitAEHead.Text;

                if (IXSANIX.Core.UI.Setting.StorageCommitment.Default.ClientAE != txtStorageCommitClientAE.Text)
                {
                    this.isNeedRestart = true;
                }
                IXSANIX.Core.UI.Setting.StorageCommitment.Default.ClientAE = this.txtStorageCommitClientAE.Text;

                try
                {
                    IXSANIX.Core.UI.Setting.StorageCommitment.Default.Save();
                }
                catch (Exception error)
                {
                    IXSANIX.Core.Error.ErrorProcessing.ProcessError(MultiLanguageLibrary.MultiLanguageSet.GetString("SaveSettingFailed", "保存设置失败！"), error);
                    return false;
                }
            }
            catch (System.Exception error)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(error.Message, error.ToString());
                return false;
            }
            return true;
        }

        private void ckBUseMPPS_CheckedChanged(object sender, EventArgs e)
        {
            if (ckBUseMPPS.Checked)
            {
                panelMPPS.Enabled = true;
            }
            else
            {
                panelMPPS.Enabled = false;
            }
        }

        private void ckBUseStorageCommit_CheckedChanged(object sender, EventArgs e)
        {
            panelStorageCommitment.Enabled = ckBUseStorageCommit.Checked;
        }

        private void btnEchoMPPS_Click(object sender, EventArgs e)
        {
            EchoDicom(txtMPPSClientAE.Text, txtMPPSAE.Text, txtMPPSIp.Text, txtMPPSPort.Text, "MPPS");
        }

        private void btnEchoStorage_Click(object sender, EventArgs e)
        {
            EchoDicom(txtStorageCommitClientAE.Text, txtStorageCommitAEHead.Text, txtStorageCommitIp.Text, txtStorageCommitPort.Text, "StorageCommitment");
        }

        private void EchoDicom(string strClientAETitle, string strServerAETitle, string strServerIP, string strServerPort, string strTitle)
        {
            try
            {
                int iResult = EchoDCM(strClientAETitle, strServerAETitle, strServerIP, strServerPort);
                if (iResult == 0)
                {
                    IXSANIX.Core.Error.ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("dicomConnectionSuccess", "连接成功！") + ":" + strTitle, "");//连接成功
                }
                else
                {
                    IXSANIX.Core.Error.ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("dicomConnectionFail", "连接失败！") + ":" + strTitle, iResult.ToString());//连接失败
                    return;
                }

            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(MultiLanguageLibrary.MultiLanguageSet.GetString("dicomConnectionFail", "DICOM链接失败！"), ex.ToString());//DICOM链接失败
            }
        }
        #endregion

        private void ixsanixButtonImportCertificate_Click(object sender, EventArgs e)
        {
            using (ImportCertificate ic = new ImportCertificate())
            {
                ic.StartPosition = FormStartPosition.CenterScreen;
                ic.ShowDialog(this);
            }
        }

        private void ckbCreateECGSR_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbCreateECGSR.Checked)
            {
                this.pnlstore.Enabled = true;
            }
            else if (this.chkDiagnoseStore.Checked || this.chksampleStore.Checked || this.chkstore.Checked)
            {
                this.pnlstore.Enabled = true;
            }
            else
            {
                this.pnlstore.Enabled = false;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
