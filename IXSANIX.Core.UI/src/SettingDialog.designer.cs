using System;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    partial class SettingDialog
    {
        /// <summary>Restores the factory settings (btnReset_Click).</summary>
        private IXSANIX.Core.Controls.IXSANIXButton btnReset;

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
                // The serial that the import saved stays when this dialog saves its settings.
                if (ic.ShowDialog(this) == DialogResult.OK)
                    systemSetting.CiperCertificateSerialNo = IXSANIX.Core.Data.IXSANIXDataCenter.Default.SystemSetting.CiperCertificateSerialNo;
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Creates the controls that the dialog's code uses: each tab page holds the settings that
        /// its Load method fills and its Save method writes, each field beside its label; the texts
        /// are set by ReloadControlStringForLanguage and the tabs' Load methods.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlCommon = new IXSANIX.Core.Controls.IXSANIXTabControl();
            this.tabPage_basicSetting = new System.Windows.Forms.TabPage();
            this.tabPage_otherSetting = new System.Windows.Forms.TabPage();
            this.tabPageDicomWorklist = new System.Windows.Forms.TabPage();
            this.tabPageGdt = new System.Windows.Forms.TabPage();
            this.tabPageBarCode = new System.Windows.Forms.TabPage();
            this.tabPageCommunicationSetting = new System.Windows.Forms.TabPage();
            this.tabPageFileOutput = new System.Windows.Forms.TabPage();
            this.tabPage_displaySetting = new System.Windows.Forms.TabPage();
            this.tabPageHL7Setting = new System.Windows.Forms.TabPage();
            this.button_ok = new IXSANIX.Core.Controls.IXSANIXButton();
            this.button_cancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.lblCustomTitle = new System.Windows.Forms.Label();
            this.textBox_CustomTitle = new System.Windows.Forms.TextBox();
            this.linkLabel_AddLogo = new System.Windows.Forms.LinkLabel();
            this.lblReport = new System.Windows.Forms.Label();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.txtCustom1 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblCustom2 = new System.Windows.Forms.Label();
            this.txtCustom2 = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox12 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.rdoLocal = new System.Windows.Forms.RadioButton();
            this.butBasicSet = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixGroupBox11 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.rdoBuildIDAuto = new System.Windows.Forms.RadioButton();
            this.rdoBuildIDManual = new System.Windows.Forms.RadioButton();
            this.rdoBuildIDAccumulative = new System.Windows.Forms.RadioButton();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.txtPostfix = new System.Windows.Forms.TextBox();
            this.gbSort = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkRegisterEnable = new System.Windows.Forms.CheckBox();
            this.textBox_registedList = new System.Windows.Forms.TextBox();
            this.label_registedMinute = new System.Windows.Forms.Label();
            this.chkAllEnable = new System.Windows.Forms.CheckBox();
            this.txtAll = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.groupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.btnActive = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnSettingPassword = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnadvancedSet = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnPrintSetting = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixButtonImportCertificate = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnReset = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnSettingImport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnSettingExport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBox_DateTimeSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.label_Date = new System.Windows.Forms.Label();
            this.comboBox_Date = new System.Windows.Forms.ComboBox();
            this.label_Time = new System.Windows.Forms.Label();
            this.comboBox_Time = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbPressureUnit = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbHeightUnit = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cmbWeightUnit = new System.Windows.Forms.ComboBox();
            this.chkER = new System.Windows.Forms.CheckBox();
            this.gbskin = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.cboskin = new System.Windows.Forms.ComboBox();
            this.ixsanixGroupBoxFunctionAndAlgorithm = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.labelNormalAutoDiag = new System.Windows.Forms.Label();
            this.comboBoxNormalDiag = new System.Windows.Forms.ComboBox();
            this.labelAdvanceAutoDiag = new System.Windows.Forms.Label();
            this.comboBoxAdvanceDiag = new System.Windows.Forms.ComboBox();
            this.ixsanixGroupBox3 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbUseDicomWorklist = new System.Windows.Forms.CheckBox();
            this.lblrefresh = new System.Windows.Forms.Label();
            this.txtrefresh = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlworklist = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.txtworklistIp = new IXSANIX.Core.Controls.IpBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDicomWorklistPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.btnworklist = new IXSANIX.Core.Controls.IXSANIXButton();
            this.lblclient_S = new System.Windows.Forms.Label();
            this.txtDicomWorklistAE = new System.Windows.Forms.TextBox();
            this.lblclient_c = new System.Windows.Forms.Label();
            this.txtclientae_C = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtdownloadcount = new System.Windows.Forms.TextBox();
            this.chkautoworklist = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.chkstore = new System.Windows.Forms.CheckBox();
            this.chksampleStore = new System.Windows.Forms.CheckBox();
            this.chkDiagnoseStore = new System.Windows.Forms.CheckBox();
            this.ckbCreateECGSR = new System.Windows.Forms.CheckBox();
            this.pnlstore = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.storeIp = new IXSANIX.Core.Controls.IpBox();
            this.label9 = new System.Windows.Forms.Label();
            this.storePort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.btnECHO = new IXSANIX.Core.Controls.IXSANIXButton();
            this.lblservice_s = new System.Windows.Forms.Label();
            this.storeAE = new System.Windows.Forms.TextBox();
            this.lblservice_c = new System.Windows.Forms.Label();
            this.txtclientae_H = new System.Windows.Forms.TextBox();
            this.ixsanixGroupBoxMPPS = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckBUseMPPS = new System.Windows.Forms.CheckBox();
            this.panelMPPS = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMPPSIp = new IXSANIX.Core.Controls.IpBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMPPSPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.btnEchoMPPS = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label18 = new System.Windows.Forms.Label();
            this.txtMPPSAE = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtMPPSClientAE = new System.Windows.Forms.TextBox();
            this.ixsanixGroupBoxStorageCommitment = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckBUseStorageCommit = new System.Windows.Forms.CheckBox();
            this.panelStorageCommitment = new System.Windows.Forms.Panel();
            this.label55 = new System.Windows.Forms.Label();
            this.txtStorageCommitIp = new IXSANIX.Core.Controls.IpBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtStorageCommitPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.btnEchoStorage = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label57 = new System.Windows.Forms.Label();
            this.txtStorageCommitAEHead = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtStorageCommitClientAE = new System.Windows.Forms.TextBox();
            this.chkStartGDT = new System.Windows.Forms.CheckBox();
            this.gbGDToutputSet = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtGdtPath = new System.Windows.Forms.TextBox();
            this.btnGdtBrowse = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label21 = new System.Windows.Forms.Label();
            this.txtInputFileName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtOutputFileName = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtECGName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtEDPName = new System.Windows.Forms.TextBox();
            this.chkOutputSample = new System.Windows.Forms.CheckBox();
            this.chkOutputdiagnose = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox14 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.rad001 = new System.Windows.Forms.RadioButton();
            this.radget = new System.Windows.Forms.RadioButton();
            this.ixsanixGroupBox2 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.rad7Bit = new System.Windows.Forms.RadioButton();
            this.radIBM437 = new System.Windows.Forms.RadioButton();
            this.radANSI = new System.Windows.Forms.RadioButton();
            this.chkStartBarcode = new System.Windows.Forms.CheckBox();
            this.gbBarCode = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtIdS = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtIdE = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtYearS = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtYearE = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtNameS = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtNameE = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtMonthS = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtMonthE = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtFamilyNameS = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtFamilyNameE = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtDayS = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtDayE = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSexS = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSexE = new System.Windows.Forms.TextBox();
            this.lblcustomer2 = new System.Windows.Forms.Label();
            this.txtcusomter2_st = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtcusomter2_ed = new System.Windows.Forms.TextBox();
            this.lblcusotmer1 = new System.Windows.Forms.Label();
            this.txtcusomter1_st = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtcusomter1_ed = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtManCode = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtWomanCode = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cboDevicePort = new System.Windows.Forms.ComboBox();
            this.btninit = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBoxVoiceSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.chkRegister = new System.Windows.Forms.CheckBox();
            this.chkExam = new System.Windows.Forms.CheckBox();
            this.chkok = new System.Windows.Forms.CheckBox();
            this.chkMsgBox = new System.Windows.Forms.CheckBox();
            this.chkFlash = new System.Windows.Forms.CheckBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.chkSendSms = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.labelPromptVoiceType = new System.Windows.Forms.Label();
            this.comboBox_PromptVoiceType = new System.Windows.Forms.ComboBox();
            this.labelPromptSpan = new System.Windows.Forms.Label();
            this.comboBox_PromptSpan = new System.Windows.Forms.ComboBox();
            this.labela = new System.Windows.Forms.Label();
            this.nudBeginHH = new System.Windows.Forms.NumericUpDown();
            this.labelb = new System.Windows.Forms.Label();
            this.nudBeginMM = new System.Windows.Forms.NumericUpDown();
            this.labelc = new System.Windows.Forms.Label();
            this.nudEndHH = new System.Windows.Forms.NumericUpDown();
            this.labeld = new System.Windows.Forms.Label();
            this.nudEndMM = new System.Windows.Forms.NumericUpDown();
            this.labele_min = new System.Windows.Forms.Label();
            this.ixsanixGroupBoxCommunicationSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label_com = new System.Windows.Forms.Label();
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.label_CommunicationPort = new System.Windows.Forms.Label();
            this.comboBox_CommunicationPort = new System.Windows.Forms.ComboBox();
            this.lblLeadSquence = new System.Windows.Forms.Label();
            this.cboLeadSquence = new System.Windows.Forms.ComboBox();
            this.labelExamDevice = new System.Windows.Forms.Label();
            this.comboBox_ExamDevice = new System.Windows.Forms.ComboBox();
            this.label_TypeFromECG = new System.Windows.Forms.Label();
            this.comboBox_TypeFromECG = new System.Windows.Forms.ComboBox();
            this.ckSynEcgTime = new System.Windows.Forms.CheckBox();
            this.ckbIsDistinguishDataSource = new System.Windows.Forms.CheckBox();
            this.ckbAlwaysMatch = new System.Windows.Forms.CheckBox();
            this.checkBox_ExamOrd = new System.Windows.Forms.CheckBox();
            this.nudExamOrd = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBox_AutoAnalyse = new System.Windows.Forms.CheckBox();
            this.checkBox_BatchDiagnose = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox13 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label61 = new System.Windows.Forms.Label();
            this.comboBoxCustom1 = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.comboBoxCustom2 = new System.Windows.Forms.ComboBox();
            this.ckbDeliveryWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.txtOutputPath = new System.Windows.Forms.TextBox();
            this.btnOutputPath = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBox_FileName = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_FileNameA = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_FileNameB = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_FileNameC = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_FileNameD = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_FileNameE = new System.Windows.Forms.ComboBox();
            this.ixsanixGroupBox7 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbSCPOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.ckbSCPOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.ckbCompress = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox8 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbPDFOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.ckbPDFOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBoxOutputType = new System.Windows.Forms.ComboBox();
            this.ixsanixGroupBox9 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbFDAXMLOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.ckbFDAXMLOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox10 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbDICOMOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.ckbDICOMOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.labelDicomReportType = new System.Windows.Forms.Label();
            this.comboBoxDicomReportType = new System.Windows.Forms.ComboBox();
            this.chkAutoPrintAfterSample = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox15 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.chkFirstLastName = new System.Windows.Forms.CheckBox();
            this.chkVisitID = new System.Windows.Forms.CheckBox();
            this.chkDevice = new System.Windows.Forms.CheckBox();
            this.chkDiseaseHistory = new System.Windows.Forms.CheckBox();
            this.chkBirthday = new System.Windows.Forms.CheckBox();
            this.chkPatientSource = new System.Windows.Forms.CheckBox();
            this.chkPerformedBy = new System.Windows.Forms.CheckBox();
            this.chkMailingAddress = new System.Windows.Forms.CheckBox();
            this.chkBodyHeight = new System.Windows.Forms.CheckBox();
            this.chkExamReason = new System.Windows.Forms.CheckBox();
            this.chkReporter = new System.Windows.Forms.CheckBox();
            this.chkClinDiag = new System.Windows.Forms.CheckBox();
            this.chkWardNo = new System.Windows.Forms.CheckBox();
            this.chkReqDeptName = new System.Windows.Forms.CheckBox();
            this.chkSickBedNo = new System.Windows.Forms.CheckBox();
            this.chkPacemake = new System.Windows.Forms.CheckBox();
            this.chkAppointID = new System.Windows.Forms.CheckBox();
            this.chkTechnician = new System.Windows.Forms.CheckBox();
            this.chkPhoneNumber = new System.Windows.Forms.CheckBox();
            this.chkPressure = new System.Windows.Forms.CheckBox();
            this.chkMedicineHistory = new System.Windows.Forms.CheckBox();
            this.chkRace = new System.Windows.Forms.CheckBox();
            this.chkReqPhysician = new System.Windows.Forms.CheckBox();
            this.chkBodyWeight = new System.Windows.Forms.CheckBox();
            this.chkDOCTORADVICE = new System.Windows.Forms.CheckBox();
            this.chkPRIORITY2 = new System.Windows.Forms.CheckBox();
            this.chkRate = new System.Windows.Forms.CheckBox();
            this.chkCustom1 = new System.Windows.Forms.CheckBox();
            this.chkCustom2 = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox16 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.checkBox_AuotoRegister = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoExamination = new System.Windows.Forms.CheckBox();
            this.checkBox_autoPrint = new System.Windows.Forms.CheckBox();
            this.ckb_ShowRegisterBeforeExam = new System.Windows.Forms.CheckBox();
            this.ckcheckmsg = new System.Windows.Forms.CheckBox();
            this.groupBoxHL7Gateway = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbUseHL7Gateway = new System.Windows.Forms.CheckBox();
            this.hl7autoAccept = new System.Windows.Forms.CheckBox();
            this.panelHL7 = new System.Windows.Forms.Panel();
            this.lblhl7useid = new System.Windows.Forms.Label();
            this.txtHL7GatewayID = new System.Windows.Forms.TextBox();
            this.lblhl7userdevicename = new System.Windows.Forms.Label();
            this.txtHL7GatewayFacility = new System.Windows.Forms.TextBox();
            this.lblhl7gatewayport = new System.Windows.Forms.Label();
            this.txtHL7GatewayPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblhl7codeType = new System.Windows.Forms.Label();
            this.comboBox_Encoding = new System.Windows.Forms.ComboBox();
            this.lblhl7hisid = new System.Windows.Forms.Label();
            this.txtHISID = new System.Windows.Forms.TextBox();
            this.hl7hisname = new System.Windows.Forms.Label();
            this.txtHISFacility = new System.Windows.Forms.TextBox();
            this.ixsanixGroupBox5 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.lblHL7UploadHisIp = new System.Windows.Forms.Label();
            this.txtHL7UploadHisIP = new IXSANIX.Core.Controls.IpBox();
            this.lblhl7port = new System.Windows.Forms.Label();
            this.txtHISPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.ixsanixGroupBox4 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.lblhl7hisip = new System.Windows.Forms.Label();
            this.txtHL7HisIP = new IXSANIX.Core.Controls.IpBox();
            this.lblHL7QueryPort = new System.Windows.Forms.Label();
            this.textHisQueryPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.hl7store = new System.Windows.Forms.GroupBox();
            this.chkHL7sampleStore = new System.Windows.Forms.CheckBox();
            this.chkHL7DiagnoseStore = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tabControlCommon
            // 
            this.tabControlCommon.Name = "tabControlCommon";
            this.tabControlCommon.Location = new System.Drawing.Point(0, 0);
            this.tabControlCommon.Size = new System.Drawing.Size(784, 600);
            this.tabControlCommon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControlCommon.SelectedIndexChanged += new System.EventHandler(this.tabControlCommon_SelectedIndexChanged);
            this.tabControlCommon.Controls.Add(this.tabPage_basicSetting);
            this.tabControlCommon.Controls.Add(this.tabPage_otherSetting);
            this.tabControlCommon.Controls.Add(this.tabPageDicomWorklist);
            this.tabControlCommon.Controls.Add(this.tabPageGdt);
            this.tabControlCommon.Controls.Add(this.tabPageBarCode);
            this.tabControlCommon.Controls.Add(this.tabPageCommunicationSetting);
            this.tabControlCommon.Controls.Add(this.tabPageFileOutput);
            this.tabControlCommon.Controls.Add(this.tabPage_displaySetting);
            this.tabControlCommon.Controls.Add(this.tabPageHL7Setting);
            // 
            // tabPage_basicSetting
            // 
            this.tabPage_basicSetting.Name = "tabPage_basicSetting";
            this.tabPage_basicSetting.AutoScroll = true;
            this.tabPage_basicSetting.Controls.Add(this.lblCustomTitle);
            this.tabPage_basicSetting.Controls.Add(this.textBox_CustomTitle);
            this.tabPage_basicSetting.Controls.Add(this.linkLabel_AddLogo);
            this.tabPage_basicSetting.Controls.Add(this.lblReport);
            this.tabPage_basicSetting.Controls.Add(this.txtReport);
            this.tabPage_basicSetting.Controls.Add(this.lblCustom1);
            this.tabPage_basicSetting.Controls.Add(this.txtCustom1);
            this.tabPage_basicSetting.Controls.Add(this.checkBox1);
            this.tabPage_basicSetting.Controls.Add(this.lblCustom2);
            this.tabPage_basicSetting.Controls.Add(this.txtCustom2);
            this.tabPage_basicSetting.Controls.Add(this.checkBox2);
            this.tabPage_basicSetting.Controls.Add(this.ixsanixGroupBox12);
            this.tabPage_basicSetting.Controls.Add(this.ixsanixGroupBox11);
            this.tabPage_basicSetting.Controls.Add(this.gbSort);
            // 
            // lblCustomTitle
            // 
            this.lblCustomTitle.Name = "lblCustomTitle";
            this.lblCustomTitle.Location = new System.Drawing.Point(18, 11);
            this.lblCustomTitle.Size = new System.Drawing.Size(120, 20);
            // 
            // textBox_CustomTitle
            // 
            this.textBox_CustomTitle.Name = "textBox_CustomTitle";
            this.textBox_CustomTitle.Location = new System.Drawing.Point(142, 8);
            this.textBox_CustomTitle.Size = new System.Drawing.Size(170, 21);
            this.textBox_CustomTitle.TextChanged += new System.EventHandler(this.textBox_CustomTitle_TextChanged);
            // 
            // linkLabel_AddLogo
            // 
            this.linkLabel_AddLogo.Name = "linkLabel_AddLogo";
            this.linkLabel_AddLogo.Location = new System.Drawing.Point(326, 11);
            this.linkLabel_AddLogo.Size = new System.Drawing.Size(200, 20);
            this.linkLabel_AddLogo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_AddLogo_LinkClicked);
            // 
            // lblReport
            // 
            this.lblReport.Name = "lblReport";
            this.lblReport.Location = new System.Drawing.Point(18, 39);
            this.lblReport.Size = new System.Drawing.Size(120, 20);
            this.lblReport.Text = "Report postil";
            // 
            // txtReport
            // 
            this.txtReport.Name = "txtReport";
            this.txtReport.Location = new System.Drawing.Point(142, 36);
            this.txtReport.Size = new System.Drawing.Size(478, 21);
            // 
            // lblCustom1
            // 
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Location = new System.Drawing.Point(18, 67);
            this.lblCustom1.Size = new System.Drawing.Size(120, 20);
            // 
            // txtCustom1
            // 
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Location = new System.Drawing.Point(142, 64);
            this.txtCustom1.Size = new System.Drawing.Size(170, 21);
            this.txtCustom1.TextChanged += new System.EventHandler(this.txtCustom1_TextChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Location = new System.Drawing.Point(326, 64);
            this.checkBox1.Size = new System.Drawing.Size(120, 24);
            // 
            // lblCustom2
            // 
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Location = new System.Drawing.Point(18, 95);
            this.lblCustom2.Size = new System.Drawing.Size(120, 20);
            // 
            // txtCustom2
            // 
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Location = new System.Drawing.Point(142, 92);
            this.txtCustom2.Size = new System.Drawing.Size(170, 21);
            this.txtCustom2.TextChanged += new System.EventHandler(this.txtCustom2_TextChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Location = new System.Drawing.Point(326, 92);
            this.checkBox2.Size = new System.Drawing.Size(120, 24);
            // 
            // ixsanixGroupBox12
            // 
            this.ixsanixGroupBox12.Name = "ixsanixGroupBox12";
            this.ixsanixGroupBox12.Location = new System.Drawing.Point(6, 124);
            this.ixsanixGroupBox12.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox12.Controls.Add(this.rdoLocal);
            this.ixsanixGroupBox12.Controls.Add(this.butBasicSet);
            // 
            // rdoLocal
            // 
            this.rdoLocal.Name = "rdoLocal";
            this.rdoLocal.Location = new System.Drawing.Point(12, 22);
            this.rdoLocal.Size = new System.Drawing.Size(120, 24);
            this.rdoLocal.CheckedChanged += new System.EventHandler(this.rdoLocal_CheckedChanged);
            // 
            // butBasicSet
            // 
            this.butBasicSet.Name = "butBasicSet";
            this.butBasicSet.Location = new System.Drawing.Point(136, 20);
            this.butBasicSet.Size = new System.Drawing.Size(100, 26);
            this.butBasicSet.Click += new System.EventHandler(this.butBasicSet_Click);
            // 
            // ixsanixGroupBox11
            // 
            this.ixsanixGroupBox11.Name = "ixsanixGroupBox11";
            this.ixsanixGroupBox11.Location = new System.Drawing.Point(6, 188);
            this.ixsanixGroupBox11.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox11.Controls.Add(this.rdoBuildIDAuto);
            this.ixsanixGroupBox11.Controls.Add(this.rdoBuildIDManual);
            this.ixsanixGroupBox11.Controls.Add(this.rdoBuildIDAccumulative);
            this.ixsanixGroupBox11.Controls.Add(this.txtPrefix);
            this.ixsanixGroupBox11.Controls.Add(this.txtPostfix);
            // 
            // rdoBuildIDAuto
            // 
            this.rdoBuildIDAuto.Name = "rdoBuildIDAuto";
            this.rdoBuildIDAuto.Location = new System.Drawing.Point(12, 22);
            this.rdoBuildIDAuto.Size = new System.Drawing.Size(120, 24);
            this.rdoBuildIDAuto.CheckedChanged += new System.EventHandler(this.rdoBuildIDAuto_CheckedChanged);
            // 
            // rdoBuildIDManual
            // 
            this.rdoBuildIDManual.Name = "rdoBuildIDManual";
            this.rdoBuildIDManual.Location = new System.Drawing.Point(136, 22);
            this.rdoBuildIDManual.Size = new System.Drawing.Size(140, 24);
            this.rdoBuildIDManual.CheckedChanged += new System.EventHandler(this.rdoBuildIDManual_CheckedChanged);
            // 
            // rdoBuildIDAccumulative
            // 
            this.rdoBuildIDAccumulative.Name = "rdoBuildIDAccumulative";
            this.rdoBuildIDAccumulative.Location = new System.Drawing.Point(280, 22);
            this.rdoBuildIDAccumulative.Size = new System.Drawing.Size(90, 24);
            this.rdoBuildIDAccumulative.CheckedChanged += new System.EventHandler(this.rdoAdd_CheckedChanged);
            // 
            // txtPrefix
            // 
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Location = new System.Drawing.Point(374, 22);
            this.txtPrefix.Size = new System.Drawing.Size(120, 21);
            this.txtPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrefix_KeyPress);
            // 
            // txtPostfix
            // 
            this.txtPostfix.Name = "txtPostfix";
            this.txtPostfix.Location = new System.Drawing.Point(500, 22);
            this.txtPostfix.Size = new System.Drawing.Size(120, 21);
            this.txtPostfix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostfix_KeyPress);
            // 
            // gbSort
            // 
            this.gbSort.Name = "gbSort";
            this.gbSort.Location = new System.Drawing.Point(6, 252);
            this.gbSort.Size = new System.Drawing.Size(740, 114);
            this.gbSort.Controls.Add(this.label59);
            this.gbSort.Controls.Add(this.label1);
            this.gbSort.Controls.Add(this.chkRegisterEnable);
            this.gbSort.Controls.Add(this.textBox_registedList);
            this.gbSort.Controls.Add(this.label_registedMinute);
            this.gbSort.Controls.Add(this.chkAllEnable);
            this.gbSort.Controls.Add(this.txtAll);
            this.gbSort.Controls.Add(this.label53);
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Location = new System.Drawing.Point(12, 25);
            this.label59.Size = new System.Drawing.Size(200, 20);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(220, 25);
            this.label1.Size = new System.Drawing.Size(140, 20);
            // 
            // chkRegisterEnable
            // 
            this.chkRegisterEnable.Name = "chkRegisterEnable";
            this.chkRegisterEnable.Location = new System.Drawing.Point(12, 50);
            this.chkRegisterEnable.Size = new System.Drawing.Size(200, 24);
            this.chkRegisterEnable.CheckedChanged += new System.EventHandler(this.chkRegisterEnable_CheckedChanged);
            // 
            // textBox_registedList
            // 
            this.textBox_registedList.Name = "textBox_registedList";
            this.textBox_registedList.Location = new System.Drawing.Point(220, 50);
            this.textBox_registedList.Size = new System.Drawing.Size(80, 21);
            // 
            // label_registedMinute
            // 
            this.label_registedMinute.Name = "label_registedMinute";
            this.label_registedMinute.Location = new System.Drawing.Point(306, 53);
            this.label_registedMinute.Size = new System.Drawing.Size(60, 20);
            // 
            // chkAllEnable
            // 
            this.chkAllEnable.Name = "chkAllEnable";
            this.chkAllEnable.Location = new System.Drawing.Point(12, 78);
            this.chkAllEnable.Size = new System.Drawing.Size(200, 24);
            this.chkAllEnable.CheckedChanged += new System.EventHandler(this.chkAllEnable_CheckedChanged);
            // 
            // txtAll
            // 
            this.txtAll.Name = "txtAll";
            this.txtAll.Location = new System.Drawing.Point(220, 78);
            this.txtAll.Size = new System.Drawing.Size(80, 21);
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Location = new System.Drawing.Point(306, 81);
            this.label53.Size = new System.Drawing.Size(60, 20);
            // 
            // tabPage_otherSetting
            // 
            this.tabPage_otherSetting.Name = "tabPage_otherSetting";
            this.tabPage_otherSetting.AutoScroll = true;
            this.tabPage_otherSetting.Controls.Add(this.groupBox1);
            this.tabPage_otherSetting.Controls.Add(this.groupBox_DateTimeSetting);
            this.tabPage_otherSetting.Controls.Add(this.gbskin);
            this.tabPage_otherSetting.Controls.Add(this.ixsanixGroupBoxFunctionAndAlgorithm);
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Size = new System.Drawing.Size(740, 86);
            this.groupBox1.Controls.Add(this.btnActive);
            this.groupBox1.Controls.Add(this.btnSettingPassword);
            this.groupBox1.Controls.Add(this.btnadvancedSet);
            this.groupBox1.Controls.Add(this.btnPrintSetting);
            this.groupBox1.Controls.Add(this.ixsanixButtonImportCertificate);
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.btnSettingImport);
            this.groupBox1.Controls.Add(this.btnSettingExport);
            // 
            // btnActive
            // 
            this.btnActive.Name = "btnActive";
            this.btnActive.Location = new System.Drawing.Point(12, 20);
            this.btnActive.Size = new System.Drawing.Size(130, 26);
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // btnSettingPassword
            // 
            this.btnSettingPassword.Name = "btnSettingPassword";
            this.btnSettingPassword.Location = new System.Drawing.Point(152, 20);
            this.btnSettingPassword.Size = new System.Drawing.Size(130, 26);
            this.btnSettingPassword.Click += new System.EventHandler(this.btnSettingPassword_Click);
            // 
            // btnadvancedSet
            // 
            this.btnadvancedSet.Name = "btnadvancedSet";
            this.btnadvancedSet.Location = new System.Drawing.Point(292, 20);
            this.btnadvancedSet.Size = new System.Drawing.Size(130, 26);
            this.btnadvancedSet.Click += new System.EventHandler(this.btnCallServerConfig_Click);
            // 
            // btnPrintSetting
            // 
            this.btnPrintSetting.Name = "btnPrintSetting";
            this.btnPrintSetting.Location = new System.Drawing.Point(432, 20);
            this.btnPrintSetting.Size = new System.Drawing.Size(130, 26);
            this.btnPrintSetting.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ixsanixButtonImportCertificate
            // 
            this.ixsanixButtonImportCertificate.Name = "ixsanixButtonImportCertificate";
            this.ixsanixButtonImportCertificate.Location = new System.Drawing.Point(12, 48);
            this.ixsanixButtonImportCertificate.Size = new System.Drawing.Size(130, 26);
            this.ixsanixButtonImportCertificate.Click += new System.EventHandler(this.ixsanixButtonImportCertificate_Click);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.Location = new System.Drawing.Point(152, 48);
            this.btnReset.Size = new System.Drawing.Size(130, 26);
            this.btnReset.Text = "恢复出厂设置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSettingImport
            // 
            this.btnSettingImport.Name = "btnSettingImport";
            this.btnSettingImport.Location = new System.Drawing.Point(292, 48);
            this.btnSettingImport.Size = new System.Drawing.Size(130, 26);
            this.btnSettingImport.Click += new System.EventHandler(this.btnSettingImport_Click);
            // 
            // btnSettingExport
            // 
            this.btnSettingExport.Name = "btnSettingExport";
            this.btnSettingExport.Location = new System.Drawing.Point(432, 48);
            this.btnSettingExport.Size = new System.Drawing.Size(130, 26);
            this.btnSettingExport.Click += new System.EventHandler(this.btnSettingExport_Click);
            // 
            // groupBox_DateTimeSetting
            // 
            this.groupBox_DateTimeSetting.Name = "groupBox_DateTimeSetting";
            this.groupBox_DateTimeSetting.Location = new System.Drawing.Point(6, 98);
            this.groupBox_DateTimeSetting.Size = new System.Drawing.Size(740, 142);
            this.groupBox_DateTimeSetting.Controls.Add(this.label2);
            this.groupBox_DateTimeSetting.Controls.Add(this.cmbLanguage);
            this.groupBox_DateTimeSetting.Controls.Add(this.label_Date);
            this.groupBox_DateTimeSetting.Controls.Add(this.comboBox_Date);
            this.groupBox_DateTimeSetting.Controls.Add(this.label_Time);
            this.groupBox_DateTimeSetting.Controls.Add(this.comboBox_Time);
            this.groupBox_DateTimeSetting.Controls.Add(this.label40);
            this.groupBox_DateTimeSetting.Controls.Add(this.cmbPressureUnit);
            this.groupBox_DateTimeSetting.Controls.Add(this.label41);
            this.groupBox_DateTimeSetting.Controls.Add(this.cmbHeightUnit);
            this.groupBox_DateTimeSetting.Controls.Add(this.label52);
            this.groupBox_DateTimeSetting.Controls.Add(this.cmbWeightUnit);
            this.groupBox_DateTimeSetting.Controls.Add(this.chkER);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(12, 25);
            this.label2.Size = new System.Drawing.Size(120, 20);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Location = new System.Drawing.Point(136, 22);
            this.cmbLanguage.Size = new System.Drawing.Size(170, 21);
            // 
            // label_Date
            // 
            this.label_Date.Name = "label_Date";
            this.label_Date.Location = new System.Drawing.Point(320, 25);
            this.label_Date.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBox_Date
            // 
            this.comboBox_Date.Name = "comboBox_Date";
            this.comboBox_Date.Location = new System.Drawing.Point(444, 22);
            this.comboBox_Date.Size = new System.Drawing.Size(170, 21);
            // 
            // label_Time
            // 
            this.label_Time.Name = "label_Time";
            this.label_Time.Location = new System.Drawing.Point(12, 53);
            this.label_Time.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBox_Time
            // 
            this.comboBox_Time.Name = "comboBox_Time";
            this.comboBox_Time.Location = new System.Drawing.Point(136, 50);
            this.comboBox_Time.Size = new System.Drawing.Size(170, 21);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(320, 53);
            this.label40.Size = new System.Drawing.Size(120, 20);
            // 
            // cmbPressureUnit
            // 
            this.cmbPressureUnit.Name = "cmbPressureUnit";
            this.cmbPressureUnit.Location = new System.Drawing.Point(444, 50);
            this.cmbPressureUnit.Size = new System.Drawing.Size(170, 21);
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Location = new System.Drawing.Point(12, 81);
            this.label41.Size = new System.Drawing.Size(120, 20);
            // 
            // cmbHeightUnit
            // 
            this.cmbHeightUnit.Name = "cmbHeightUnit";
            this.cmbHeightUnit.Location = new System.Drawing.Point(136, 78);
            this.cmbHeightUnit.Size = new System.Drawing.Size(170, 21);
            this.cmbHeightUnit.SelectedIndexChanged += new System.EventHandler(this.cmbHeightUnit_SelectedIndexChanged);
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Location = new System.Drawing.Point(320, 81);
            this.label52.Size = new System.Drawing.Size(120, 20);
            // 
            // cmbWeightUnit
            // 
            this.cmbWeightUnit.Name = "cmbWeightUnit";
            this.cmbWeightUnit.Location = new System.Drawing.Point(444, 78);
            this.cmbWeightUnit.Size = new System.Drawing.Size(170, 21);
            this.cmbWeightUnit.SelectedIndexChanged += new System.EventHandler(this.cmbWeightUnit_SelectedIndexChanged);
            // 
            // chkER
            // 
            this.chkER.Name = "chkER";
            this.chkER.Location = new System.Drawing.Point(12, 106);
            this.chkER.Size = new System.Drawing.Size(300, 24);
            // 
            // gbskin
            // 
            this.gbskin.Name = "gbskin";
            this.gbskin.Location = new System.Drawing.Point(6, 246);
            this.gbskin.Size = new System.Drawing.Size(740, 58);
            this.gbskin.Controls.Add(this.cboskin);
            // 
            // cboskin
            // 
            this.cboskin.Name = "cboskin";
            this.cboskin.Location = new System.Drawing.Point(12, 22);
            this.cboskin.Size = new System.Drawing.Size(170, 21);
            // 
            // ixsanixGroupBoxFunctionAndAlgorithm
            // 
            this.ixsanixGroupBoxFunctionAndAlgorithm.Name = "ixsanixGroupBoxFunctionAndAlgorithm";
            this.ixsanixGroupBoxFunctionAndAlgorithm.Location = new System.Drawing.Point(6, 310);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.labelNormalAutoDiag);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.comboBoxNormalDiag);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.labelAdvanceAutoDiag);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.comboBoxAdvanceDiag);
            // 
            // labelNormalAutoDiag
            // 
            this.labelNormalAutoDiag.Name = "labelNormalAutoDiag";
            this.labelNormalAutoDiag.Location = new System.Drawing.Point(12, 25);
            this.labelNormalAutoDiag.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxNormalDiag
            // 
            this.comboBoxNormalDiag.Name = "comboBoxNormalDiag";
            this.comboBoxNormalDiag.Location = new System.Drawing.Point(136, 22);
            this.comboBoxNormalDiag.Size = new System.Drawing.Size(170, 21);
            // 
            // labelAdvanceAutoDiag
            // 
            this.labelAdvanceAutoDiag.Name = "labelAdvanceAutoDiag";
            this.labelAdvanceAutoDiag.Location = new System.Drawing.Point(320, 25);
            this.labelAdvanceAutoDiag.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxAdvanceDiag
            // 
            this.comboBoxAdvanceDiag.Name = "comboBoxAdvanceDiag";
            this.comboBoxAdvanceDiag.Location = new System.Drawing.Point(444, 22);
            this.comboBoxAdvanceDiag.Size = new System.Drawing.Size(170, 21);
            // 
            // tabPageDicomWorklist
            // 
            this.tabPageDicomWorklist.Name = "tabPageDicomWorklist";
            this.tabPageDicomWorklist.AutoScroll = true;
            this.tabPageDicomWorklist.Controls.Add(this.ixsanixGroupBox3);
            this.tabPageDicomWorklist.Controls.Add(this.ixsanixGroupBox1);
            this.tabPageDicomWorklist.Controls.Add(this.ixsanixGroupBoxMPPS);
            this.tabPageDicomWorklist.Controls.Add(this.ixsanixGroupBoxStorageCommitment);
            // 
            // ixsanixGroupBox3
            // 
            this.ixsanixGroupBox3.Name = "ixsanixGroupBox3";
            this.ixsanixGroupBox3.Location = new System.Drawing.Point(6, 6);
            this.ixsanixGroupBox3.Size = new System.Drawing.Size(740, 142);
            this.ixsanixGroupBox3.Controls.Add(this.ckbUseDicomWorklist);
            this.ixsanixGroupBox3.Controls.Add(this.lblrefresh);
            this.ixsanixGroupBox3.Controls.Add(this.txtrefresh);
            this.ixsanixGroupBox3.Controls.Add(this.label14);
            this.ixsanixGroupBox3.Controls.Add(this.pnlworklist);
            // 
            // ckbUseDicomWorklist
            // 
            this.ckbUseDicomWorklist.Name = "ckbUseDicomWorklist";
            this.ckbUseDicomWorklist.Location = new System.Drawing.Point(12, 22);
            this.ckbUseDicomWorklist.Size = new System.Drawing.Size(250, 24);
            this.ckbUseDicomWorklist.CheckedChanged += new System.EventHandler(this.ckbUseDicomWorklist_CheckedChanged);
            // 
            // lblrefresh
            // 
            this.lblrefresh.Name = "lblrefresh";
            this.lblrefresh.Location = new System.Drawing.Point(320, 25);
            this.lblrefresh.Size = new System.Drawing.Size(120, 20);
            // 
            // txtrefresh
            // 
            this.txtrefresh.Name = "txtrefresh";
            this.txtrefresh.Location = new System.Drawing.Point(444, 22);
            this.txtrefresh.Size = new System.Drawing.Size(60, 21);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(510, 25);
            this.label14.Size = new System.Drawing.Size(80, 20);
            // 
            // pnlworklist
            // 
            this.pnlworklist.Name = "pnlworklist";
            this.pnlworklist.Location = new System.Drawing.Point(0, 50);
            this.pnlworklist.Size = new System.Drawing.Size(736, 84);
            this.pnlworklist.Controls.Add(this.label19);
            this.pnlworklist.Controls.Add(this.txtworklistIp);
            this.pnlworklist.Controls.Add(this.label15);
            this.pnlworklist.Controls.Add(this.txtDicomWorklistPort);
            this.pnlworklist.Controls.Add(this.btnworklist);
            this.pnlworklist.Controls.Add(this.lblclient_S);
            this.pnlworklist.Controls.Add(this.txtDicomWorklistAE);
            this.pnlworklist.Controls.Add(this.lblclient_c);
            this.pnlworklist.Controls.Add(this.txtclientae_C);
            this.pnlworklist.Controls.Add(this.label16);
            this.pnlworklist.Controls.Add(this.txtdownloadcount);
            this.pnlworklist.Controls.Add(this.chkautoworklist);
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(12, 3);
            this.label19.Size = new System.Drawing.Size(120, 20);
            // 
            // txtworklistIp
            // 
            this.txtworklistIp.Name = "txtworklistIp";
            this.txtworklistIp.Location = new System.Drawing.Point(136, 0);
            this.txtworklistIp.Size = new System.Drawing.Size(170, 23);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(320, 3);
            this.label15.Size = new System.Drawing.Size(120, 20);
            // 
            // txtDicomWorklistPort
            // 
            this.txtDicomWorklistPort.Name = "txtDicomWorklistPort";
            this.txtDicomWorklistPort.Location = new System.Drawing.Point(444, 0);
            this.txtDicomWorklistPort.Size = new System.Drawing.Size(170, 21);
            this.txtDicomWorklistPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDicomWorklistPort_KeyPress);
            // 
            // btnworklist
            // 
            this.btnworklist.Name = "btnworklist";
            this.btnworklist.Location = new System.Drawing.Point(626, -2);
            this.btnworklist.Size = new System.Drawing.Size(100, 26);
            this.btnworklist.Text = "Echo";
            this.btnworklist.Click += new System.EventHandler(this.btnworklist_Click);
            // 
            // lblclient_S
            // 
            this.lblclient_S.Name = "lblclient_S";
            this.lblclient_S.Location = new System.Drawing.Point(12, 31);
            this.lblclient_S.Size = new System.Drawing.Size(120, 20);
            // 
            // txtDicomWorklistAE
            // 
            this.txtDicomWorklistAE.Name = "txtDicomWorklistAE";
            this.txtDicomWorklistAE.Location = new System.Drawing.Point(136, 28);
            this.txtDicomWorklistAE.Size = new System.Drawing.Size(170, 21);
            // 
            // lblclient_c
            // 
            this.lblclient_c.Name = "lblclient_c";
            this.lblclient_c.Location = new System.Drawing.Point(320, 31);
            this.lblclient_c.Size = new System.Drawing.Size(120, 20);
            // 
            // txtclientae_C
            // 
            this.txtclientae_C.Name = "txtclientae_C";
            this.txtclientae_C.Location = new System.Drawing.Point(444, 28);
            this.txtclientae_C.Size = new System.Drawing.Size(170, 21);
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(12, 59);
            this.label16.Size = new System.Drawing.Size(120, 20);
            // 
            // txtdownloadcount
            // 
            this.txtdownloadcount.Name = "txtdownloadcount";
            this.txtdownloadcount.Location = new System.Drawing.Point(136, 56);
            this.txtdownloadcount.Size = new System.Drawing.Size(170, 21);
            // 
            // chkautoworklist
            // 
            this.chkautoworklist.Name = "chkautoworklist";
            this.chkautoworklist.Location = new System.Drawing.Point(320, 56);
            this.chkautoworklist.Size = new System.Drawing.Size(200, 24);
            // 
            // ixsanixGroupBox1
            // 
            this.ixsanixGroupBox1.Name = "ixsanixGroupBox1";
            this.ixsanixGroupBox1.Location = new System.Drawing.Point(6, 154);
            this.ixsanixGroupBox1.Size = new System.Drawing.Size(740, 114);
            this.ixsanixGroupBox1.Controls.Add(this.chkstore);
            this.ixsanixGroupBox1.Controls.Add(this.chksampleStore);
            this.ixsanixGroupBox1.Controls.Add(this.chkDiagnoseStore);
            this.ixsanixGroupBox1.Controls.Add(this.ckbCreateECGSR);
            this.ixsanixGroupBox1.Controls.Add(this.pnlstore);
            // 
            // chkstore
            // 
            this.chkstore.Name = "chkstore";
            this.chkstore.Location = new System.Drawing.Point(12, 22);
            this.chkstore.Size = new System.Drawing.Size(176, 24);
            this.chkstore.Click += new System.EventHandler(this.chkstore_Click);
            this.chkstore.CheckedChanged += new System.EventHandler(this.chkstore_CheckedChanged);
            // 
            // chksampleStore
            // 
            this.chksampleStore.Name = "chksampleStore";
            this.chksampleStore.Location = new System.Drawing.Point(194, 22);
            this.chksampleStore.Size = new System.Drawing.Size(176, 24);
            this.chksampleStore.CheckedChanged += new System.EventHandler(this.chksampleStore_CheckedChanged);
            // 
            // chkDiagnoseStore
            // 
            this.chkDiagnoseStore.Name = "chkDiagnoseStore";
            this.chkDiagnoseStore.Location = new System.Drawing.Point(376, 22);
            this.chkDiagnoseStore.Size = new System.Drawing.Size(176, 24);
            this.chkDiagnoseStore.CheckedChanged += new System.EventHandler(this.chkDiagnoseStore_CheckedChanged);
            // 
            // ckbCreateECGSR
            // 
            this.ckbCreateECGSR.Name = "ckbCreateECGSR";
            this.ckbCreateECGSR.Location = new System.Drawing.Point(558, 22);
            this.ckbCreateECGSR.Size = new System.Drawing.Size(176, 24);
            this.ckbCreateECGSR.CheckedChanged += new System.EventHandler(this.ckbCreateECGSR_CheckedChanged);
            // 
            // pnlstore
            // 
            this.pnlstore.Name = "pnlstore";
            this.pnlstore.Location = new System.Drawing.Point(0, 50);
            this.pnlstore.Size = new System.Drawing.Size(736, 56);
            this.pnlstore.Enabled = false;
            this.pnlstore.Controls.Add(this.label10);
            this.pnlstore.Controls.Add(this.storeIp);
            this.pnlstore.Controls.Add(this.label9);
            this.pnlstore.Controls.Add(this.storePort);
            this.pnlstore.Controls.Add(this.btnECHO);
            this.pnlstore.Controls.Add(this.lblservice_s);
            this.pnlstore.Controls.Add(this.storeAE);
            this.pnlstore.Controls.Add(this.lblservice_c);
            this.pnlstore.Controls.Add(this.txtclientae_H);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(12, 3);
            this.label10.Size = new System.Drawing.Size(120, 20);
            // 
            // storeIp
            // 
            this.storeIp.Name = "storeIp";
            this.storeIp.Location = new System.Drawing.Point(136, 0);
            this.storeIp.Size = new System.Drawing.Size(170, 23);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(320, 3);
            this.label9.Size = new System.Drawing.Size(120, 20);
            // 
            // storePort
            // 
            this.storePort.Name = "storePort";
            this.storePort.Location = new System.Drawing.Point(444, 0);
            this.storePort.Size = new System.Drawing.Size(170, 21);
            // 
            // btnECHO
            // 
            this.btnECHO.Name = "btnECHO";
            this.btnECHO.Location = new System.Drawing.Point(626, -2);
            this.btnECHO.Size = new System.Drawing.Size(100, 26);
            this.btnECHO.Text = "Echo";
            this.btnECHO.Click += new System.EventHandler(this.btnECHO_Click);
            // 
            // lblservice_s
            // 
            this.lblservice_s.Name = "lblservice_s";
            this.lblservice_s.Location = new System.Drawing.Point(12, 31);
            this.lblservice_s.Size = new System.Drawing.Size(120, 20);
            // 
            // storeAE
            // 
            this.storeAE.Name = "storeAE";
            this.storeAE.Location = new System.Drawing.Point(136, 28);
            this.storeAE.Size = new System.Drawing.Size(170, 21);
            // 
            // lblservice_c
            // 
            this.lblservice_c.Name = "lblservice_c";
            this.lblservice_c.Location = new System.Drawing.Point(320, 31);
            this.lblservice_c.Size = new System.Drawing.Size(120, 20);
            // 
            // txtclientae_H
            // 
            this.txtclientae_H.Name = "txtclientae_H";
            this.txtclientae_H.Location = new System.Drawing.Point(444, 28);
            this.txtclientae_H.Size = new System.Drawing.Size(170, 21);
            // 
            // ixsanixGroupBoxMPPS
            // 
            this.ixsanixGroupBoxMPPS.Name = "ixsanixGroupBoxMPPS";
            this.ixsanixGroupBoxMPPS.Location = new System.Drawing.Point(6, 274);
            this.ixsanixGroupBoxMPPS.Size = new System.Drawing.Size(740, 114);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.ckBUseMPPS);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.panelMPPS);
            // 
            // ckBUseMPPS
            // 
            this.ckBUseMPPS.Name = "ckBUseMPPS";
            this.ckBUseMPPS.Location = new System.Drawing.Point(12, 22);
            this.ckBUseMPPS.Size = new System.Drawing.Size(250, 24);
            this.ckBUseMPPS.CheckedChanged += new System.EventHandler(this.ckBUseMPPS_CheckedChanged);
            // 
            // panelMPPS
            // 
            this.panelMPPS.Name = "panelMPPS";
            this.panelMPPS.Location = new System.Drawing.Point(0, 50);
            this.panelMPPS.Size = new System.Drawing.Size(736, 56);
            this.panelMPPS.Controls.Add(this.label13);
            this.panelMPPS.Controls.Add(this.txtMPPSIp);
            this.panelMPPS.Controls.Add(this.label17);
            this.panelMPPS.Controls.Add(this.txtMPPSPort);
            this.panelMPPS.Controls.Add(this.btnEchoMPPS);
            this.panelMPPS.Controls.Add(this.label18);
            this.panelMPPS.Controls.Add(this.txtMPPSAE);
            this.panelMPPS.Controls.Add(this.label51);
            this.panelMPPS.Controls.Add(this.txtMPPSClientAE);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(12, 3);
            this.label13.Size = new System.Drawing.Size(120, 20);
            // 
            // txtMPPSIp
            // 
            this.txtMPPSIp.Name = "txtMPPSIp";
            this.txtMPPSIp.Location = new System.Drawing.Point(136, 0);
            this.txtMPPSIp.Size = new System.Drawing.Size(170, 23);
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(320, 3);
            this.label17.Size = new System.Drawing.Size(120, 20);
            // 
            // txtMPPSPort
            // 
            this.txtMPPSPort.Name = "txtMPPSPort";
            this.txtMPPSPort.Location = new System.Drawing.Point(444, 0);
            this.txtMPPSPort.Size = new System.Drawing.Size(170, 21);
            // 
            // btnEchoMPPS
            // 
            this.btnEchoMPPS.Name = "btnEchoMPPS";
            this.btnEchoMPPS.Location = new System.Drawing.Point(626, -2);
            this.btnEchoMPPS.Size = new System.Drawing.Size(100, 26);
            this.btnEchoMPPS.Text = "Echo";
            this.btnEchoMPPS.Click += new System.EventHandler(this.btnEchoMPPS_Click);
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(12, 31);
            this.label18.Size = new System.Drawing.Size(120, 20);
            // 
            // txtMPPSAE
            // 
            this.txtMPPSAE.Name = "txtMPPSAE";
            this.txtMPPSAE.Location = new System.Drawing.Point(136, 28);
            this.txtMPPSAE.Size = new System.Drawing.Size(170, 21);
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.Location = new System.Drawing.Point(320, 31);
            this.label51.Size = new System.Drawing.Size(120, 20);
            // 
            // txtMPPSClientAE
            // 
            this.txtMPPSClientAE.Name = "txtMPPSClientAE";
            this.txtMPPSClientAE.Location = new System.Drawing.Point(444, 28);
            this.txtMPPSClientAE.Size = new System.Drawing.Size(170, 21);
            // 
            // ixsanixGroupBoxStorageCommitment
            // 
            this.ixsanixGroupBoxStorageCommitment.Name = "ixsanixGroupBoxStorageCommitment";
            this.ixsanixGroupBoxStorageCommitment.Location = new System.Drawing.Point(6, 394);
            this.ixsanixGroupBoxStorageCommitment.Size = new System.Drawing.Size(740, 114);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.ckBUseStorageCommit);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.panelStorageCommitment);
            // 
            // ckBUseStorageCommit
            // 
            this.ckBUseStorageCommit.Name = "ckBUseStorageCommit";
            this.ckBUseStorageCommit.Location = new System.Drawing.Point(12, 22);
            this.ckBUseStorageCommit.Size = new System.Drawing.Size(250, 24);
            this.ckBUseStorageCommit.CheckedChanged += new System.EventHandler(this.ckBUseStorageCommit_CheckedChanged);
            // 
            // panelStorageCommitment
            // 
            this.panelStorageCommitment.Name = "panelStorageCommitment";
            this.panelStorageCommitment.Location = new System.Drawing.Point(0, 50);
            this.panelStorageCommitment.Size = new System.Drawing.Size(736, 56);
            this.panelStorageCommitment.Controls.Add(this.label55);
            this.panelStorageCommitment.Controls.Add(this.txtStorageCommitIp);
            this.panelStorageCommitment.Controls.Add(this.label56);
            this.panelStorageCommitment.Controls.Add(this.txtStorageCommitPort);
            this.panelStorageCommitment.Controls.Add(this.btnEchoStorage);
            this.panelStorageCommitment.Controls.Add(this.label57);
            this.panelStorageCommitment.Controls.Add(this.txtStorageCommitAEHead);
            this.panelStorageCommitment.Controls.Add(this.label58);
            this.panelStorageCommitment.Controls.Add(this.txtStorageCommitClientAE);
            // 
            // label55
            // 
            this.label55.Name = "label55";
            this.label55.Location = new System.Drawing.Point(12, 3);
            this.label55.Size = new System.Drawing.Size(120, 20);
            // 
            // txtStorageCommitIp
            // 
            this.txtStorageCommitIp.Name = "txtStorageCommitIp";
            this.txtStorageCommitIp.Location = new System.Drawing.Point(136, 0);
            this.txtStorageCommitIp.Size = new System.Drawing.Size(170, 23);
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Location = new System.Drawing.Point(320, 3);
            this.label56.Size = new System.Drawing.Size(120, 20);
            // 
            // txtStorageCommitPort
            // 
            this.txtStorageCommitPort.Name = "txtStorageCommitPort";
            this.txtStorageCommitPort.Location = new System.Drawing.Point(444, 0);
            this.txtStorageCommitPort.Size = new System.Drawing.Size(170, 21);
            // 
            // btnEchoStorage
            // 
            this.btnEchoStorage.Name = "btnEchoStorage";
            this.btnEchoStorage.Location = new System.Drawing.Point(626, -2);
            this.btnEchoStorage.Size = new System.Drawing.Size(100, 26);
            this.btnEchoStorage.Text = "Echo";
            this.btnEchoStorage.Click += new System.EventHandler(this.btnEchoStorage_Click);
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Location = new System.Drawing.Point(12, 31);
            this.label57.Size = new System.Drawing.Size(120, 20);
            // 
            // txtStorageCommitAEHead
            // 
            this.txtStorageCommitAEHead.Name = "txtStorageCommitAEHead";
            this.txtStorageCommitAEHead.Location = new System.Drawing.Point(136, 28);
            this.txtStorageCommitAEHead.Size = new System.Drawing.Size(170, 21);
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Location = new System.Drawing.Point(320, 31);
            this.label58.Size = new System.Drawing.Size(120, 20);
            // 
            // txtStorageCommitClientAE
            // 
            this.txtStorageCommitClientAE.Name = "txtStorageCommitClientAE";
            this.txtStorageCommitClientAE.Location = new System.Drawing.Point(444, 28);
            this.txtStorageCommitClientAE.Size = new System.Drawing.Size(170, 21);
            // 
            // tabPageGdt
            // 
            this.tabPageGdt.Name = "tabPageGdt";
            this.tabPageGdt.AutoScroll = true;
            this.tabPageGdt.Controls.Add(this.chkStartGDT);
            this.tabPageGdt.Controls.Add(this.gbGDToutputSet);
            this.tabPageGdt.Controls.Add(this.ixsanixGroupBox14);
            this.tabPageGdt.Controls.Add(this.ixsanixGroupBox2);
            // 
            // chkStartGDT
            // 
            this.chkStartGDT.Name = "chkStartGDT";
            this.chkStartGDT.Location = new System.Drawing.Point(18, 6);
            this.chkStartGDT.Size = new System.Drawing.Size(300, 24);
            this.chkStartGDT.CheckedChanged += new System.EventHandler(this.chkStartGDT_CheckedChanged);
            // 
            // gbGDToutputSet
            // 
            this.gbGDToutputSet.Name = "gbGDToutputSet";
            this.gbGDToutputSet.Location = new System.Drawing.Point(6, 36);
            this.gbGDToutputSet.Size = new System.Drawing.Size(740, 142);
            this.gbGDToutputSet.Enabled = false;
            this.gbGDToutputSet.Controls.Add(this.label20);
            this.gbGDToutputSet.Controls.Add(this.txtGdtPath);
            this.gbGDToutputSet.Controls.Add(this.btnGdtBrowse);
            this.gbGDToutputSet.Controls.Add(this.label21);
            this.gbGDToutputSet.Controls.Add(this.txtInputFileName);
            this.gbGDToutputSet.Controls.Add(this.label22);
            this.gbGDToutputSet.Controls.Add(this.txtOutputFileName);
            this.gbGDToutputSet.Controls.Add(this.label23);
            this.gbGDToutputSet.Controls.Add(this.txtECGName);
            this.gbGDToutputSet.Controls.Add(this.label24);
            this.gbGDToutputSet.Controls.Add(this.txtEDPName);
            this.gbGDToutputSet.Controls.Add(this.chkOutputSample);
            this.gbGDToutputSet.Controls.Add(this.chkOutputdiagnose);
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(12, 25);
            this.label20.Size = new System.Drawing.Size(120, 20);
            // 
            // txtGdtPath
            // 
            this.txtGdtPath.Name = "txtGdtPath";
            this.txtGdtPath.Location = new System.Drawing.Point(136, 22);
            this.txtGdtPath.Size = new System.Drawing.Size(478, 21);
            // 
            // btnGdtBrowse
            // 
            this.btnGdtBrowse.Name = "btnGdtBrowse";
            this.btnGdtBrowse.Location = new System.Drawing.Point(626, 20);
            this.btnGdtBrowse.Size = new System.Drawing.Size(100, 26);
            this.btnGdtBrowse.Click += new System.EventHandler(this.btnGdtBrowse_Click);
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(12, 53);
            this.label21.Size = new System.Drawing.Size(120, 20);
            // 
            // txtInputFileName
            // 
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.Location = new System.Drawing.Point(136, 50);
            this.txtInputFileName.Size = new System.Drawing.Size(170, 21);
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(320, 53);
            this.label22.Size = new System.Drawing.Size(120, 20);
            // 
            // txtOutputFileName
            // 
            this.txtOutputFileName.Name = "txtOutputFileName";
            this.txtOutputFileName.Location = new System.Drawing.Point(444, 50);
            this.txtOutputFileName.Size = new System.Drawing.Size(170, 21);
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(12, 81);
            this.label23.Size = new System.Drawing.Size(120, 20);
            // 
            // txtECGName
            // 
            this.txtECGName.Name = "txtECGName";
            this.txtECGName.Location = new System.Drawing.Point(136, 78);
            this.txtECGName.Size = new System.Drawing.Size(170, 21);
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(320, 81);
            this.label24.Size = new System.Drawing.Size(120, 20);
            // 
            // txtEDPName
            // 
            this.txtEDPName.Name = "txtEDPName";
            this.txtEDPName.Location = new System.Drawing.Point(444, 78);
            this.txtEDPName.Size = new System.Drawing.Size(170, 21);
            // 
            // chkOutputSample
            // 
            this.chkOutputSample.Name = "chkOutputSample";
            this.chkOutputSample.Location = new System.Drawing.Point(12, 106);
            this.chkOutputSample.Size = new System.Drawing.Size(300, 24);
            // 
            // chkOutputdiagnose
            // 
            this.chkOutputdiagnose.Name = "chkOutputdiagnose";
            this.chkOutputdiagnose.Location = new System.Drawing.Point(320, 106);
            this.chkOutputdiagnose.Size = new System.Drawing.Size(300, 24);
            // 
            // ixsanixGroupBox14
            // 
            this.ixsanixGroupBox14.Name = "ixsanixGroupBox14";
            this.ixsanixGroupBox14.Location = new System.Drawing.Point(6, 184);
            this.ixsanixGroupBox14.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox14.Controls.Add(this.rad001);
            this.ixsanixGroupBox14.Controls.Add(this.radget);
            // 
            // rad001
            // 
            this.rad001.Name = "rad001";
            this.rad001.Location = new System.Drawing.Point(12, 22);
            this.rad001.Size = new System.Drawing.Size(100, 24);
            this.rad001.Text = ".001";
            // 
            // radget
            // 
            this.radget.Name = "radget";
            this.radget.Location = new System.Drawing.Point(136, 22);
            this.radget.Size = new System.Drawing.Size(100, 24);
            this.radget.Text = ".gdt";
            // 
            // ixsanixGroupBox2
            // 
            this.ixsanixGroupBox2.Name = "ixsanixGroupBox2";
            this.ixsanixGroupBox2.Location = new System.Drawing.Point(6, 248);
            this.ixsanixGroupBox2.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox2.Controls.Add(this.rad7Bit);
            this.ixsanixGroupBox2.Controls.Add(this.radIBM437);
            this.ixsanixGroupBox2.Controls.Add(this.radANSI);
            // 
            // rad7Bit
            // 
            this.rad7Bit.Name = "rad7Bit";
            this.rad7Bit.Location = new System.Drawing.Point(12, 22);
            this.rad7Bit.Size = new System.Drawing.Size(100, 24);
            this.rad7Bit.Text = "7Bit";
            // 
            // radIBM437
            // 
            this.radIBM437.Name = "radIBM437";
            this.radIBM437.Location = new System.Drawing.Point(136, 22);
            this.radIBM437.Size = new System.Drawing.Size(100, 24);
            this.radIBM437.Text = "IBM437";
            // 
            // radANSI
            // 
            this.radANSI.Name = "radANSI";
            this.radANSI.Location = new System.Drawing.Point(260, 22);
            this.radANSI.Size = new System.Drawing.Size(100, 24);
            this.radANSI.Text = "ANSI";
            // 
            // tabPageBarCode
            // 
            this.tabPageBarCode.Name = "tabPageBarCode";
            this.tabPageBarCode.AutoScroll = true;
            this.tabPageBarCode.Controls.Add(this.chkStartBarcode);
            this.tabPageBarCode.Controls.Add(this.gbBarCode);
            // 
            // chkStartBarcode
            // 
            this.chkStartBarcode.Name = "chkStartBarcode";
            this.chkStartBarcode.Location = new System.Drawing.Point(18, 6);
            this.chkStartBarcode.Size = new System.Drawing.Size(300, 24);
            this.chkStartBarcode.CheckedChanged += new System.EventHandler(this.chkStartBarcode_CheckedChanged);
            // 
            // gbBarCode
            // 
            this.gbBarCode.Name = "gbBarCode";
            this.gbBarCode.Location = new System.Drawing.Point(6, 36);
            this.gbBarCode.Size = new System.Drawing.Size(740, 254);
            this.gbBarCode.Text = "Barcode";
            this.gbBarCode.Enabled = false;
            this.gbBarCode.Controls.Add(this.label50);
            this.gbBarCode.Controls.Add(this.label48);
            this.gbBarCode.Controls.Add(this.label49);
            this.gbBarCode.Controls.Add(this.label45);
            this.gbBarCode.Controls.Add(this.label47);
            this.gbBarCode.Controls.Add(this.label46);
            this.gbBarCode.Controls.Add(this.label29);
            this.gbBarCode.Controls.Add(this.txtIdS);
            this.gbBarCode.Controls.Add(this.label34);
            this.gbBarCode.Controls.Add(this.txtIdE);
            this.gbBarCode.Controls.Add(this.label39);
            this.gbBarCode.Controls.Add(this.txtYearS);
            this.gbBarCode.Controls.Add(this.label44);
            this.gbBarCode.Controls.Add(this.txtYearE);
            this.gbBarCode.Controls.Add(this.label28);
            this.gbBarCode.Controls.Add(this.txtNameS);
            this.gbBarCode.Controls.Add(this.label33);
            this.gbBarCode.Controls.Add(this.txtNameE);
            this.gbBarCode.Controls.Add(this.label38);
            this.gbBarCode.Controls.Add(this.txtMonthS);
            this.gbBarCode.Controls.Add(this.label43);
            this.gbBarCode.Controls.Add(this.txtMonthE);
            this.gbBarCode.Controls.Add(this.label27);
            this.gbBarCode.Controls.Add(this.txtFamilyNameS);
            this.gbBarCode.Controls.Add(this.label32);
            this.gbBarCode.Controls.Add(this.txtFamilyNameE);
            this.gbBarCode.Controls.Add(this.label37);
            this.gbBarCode.Controls.Add(this.txtDayS);
            this.gbBarCode.Controls.Add(this.label42);
            this.gbBarCode.Controls.Add(this.txtDayE);
            this.gbBarCode.Controls.Add(this.label26);
            this.gbBarCode.Controls.Add(this.txtSexS);
            this.gbBarCode.Controls.Add(this.label31);
            this.gbBarCode.Controls.Add(this.txtSexE);
            this.gbBarCode.Controls.Add(this.lblcustomer2);
            this.gbBarCode.Controls.Add(this.txtcusomter2_st);
            this.gbBarCode.Controls.Add(this.label11);
            this.gbBarCode.Controls.Add(this.txtcusomter2_ed);
            this.gbBarCode.Controls.Add(this.lblcusotmer1);
            this.gbBarCode.Controls.Add(this.txtcusomter1_st);
            this.gbBarCode.Controls.Add(this.label8);
            this.gbBarCode.Controls.Add(this.txtcusomter1_ed);
            this.gbBarCode.Controls.Add(this.label25);
            this.gbBarCode.Controls.Add(this.txtManCode);
            this.gbBarCode.Controls.Add(this.label30);
            this.gbBarCode.Controls.Add(this.txtWomanCode);
            this.gbBarCode.Controls.Add(this.label35);
            this.gbBarCode.Controls.Add(this.cboDevicePort);
            this.gbBarCode.Controls.Add(this.btninit);
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Location = new System.Drawing.Point(12, 25);
            this.label50.Size = new System.Drawing.Size(90, 20);
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Location = new System.Drawing.Point(106, 25);
            this.label48.Size = new System.Drawing.Size(90, 20);
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Location = new System.Drawing.Point(224, 25);
            this.label49.Size = new System.Drawing.Size(90, 20);
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(376, 25);
            this.label45.Size = new System.Drawing.Size(90, 20);
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Location = new System.Drawing.Point(470, 25);
            this.label47.Size = new System.Drawing.Size(90, 20);
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(588, 25);
            this.label46.Size = new System.Drawing.Size(90, 20);
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(12, 53);
            this.label29.Size = new System.Drawing.Size(90, 20);
            // 
            // txtIdS
            // 
            this.txtIdS.Name = "txtIdS";
            this.txtIdS.Location = new System.Drawing.Point(106, 50);
            this.txtIdS.Size = new System.Drawing.Size(90, 21);
            this.txtIdS.TextChanged += new System.EventHandler(this.txtIdS_TextChanged);
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Location = new System.Drawing.Point(200, 53);
            this.label34.Size = new System.Drawing.Size(20, 20);
            this.label34.Text = "~";
            // 
            // txtIdE
            // 
            this.txtIdE.Name = "txtIdE";
            this.txtIdE.Location = new System.Drawing.Point(224, 50);
            this.txtIdE.Size = new System.Drawing.Size(90, 21);
            this.txtIdE.TextChanged += new System.EventHandler(this.txtIdE_TextChanged);
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Location = new System.Drawing.Point(376, 53);
            this.label39.Size = new System.Drawing.Size(90, 20);
            // 
            // txtYearS
            // 
            this.txtYearS.Name = "txtYearS";
            this.txtYearS.Location = new System.Drawing.Point(470, 50);
            this.txtYearS.Size = new System.Drawing.Size(90, 21);
            this.txtYearS.TextChanged += new System.EventHandler(this.txtYearS_TextChanged);
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Location = new System.Drawing.Point(564, 53);
            this.label44.Size = new System.Drawing.Size(20, 20);
            this.label44.Text = "~";
            // 
            // txtYearE
            // 
            this.txtYearE.Name = "txtYearE";
            this.txtYearE.Location = new System.Drawing.Point(588, 50);
            this.txtYearE.Size = new System.Drawing.Size(90, 21);
            this.txtYearE.TextChanged += new System.EventHandler(this.txtYearE_TextChanged);
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(12, 81);
            this.label28.Size = new System.Drawing.Size(90, 20);
            // 
            // txtNameS
            // 
            this.txtNameS.Name = "txtNameS";
            this.txtNameS.Location = new System.Drawing.Point(106, 78);
            this.txtNameS.Size = new System.Drawing.Size(90, 21);
            this.txtNameS.TextChanged += new System.EventHandler(this.txtNameS_TextChanged);
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(200, 81);
            this.label33.Size = new System.Drawing.Size(20, 20);
            this.label33.Text = "~";
            // 
            // txtNameE
            // 
            this.txtNameE.Name = "txtNameE";
            this.txtNameE.Location = new System.Drawing.Point(224, 78);
            this.txtNameE.Size = new System.Drawing.Size(90, 21);
            this.txtNameE.TextChanged += new System.EventHandler(this.txtNameE_TextChanged);
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(376, 81);
            this.label38.Size = new System.Drawing.Size(90, 20);
            // 
            // txtMonthS
            // 
            this.txtMonthS.Name = "txtMonthS";
            this.txtMonthS.Location = new System.Drawing.Point(470, 78);
            this.txtMonthS.Size = new System.Drawing.Size(90, 21);
            this.txtMonthS.TextChanged += new System.EventHandler(this.txtMonthS_TextChanged);
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Location = new System.Drawing.Point(564, 81);
            this.label43.Size = new System.Drawing.Size(20, 20);
            this.label43.Text = "~";
            // 
            // txtMonthE
            // 
            this.txtMonthE.Name = "txtMonthE";
            this.txtMonthE.Location = new System.Drawing.Point(588, 78);
            this.txtMonthE.Size = new System.Drawing.Size(90, 21);
            this.txtMonthE.TextChanged += new System.EventHandler(this.txtMonthE_TextChanged);
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Location = new System.Drawing.Point(12, 109);
            this.label27.Size = new System.Drawing.Size(90, 20);
            // 
            // txtFamilyNameS
            // 
            this.txtFamilyNameS.Name = "txtFamilyNameS";
            this.txtFamilyNameS.Location = new System.Drawing.Point(106, 106);
            this.txtFamilyNameS.Size = new System.Drawing.Size(90, 21);
            this.txtFamilyNameS.TextChanged += new System.EventHandler(this.txtFamilyNameS_TextChanged);
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(200, 109);
            this.label32.Size = new System.Drawing.Size(20, 20);
            this.label32.Text = "~";
            // 
            // txtFamilyNameE
            // 
            this.txtFamilyNameE.Name = "txtFamilyNameE";
            this.txtFamilyNameE.Location = new System.Drawing.Point(224, 106);
            this.txtFamilyNameE.Size = new System.Drawing.Size(90, 21);
            this.txtFamilyNameE.TextChanged += new System.EventHandler(this.txtFamilyNameE_TextChanged);
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Location = new System.Drawing.Point(376, 109);
            this.label37.Size = new System.Drawing.Size(90, 20);
            // 
            // txtDayS
            // 
            this.txtDayS.Name = "txtDayS";
            this.txtDayS.Location = new System.Drawing.Point(470, 106);
            this.txtDayS.Size = new System.Drawing.Size(90, 21);
            this.txtDayS.TextChanged += new System.EventHandler(this.txtDayS_TextChanged);
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Location = new System.Drawing.Point(564, 109);
            this.label42.Size = new System.Drawing.Size(20, 20);
            this.label42.Text = "~";
            // 
            // txtDayE
            // 
            this.txtDayE.Name = "txtDayE";
            this.txtDayE.Location = new System.Drawing.Point(588, 106);
            this.txtDayE.Size = new System.Drawing.Size(90, 21);
            this.txtDayE.TextChanged += new System.EventHandler(this.txtDayE_TextChanged);
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(12, 137);
            this.label26.Size = new System.Drawing.Size(90, 20);
            // 
            // txtSexS
            // 
            this.txtSexS.Name = "txtSexS";
            this.txtSexS.Location = new System.Drawing.Point(106, 134);
            this.txtSexS.Size = new System.Drawing.Size(90, 21);
            this.txtSexS.TextChanged += new System.EventHandler(this.txtSexS_TextChanged);
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(200, 137);
            this.label31.Size = new System.Drawing.Size(20, 20);
            this.label31.Text = "~";
            // 
            // txtSexE
            // 
            this.txtSexE.Name = "txtSexE";
            this.txtSexE.Location = new System.Drawing.Point(224, 134);
            this.txtSexE.Size = new System.Drawing.Size(90, 21);
            this.txtSexE.TextChanged += new System.EventHandler(this.txtSexE_TextChanged);
            // 
            // lblcustomer2
            // 
            this.lblcustomer2.Name = "lblcustomer2";
            this.lblcustomer2.Location = new System.Drawing.Point(376, 137);
            this.lblcustomer2.Size = new System.Drawing.Size(90, 20);
            // 
            // txtcusomter2_st
            // 
            this.txtcusomter2_st.Name = "txtcusomter2_st";
            this.txtcusomter2_st.Location = new System.Drawing.Point(470, 134);
            this.txtcusomter2_st.Size = new System.Drawing.Size(90, 21);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(564, 137);
            this.label11.Size = new System.Drawing.Size(20, 20);
            this.label11.Text = "~";
            // 
            // txtcusomter2_ed
            // 
            this.txtcusomter2_ed.Name = "txtcusomter2_ed";
            this.txtcusomter2_ed.Location = new System.Drawing.Point(588, 134);
            this.txtcusomter2_ed.Size = new System.Drawing.Size(90, 21);
            // 
            // lblcusotmer1
            // 
            this.lblcusotmer1.Name = "lblcusotmer1";
            this.lblcusotmer1.Location = new System.Drawing.Point(12, 165);
            this.lblcusotmer1.Size = new System.Drawing.Size(90, 20);
            // 
            // txtcusomter1_st
            // 
            this.txtcusomter1_st.Name = "txtcusomter1_st";
            this.txtcusomter1_st.Location = new System.Drawing.Point(106, 162);
            this.txtcusomter1_st.Size = new System.Drawing.Size(90, 21);
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(200, 165);
            this.label8.Size = new System.Drawing.Size(20, 20);
            this.label8.Text = "~";
            // 
            // txtcusomter1_ed
            // 
            this.txtcusomter1_ed.Name = "txtcusomter1_ed";
            this.txtcusomter1_ed.Location = new System.Drawing.Point(224, 162);
            this.txtcusomter1_ed.Size = new System.Drawing.Size(90, 21);
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Location = new System.Drawing.Point(12, 193);
            this.label25.Size = new System.Drawing.Size(90, 20);
            // 
            // txtManCode
            // 
            this.txtManCode.Name = "txtManCode";
            this.txtManCode.Location = new System.Drawing.Point(106, 190);
            this.txtManCode.Size = new System.Drawing.Size(90, 21);
            this.txtManCode.TextChanged += new System.EventHandler(this.txtManCode_TextChanged);
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(376, 193);
            this.label30.Size = new System.Drawing.Size(90, 20);
            // 
            // txtWomanCode
            // 
            this.txtWomanCode.Name = "txtWomanCode";
            this.txtWomanCode.Location = new System.Drawing.Point(470, 190);
            this.txtWomanCode.Size = new System.Drawing.Size(90, 21);
            this.txtWomanCode.TextChanged += new System.EventHandler(this.txtWomanCode_TextChanged);
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(12, 221);
            this.label35.Size = new System.Drawing.Size(90, 20);
            // 
            // cboDevicePort
            // 
            this.cboDevicePort.Name = "cboDevicePort";
            this.cboDevicePort.Location = new System.Drawing.Point(106, 218);
            this.cboDevicePort.Size = new System.Drawing.Size(208, 21);
            // 
            // btninit
            // 
            this.btninit.Name = "btninit";
            this.btninit.Location = new System.Drawing.Point(376, 216);
            this.btninit.Size = new System.Drawing.Size(130, 26);
            this.btninit.Click += new System.EventHandler(this.btninit_Click);
            // 
            // tabPageCommunicationSetting
            // 
            this.tabPageCommunicationSetting.Name = "tabPageCommunicationSetting";
            this.tabPageCommunicationSetting.AutoScroll = true;
            this.tabPageCommunicationSetting.Controls.Add(this.groupBoxVoiceSetting);
            this.tabPageCommunicationSetting.Controls.Add(this.ixsanixGroupBoxCommunicationSetting);
            this.tabPageCommunicationSetting.Controls.Add(this.ixsanixGroupBox13);
            // 
            // groupBoxVoiceSetting
            // 
            this.groupBoxVoiceSetting.Name = "groupBoxVoiceSetting";
            this.groupBoxVoiceSetting.Location = new System.Drawing.Point(6, 6);
            this.groupBoxVoiceSetting.Size = new System.Drawing.Size(740, 142);
            this.groupBoxVoiceSetting.Controls.Add(this.chkRegister);
            this.groupBoxVoiceSetting.Controls.Add(this.chkExam);
            this.groupBoxVoiceSetting.Controls.Add(this.chkok);
            this.groupBoxVoiceSetting.Controls.Add(this.chkMsgBox);
            this.groupBoxVoiceSetting.Controls.Add(this.chkFlash);
            this.groupBoxVoiceSetting.Controls.Add(this.chkSound);
            this.groupBoxVoiceSetting.Controls.Add(this.chkSendSms);
            this.groupBoxVoiceSetting.Controls.Add(this.checkBox4);
            this.groupBoxVoiceSetting.Controls.Add(this.labelPromptVoiceType);
            this.groupBoxVoiceSetting.Controls.Add(this.comboBox_PromptVoiceType);
            this.groupBoxVoiceSetting.Controls.Add(this.labelPromptSpan);
            this.groupBoxVoiceSetting.Controls.Add(this.comboBox_PromptSpan);
            this.groupBoxVoiceSetting.Controls.Add(this.labela);
            this.groupBoxVoiceSetting.Controls.Add(this.nudBeginHH);
            this.groupBoxVoiceSetting.Controls.Add(this.labelb);
            this.groupBoxVoiceSetting.Controls.Add(this.nudBeginMM);
            this.groupBoxVoiceSetting.Controls.Add(this.labelc);
            this.groupBoxVoiceSetting.Controls.Add(this.nudEndHH);
            this.groupBoxVoiceSetting.Controls.Add(this.labeld);
            this.groupBoxVoiceSetting.Controls.Add(this.nudEndMM);
            this.groupBoxVoiceSetting.Controls.Add(this.labele_min);
            // 
            // chkRegister
            // 
            this.chkRegister.Name = "chkRegister";
            this.chkRegister.Location = new System.Drawing.Point(12, 22);
            this.chkRegister.Size = new System.Drawing.Size(176, 24);
            // 
            // chkExam
            // 
            this.chkExam.Name = "chkExam";
            this.chkExam.Location = new System.Drawing.Point(194, 22);
            this.chkExam.Size = new System.Drawing.Size(176, 24);
            // 
            // chkok
            // 
            this.chkok.Name = "chkok";
            this.chkok.Location = new System.Drawing.Point(376, 22);
            this.chkok.Size = new System.Drawing.Size(176, 24);
            // 
            // chkMsgBox
            // 
            this.chkMsgBox.Name = "chkMsgBox";
            this.chkMsgBox.Location = new System.Drawing.Point(558, 22);
            this.chkMsgBox.Size = new System.Drawing.Size(176, 24);
            // 
            // chkFlash
            // 
            this.chkFlash.Name = "chkFlash";
            this.chkFlash.Location = new System.Drawing.Point(12, 50);
            this.chkFlash.Size = new System.Drawing.Size(176, 24);
            // 
            // chkSound
            // 
            this.chkSound.Name = "chkSound";
            this.chkSound.Location = new System.Drawing.Point(194, 50);
            this.chkSound.Size = new System.Drawing.Size(176, 24);
            this.chkSound.CheckedChanged += new System.EventHandler(this.chkSound_CheckedChanged);
            // 
            // chkSendSms
            // 
            this.chkSendSms.Name = "chkSendSms";
            this.chkSendSms.Location = new System.Drawing.Point(376, 50);
            this.chkSendSms.Size = new System.Drawing.Size(176, 24);
            // 
            // checkBox4
            // 
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Location = new System.Drawing.Point(558, 50);
            this.checkBox4.Size = new System.Drawing.Size(176, 24);
            // 
            // labelPromptVoiceType
            // 
            this.labelPromptVoiceType.Name = "labelPromptVoiceType";
            this.labelPromptVoiceType.Location = new System.Drawing.Point(12, 81);
            this.labelPromptVoiceType.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBox_PromptVoiceType
            // 
            this.comboBox_PromptVoiceType.Name = "comboBox_PromptVoiceType";
            this.comboBox_PromptVoiceType.Location = new System.Drawing.Point(136, 78);
            this.comboBox_PromptVoiceType.Size = new System.Drawing.Size(170, 21);
            // 
            // labelPromptSpan
            // 
            this.labelPromptSpan.Name = "labelPromptSpan";
            this.labelPromptSpan.Location = new System.Drawing.Point(320, 81);
            this.labelPromptSpan.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBox_PromptSpan
            // 
            this.comboBox_PromptSpan.Name = "comboBox_PromptSpan";
            this.comboBox_PromptSpan.Location = new System.Drawing.Point(444, 78);
            this.comboBox_PromptSpan.Size = new System.Drawing.Size(170, 21);
            this.comboBox_PromptSpan.SelectedIndexChanged += new System.EventHandler(this.comboBox_PromptSpan_SelectedIndexChanged);
            // 
            // labela
            // 
            this.labela.Name = "labela";
            this.labela.Location = new System.Drawing.Point(12, 109);
            this.labela.Size = new System.Drawing.Size(120, 20);
            // 
            // nudBeginHH
            // 
            this.nudBeginHH.Name = "nudBeginHH";
            this.nudBeginHH.Location = new System.Drawing.Point(136, 106);
            this.nudBeginHH.Size = new System.Drawing.Size(50, 21);
            // 
            // labelb
            // 
            this.labelb.Name = "labelb";
            this.labelb.Location = new System.Drawing.Point(192, 109);
            this.labelb.Size = new System.Drawing.Size(24, 20);
            // 
            // nudBeginMM
            // 
            this.nudBeginMM.Name = "nudBeginMM";
            this.nudBeginMM.Location = new System.Drawing.Point(222, 106);
            this.nudBeginMM.Size = new System.Drawing.Size(50, 21);
            // 
            // labelc
            // 
            this.labelc.Name = "labelc";
            this.labelc.Location = new System.Drawing.Point(278, 109);
            this.labelc.Size = new System.Drawing.Size(40, 20);
            // 
            // nudEndHH
            // 
            this.nudEndHH.Name = "nudEndHH";
            this.nudEndHH.Location = new System.Drawing.Point(324, 106);
            this.nudEndHH.Size = new System.Drawing.Size(50, 21);
            // 
            // labeld
            // 
            this.labeld.Name = "labeld";
            this.labeld.Location = new System.Drawing.Point(380, 109);
            this.labeld.Size = new System.Drawing.Size(24, 20);
            // 
            // nudEndMM
            // 
            this.nudEndMM.Name = "nudEndMM";
            this.nudEndMM.Location = new System.Drawing.Point(410, 106);
            this.nudEndMM.Size = new System.Drawing.Size(50, 21);
            // 
            // labele_min
            // 
            this.labele_min.Name = "labele_min";
            this.labele_min.Location = new System.Drawing.Point(466, 109);
            this.labele_min.Size = new System.Drawing.Size(40, 20);
            // 
            // ixsanixGroupBoxCommunicationSetting
            // 
            this.ixsanixGroupBoxCommunicationSetting.Name = "ixsanixGroupBoxCommunicationSetting";
            this.ixsanixGroupBoxCommunicationSetting.Location = new System.Drawing.Point(6, 154);
            this.ixsanixGroupBoxCommunicationSetting.Size = new System.Drawing.Size(740, 226);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.tableLayoutPanel13);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.ckSynEcgTime);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.ckbIsDistinguishDataSource);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.ckbAlwaysMatch);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.checkBox_ExamOrd);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.nudExamOrd);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.label12);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.checkBox_AutoAnalyse);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.checkBox_BatchDiagnose);
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.Location = new System.Drawing.Point(11, 22);
            this.tableLayoutPanel13.Size = new System.Drawing.Size(302, 135);
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.Controls.Add(this.label_com);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_com);
            this.tableLayoutPanel13.Controls.Add(this.label_CommunicationPort);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_CommunicationPort);
            this.tableLayoutPanel13.Controls.Add(this.lblLeadSquence);
            this.tableLayoutPanel13.Controls.Add(this.cboLeadSquence);
            this.tableLayoutPanel13.Controls.Add(this.labelExamDevice);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_ExamDevice);
            this.tableLayoutPanel13.Controls.Add(this.label_TypeFromECG);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_TypeFromECG);
            // 
            // label_com
            // 
            this.label_com.Name = "label_com";
            this.label_com.Location = new System.Drawing.Point(0, 0);
            this.label_com.Size = new System.Drawing.Size(120, 21);
            this.label_com.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_com
            // 
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.Location = new System.Drawing.Point(0, 0);
            this.comboBox_com.Size = new System.Drawing.Size(170, 21);
            this.comboBox_com.SelectedIndexChanged += new System.EventHandler(this.comboBox_com_SelectedIndexChanged);
            // 
            // label_CommunicationPort
            // 
            this.label_CommunicationPort.Name = "label_CommunicationPort";
            this.label_CommunicationPort.Location = new System.Drawing.Point(0, 0);
            this.label_CommunicationPort.Size = new System.Drawing.Size(120, 21);
            this.label_CommunicationPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CommunicationPort
            // 
            this.comboBox_CommunicationPort.Name = "comboBox_CommunicationPort";
            this.comboBox_CommunicationPort.Location = new System.Drawing.Point(0, 0);
            this.comboBox_CommunicationPort.Size = new System.Drawing.Size(170, 21);
            // 
            // lblLeadSquence
            // 
            this.lblLeadSquence.Name = "lblLeadSquence";
            this.lblLeadSquence.Location = new System.Drawing.Point(0, 0);
            this.lblLeadSquence.Size = new System.Drawing.Size(120, 21);
            this.lblLeadSquence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboLeadSquence
            // 
            this.cboLeadSquence.Name = "cboLeadSquence";
            this.cboLeadSquence.Location = new System.Drawing.Point(0, 0);
            this.cboLeadSquence.Size = new System.Drawing.Size(170, 21);
            // 
            // labelExamDevice
            // 
            this.labelExamDevice.Name = "labelExamDevice";
            this.labelExamDevice.Location = new System.Drawing.Point(0, 0);
            this.labelExamDevice.Size = new System.Drawing.Size(120, 21);
            this.labelExamDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ExamDevice
            // 
            this.comboBox_ExamDevice.Name = "comboBox_ExamDevice";
            this.comboBox_ExamDevice.Location = new System.Drawing.Point(0, 0);
            this.comboBox_ExamDevice.Size = new System.Drawing.Size(170, 21);
            // 
            // label_TypeFromECG
            // 
            this.label_TypeFromECG.Name = "label_TypeFromECG";
            this.label_TypeFromECG.Location = new System.Drawing.Point(0, 0);
            this.label_TypeFromECG.Size = new System.Drawing.Size(120, 21);
            this.label_TypeFromECG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_TypeFromECG
            // 
            this.comboBox_TypeFromECG.Name = "comboBox_TypeFromECG";
            this.comboBox_TypeFromECG.Location = new System.Drawing.Point(0, 0);
            this.comboBox_TypeFromECG.Size = new System.Drawing.Size(170, 21);
            // 
            // ckSynEcgTime
            // 
            this.ckSynEcgTime.Name = "ckSynEcgTime";
            this.ckSynEcgTime.Location = new System.Drawing.Point(326, 22);
            this.ckSynEcgTime.Size = new System.Drawing.Size(250, 24);
            // 
            // ckbIsDistinguishDataSource
            // 
            this.ckbIsDistinguishDataSource.Name = "ckbIsDistinguishDataSource";
            this.ckbIsDistinguishDataSource.Location = new System.Drawing.Point(326, 50);
            this.ckbIsDistinguishDataSource.Size = new System.Drawing.Size(250, 24);
            // 
            // ckbAlwaysMatch
            // 
            this.ckbAlwaysMatch.Name = "ckbAlwaysMatch";
            this.ckbAlwaysMatch.Location = new System.Drawing.Point(326, 78);
            this.ckbAlwaysMatch.Size = new System.Drawing.Size(250, 24);
            // 
            // checkBox_ExamOrd
            // 
            this.checkBox_ExamOrd.Name = "checkBox_ExamOrd";
            this.checkBox_ExamOrd.Location = new System.Drawing.Point(326, 106);
            this.checkBox_ExamOrd.Size = new System.Drawing.Size(160, 24);
            this.checkBox_ExamOrd.CheckedChanged += new System.EventHandler(this.checkBox_ExamOrd_CheckedChanged);
            // 
            // nudExamOrd
            // 
            this.nudExamOrd.Name = "nudExamOrd";
            this.nudExamOrd.Location = new System.Drawing.Point(490, 106);
            this.nudExamOrd.Size = new System.Drawing.Size(50, 21);
            this.nudExamOrd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudExamOrd_KeyUp);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(546, 109);
            this.label12.Size = new System.Drawing.Size(60, 20);
            // 
            // checkBox_AutoAnalyse
            // 
            this.checkBox_AutoAnalyse.Name = "checkBox_AutoAnalyse";
            this.checkBox_AutoAnalyse.Location = new System.Drawing.Point(11, 162);
            this.checkBox_AutoAnalyse.Size = new System.Drawing.Size(300, 24);
            // 
            // checkBox_BatchDiagnose
            // 
            this.checkBox_BatchDiagnose.Name = "checkBox_BatchDiagnose";
            this.checkBox_BatchDiagnose.Location = new System.Drawing.Point(11, 190);
            this.checkBox_BatchDiagnose.Size = new System.Drawing.Size(300, 24);
            // 
            // ixsanixGroupBox13
            // 
            this.ixsanixGroupBox13.Name = "ixsanixGroupBox13";
            this.ixsanixGroupBox13.Location = new System.Drawing.Point(6, 386);
            this.ixsanixGroupBox13.Size = new System.Drawing.Size(740, 86);
            this.ixsanixGroupBox13.Controls.Add(this.label61);
            this.ixsanixGroupBox13.Controls.Add(this.comboBoxCustom1);
            this.ixsanixGroupBox13.Controls.Add(this.label62);
            this.ixsanixGroupBox13.Controls.Add(this.comboBoxCustom2);
            this.ixsanixGroupBox13.Controls.Add(this.ckbDeliveryWhenDiagnose);
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Location = new System.Drawing.Point(12, 25);
            this.label61.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxCustom1
            // 
            this.comboBoxCustom1.Name = "comboBoxCustom1";
            this.comboBoxCustom1.Location = new System.Drawing.Point(136, 22);
            this.comboBoxCustom1.Size = new System.Drawing.Size(170, 21);
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Location = new System.Drawing.Point(320, 25);
            this.label62.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxCustom2
            // 
            this.comboBoxCustom2.Name = "comboBoxCustom2";
            this.comboBoxCustom2.Location = new System.Drawing.Point(444, 22);
            this.comboBoxCustom2.Size = new System.Drawing.Size(170, 21);
            // 
            // ckbDeliveryWhenDiagnose
            // 
            this.ckbDeliveryWhenDiagnose.Name = "ckbDeliveryWhenDiagnose";
            this.ckbDeliveryWhenDiagnose.Location = new System.Drawing.Point(11, 50);
            this.ckbDeliveryWhenDiagnose.Size = new System.Drawing.Size(300, 24);
            // 
            // tabPageFileOutput
            // 
            this.tabPageFileOutput.Name = "tabPageFileOutput";
            this.tabPageFileOutput.AutoScroll = true;
            this.tabPageFileOutput.Controls.Add(this.lblOutputPath);
            this.tabPageFileOutput.Controls.Add(this.txtOutputPath);
            this.tabPageFileOutput.Controls.Add(this.btnOutputPath);
            this.tabPageFileOutput.Controls.Add(this.groupBox_FileName);
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox7);
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox8);
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox9);
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox10);
            this.tabPageFileOutput.Controls.Add(this.chkAutoPrintAfterSample);
            // 
            // lblOutputPath
            // 
            this.lblOutputPath.Name = "lblOutputPath";
            this.lblOutputPath.Location = new System.Drawing.Point(18, 11);
            this.lblOutputPath.Size = new System.Drawing.Size(120, 20);
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Location = new System.Drawing.Point(142, 8);
            this.txtOutputPath.Size = new System.Drawing.Size(478, 21);
            // 
            // btnOutputPath
            // 
            this.btnOutputPath.Name = "btnOutputPath";
            this.btnOutputPath.Location = new System.Drawing.Point(632, 6);
            this.btnOutputPath.Size = new System.Drawing.Size(100, 26);
            this.btnOutputPath.Click += new System.EventHandler(this.btnOutputPath_Click);
            // 
            // groupBox_FileName
            // 
            this.groupBox_FileName.Name = "groupBox_FileName";
            this.groupBox_FileName.Location = new System.Drawing.Point(6, 40);
            this.groupBox_FileName.Size = new System.Drawing.Size(740, 58);
            this.groupBox_FileName.Controls.Add(this.label3);
            this.groupBox_FileName.Controls.Add(this.tableLayoutPanel3);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(12, 25);
            this.label3.Size = new System.Drawing.Size(60, 20);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Location = new System.Drawing.Point(76, 19);
            this.tableLayoutPanel3.Size = new System.Drawing.Size(650, 27);
            this.tableLayoutPanel3.ColumnCount = 9;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.Controls.Add(this.comboBox_FileNameA);
            this.tableLayoutPanel3.Controls.Add(this.label4);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_FileNameB);
            this.tableLayoutPanel3.Controls.Add(this.label5);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_FileNameC);
            this.tableLayoutPanel3.Controls.Add(this.label6);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_FileNameD);
            this.tableLayoutPanel3.Controls.Add(this.label7);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_FileNameE);
            // 
            // comboBox_FileNameA
            // 
            this.comboBox_FileNameA.Name = "comboBox_FileNameA";
            this.comboBox_FileNameA.Location = new System.Drawing.Point(0, 0);
            this.comboBox_FileNameA.Size = new System.Drawing.Size(100, 21);
            this.comboBox_FileNameA.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameA_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Size = new System.Drawing.Size(14, 21);
            this.label4.Text = "-";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_FileNameB
            // 
            this.comboBox_FileNameB.Name = "comboBox_FileNameB";
            this.comboBox_FileNameB.Location = new System.Drawing.Point(0, 0);
            this.comboBox_FileNameB.Size = new System.Drawing.Size(100, 21);
            this.comboBox_FileNameB.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameB_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Size = new System.Drawing.Size(14, 21);
            this.label5.Text = "-";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_FileNameC
            // 
            this.comboBox_FileNameC.Name = "comboBox_FileNameC";
            this.comboBox_FileNameC.Location = new System.Drawing.Point(0, 0);
            this.comboBox_FileNameC.Size = new System.Drawing.Size(100, 21);
            this.comboBox_FileNameC.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameC_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Size = new System.Drawing.Size(14, 21);
            this.label6.Text = "-";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_FileNameD
            // 
            this.comboBox_FileNameD.Name = "comboBox_FileNameD";
            this.comboBox_FileNameD.Location = new System.Drawing.Point(0, 0);
            this.comboBox_FileNameD.Size = new System.Drawing.Size(100, 21);
            this.comboBox_FileNameD.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameD_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Size = new System.Drawing.Size(14, 21);
            this.label7.Text = "-";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_FileNameE
            // 
            this.comboBox_FileNameE.Name = "comboBox_FileNameE";
            this.comboBox_FileNameE.Location = new System.Drawing.Point(0, 0);
            this.comboBox_FileNameE.Size = new System.Drawing.Size(100, 21);
            this.comboBox_FileNameE.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameE_SelectedIndexChanged);
            // 
            // ixsanixGroupBox7
            // 
            this.ixsanixGroupBox7.Name = "ixsanixGroupBox7";
            this.ixsanixGroupBox7.Location = new System.Drawing.Point(6, 104);
            this.ixsanixGroupBox7.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox7.Controls.Add(this.ckbSCPOutputAfterSample);
            this.ixsanixGroupBox7.Controls.Add(this.ckbSCPOutputWhenDiagnose);
            this.ixsanixGroupBox7.Controls.Add(this.ckbCompress);
            // 
            // ckbSCPOutputAfterSample
            // 
            this.ckbSCPOutputAfterSample.Name = "ckbSCPOutputAfterSample";
            this.ckbSCPOutputAfterSample.Location = new System.Drawing.Point(12, 22);
            this.ckbSCPOutputAfterSample.Size = new System.Drawing.Size(240, 24);
            // 
            // ckbSCPOutputWhenDiagnose
            // 
            this.ckbSCPOutputWhenDiagnose.Name = "ckbSCPOutputWhenDiagnose";
            this.ckbSCPOutputWhenDiagnose.Location = new System.Drawing.Point(260, 22);
            this.ckbSCPOutputWhenDiagnose.Size = new System.Drawing.Size(200, 24);
            // 
            // ckbCompress
            // 
            this.ckbCompress.Name = "ckbCompress";
            this.ckbCompress.Location = new System.Drawing.Point(470, 22);
            this.ckbCompress.Size = new System.Drawing.Size(150, 24);
            // 
            // ixsanixGroupBox8
            // 
            this.ixsanixGroupBox8.Name = "ixsanixGroupBox8";
            this.ixsanixGroupBox8.Location = new System.Drawing.Point(6, 168);
            this.ixsanixGroupBox8.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox8.Controls.Add(this.ckbPDFOutputAfterSample);
            this.ixsanixGroupBox8.Controls.Add(this.ckbPDFOutputWhenDiagnose);
            this.ixsanixGroupBox8.Controls.Add(this.label36);
            this.ixsanixGroupBox8.Controls.Add(this.comboBoxOutputType);
            // 
            // ckbPDFOutputAfterSample
            // 
            this.ckbPDFOutputAfterSample.Name = "ckbPDFOutputAfterSample";
            this.ckbPDFOutputAfterSample.Location = new System.Drawing.Point(12, 22);
            this.ckbPDFOutputAfterSample.Size = new System.Drawing.Size(240, 24);
            // 
            // ckbPDFOutputWhenDiagnose
            // 
            this.ckbPDFOutputWhenDiagnose.Name = "ckbPDFOutputWhenDiagnose";
            this.ckbPDFOutputWhenDiagnose.Location = new System.Drawing.Point(260, 22);
            this.ckbPDFOutputWhenDiagnose.Size = new System.Drawing.Size(200, 24);
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(470, 25);
            this.label36.Size = new System.Drawing.Size(70, 20);
            // 
            // comboBoxOutputType
            // 
            this.comboBoxOutputType.Name = "comboBoxOutputType";
            this.comboBoxOutputType.Location = new System.Drawing.Point(544, 22);
            this.comboBoxOutputType.Size = new System.Drawing.Size(150, 21);
            // 
            // ixsanixGroupBox9
            // 
            this.ixsanixGroupBox9.Name = "ixsanixGroupBox9";
            this.ixsanixGroupBox9.Location = new System.Drawing.Point(6, 232);
            this.ixsanixGroupBox9.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox9.Controls.Add(this.ckbFDAXMLOutputAfterSample);
            this.ixsanixGroupBox9.Controls.Add(this.ckbFDAXMLOutputWhenDiagnose);
            // 
            // ckbFDAXMLOutputAfterSample
            // 
            this.ckbFDAXMLOutputAfterSample.Name = "ckbFDAXMLOutputAfterSample";
            this.ckbFDAXMLOutputAfterSample.Location = new System.Drawing.Point(12, 22);
            this.ckbFDAXMLOutputAfterSample.Size = new System.Drawing.Size(240, 24);
            // 
            // ckbFDAXMLOutputWhenDiagnose
            // 
            this.ckbFDAXMLOutputWhenDiagnose.Name = "ckbFDAXMLOutputWhenDiagnose";
            this.ckbFDAXMLOutputWhenDiagnose.Location = new System.Drawing.Point(260, 22);
            this.ckbFDAXMLOutputWhenDiagnose.Size = new System.Drawing.Size(200, 24);
            // 
            // ixsanixGroupBox10
            // 
            this.ixsanixGroupBox10.Name = "ixsanixGroupBox10";
            this.ixsanixGroupBox10.Location = new System.Drawing.Point(6, 296);
            this.ixsanixGroupBox10.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox10.Controls.Add(this.ckbDICOMOutputAfterSample);
            this.ixsanixGroupBox10.Controls.Add(this.ckbDICOMOutputWhenDiagnose);
            this.ixsanixGroupBox10.Controls.Add(this.labelDicomReportType);
            this.ixsanixGroupBox10.Controls.Add(this.comboBoxDicomReportType);
            // 
            // ckbDICOMOutputAfterSample
            // 
            this.ckbDICOMOutputAfterSample.Name = "ckbDICOMOutputAfterSample";
            this.ckbDICOMOutputAfterSample.Location = new System.Drawing.Point(12, 22);
            this.ckbDICOMOutputAfterSample.Size = new System.Drawing.Size(240, 24);
            // 
            // ckbDICOMOutputWhenDiagnose
            // 
            this.ckbDICOMOutputWhenDiagnose.Name = "ckbDICOMOutputWhenDiagnose";
            this.ckbDICOMOutputWhenDiagnose.Location = new System.Drawing.Point(260, 22);
            this.ckbDICOMOutputWhenDiagnose.Size = new System.Drawing.Size(200, 24);
            // 
            // labelDicomReportType
            // 
            this.labelDicomReportType.Name = "labelDicomReportType";
            this.labelDicomReportType.Location = new System.Drawing.Point(470, 25);
            this.labelDicomReportType.Size = new System.Drawing.Size(70, 20);
            // 
            // comboBoxDicomReportType
            // 
            this.comboBoxDicomReportType.Name = "comboBoxDicomReportType";
            this.comboBoxDicomReportType.Location = new System.Drawing.Point(544, 22);
            this.comboBoxDicomReportType.Size = new System.Drawing.Size(150, 21);
            // 
            // chkAutoPrintAfterSample
            // 
            this.chkAutoPrintAfterSample.Name = "chkAutoPrintAfterSample";
            this.chkAutoPrintAfterSample.Location = new System.Drawing.Point(18, 360);
            this.chkAutoPrintAfterSample.Size = new System.Drawing.Size(300, 24);
            // 
            // tabPage_displaySetting
            // 
            this.tabPage_displaySetting.Name = "tabPage_displaySetting";
            this.tabPage_displaySetting.AutoScroll = true;
            this.tabPage_displaySetting.Controls.Add(this.ixsanixGroupBox15);
            this.tabPage_displaySetting.Controls.Add(this.ixsanixGroupBox16);
            // 
            // ixsanixGroupBox15
            // 
            this.ixsanixGroupBox15.Name = "ixsanixGroupBox15";
            this.ixsanixGroupBox15.Location = new System.Drawing.Point(6, 6);
            this.ixsanixGroupBox15.Size = new System.Drawing.Size(740, 254);
            this.ixsanixGroupBox15.Controls.Add(this.chkFirstLastName);
            this.ixsanixGroupBox15.Controls.Add(this.chkVisitID);
            this.ixsanixGroupBox15.Controls.Add(this.chkDevice);
            this.ixsanixGroupBox15.Controls.Add(this.chkDiseaseHistory);
            this.ixsanixGroupBox15.Controls.Add(this.chkBirthday);
            this.ixsanixGroupBox15.Controls.Add(this.chkPatientSource);
            this.ixsanixGroupBox15.Controls.Add(this.chkPerformedBy);
            this.ixsanixGroupBox15.Controls.Add(this.chkMailingAddress);
            this.ixsanixGroupBox15.Controls.Add(this.chkBodyHeight);
            this.ixsanixGroupBox15.Controls.Add(this.chkExamReason);
            this.ixsanixGroupBox15.Controls.Add(this.chkReporter);
            this.ixsanixGroupBox15.Controls.Add(this.chkClinDiag);
            this.ixsanixGroupBox15.Controls.Add(this.chkWardNo);
            this.ixsanixGroupBox15.Controls.Add(this.chkReqDeptName);
            this.ixsanixGroupBox15.Controls.Add(this.chkSickBedNo);
            this.ixsanixGroupBox15.Controls.Add(this.chkPacemake);
            this.ixsanixGroupBox15.Controls.Add(this.chkAppointID);
            this.ixsanixGroupBox15.Controls.Add(this.chkTechnician);
            this.ixsanixGroupBox15.Controls.Add(this.chkPhoneNumber);
            this.ixsanixGroupBox15.Controls.Add(this.chkPressure);
            this.ixsanixGroupBox15.Controls.Add(this.chkMedicineHistory);
            this.ixsanixGroupBox15.Controls.Add(this.chkRace);
            this.ixsanixGroupBox15.Controls.Add(this.chkReqPhysician);
            this.ixsanixGroupBox15.Controls.Add(this.chkBodyWeight);
            this.ixsanixGroupBox15.Controls.Add(this.chkDOCTORADVICE);
            this.ixsanixGroupBox15.Controls.Add(this.chkPRIORITY2);
            this.ixsanixGroupBox15.Controls.Add(this.chkRate);
            this.ixsanixGroupBox15.Controls.Add(this.chkCustom1);
            this.ixsanixGroupBox15.Controls.Add(this.chkCustom2);
            // 
            // chkFirstLastName
            // 
            this.chkFirstLastName.Name = "chkFirstLastName";
            this.chkFirstLastName.Location = new System.Drawing.Point(12, 22);
            this.chkFirstLastName.Size = new System.Drawing.Size(176, 24);
            // 
            // chkVisitID
            // 
            this.chkVisitID.Name = "chkVisitID";
            this.chkVisitID.Location = new System.Drawing.Point(194, 22);
            this.chkVisitID.Size = new System.Drawing.Size(176, 24);
            // 
            // chkDevice
            // 
            this.chkDevice.Name = "chkDevice";
            this.chkDevice.Location = new System.Drawing.Point(376, 22);
            this.chkDevice.Size = new System.Drawing.Size(176, 24);
            // 
            // chkDiseaseHistory
            // 
            this.chkDiseaseHistory.Name = "chkDiseaseHistory";
            this.chkDiseaseHistory.Location = new System.Drawing.Point(558, 22);
            this.chkDiseaseHistory.Size = new System.Drawing.Size(176, 24);
            // 
            // chkBirthday
            // 
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.Location = new System.Drawing.Point(12, 50);
            this.chkBirthday.Size = new System.Drawing.Size(176, 24);
            // 
            // chkPatientSource
            // 
            this.chkPatientSource.Name = "chkPatientSource";
            this.chkPatientSource.Location = new System.Drawing.Point(194, 50);
            this.chkPatientSource.Size = new System.Drawing.Size(176, 24);
            // 
            // chkPerformedBy
            // 
            this.chkPerformedBy.Name = "chkPerformedBy";
            this.chkPerformedBy.Location = new System.Drawing.Point(376, 50);
            this.chkPerformedBy.Size = new System.Drawing.Size(176, 24);
            // 
            // chkMailingAddress
            // 
            this.chkMailingAddress.Name = "chkMailingAddress";
            this.chkMailingAddress.Location = new System.Drawing.Point(558, 50);
            this.chkMailingAddress.Size = new System.Drawing.Size(176, 24);
            // 
            // chkBodyHeight
            // 
            this.chkBodyHeight.Name = "chkBodyHeight";
            this.chkBodyHeight.Location = new System.Drawing.Point(12, 78);
            this.chkBodyHeight.Size = new System.Drawing.Size(176, 24);
            // 
            // chkExamReason
            // 
            this.chkExamReason.Name = "chkExamReason";
            this.chkExamReason.Location = new System.Drawing.Point(194, 78);
            this.chkExamReason.Size = new System.Drawing.Size(176, 24);
            // 
            // chkReporter
            // 
            this.chkReporter.Name = "chkReporter";
            this.chkReporter.Location = new System.Drawing.Point(376, 78);
            this.chkReporter.Size = new System.Drawing.Size(176, 24);
            // 
            // chkClinDiag
            // 
            this.chkClinDiag.Name = "chkClinDiag";
            this.chkClinDiag.Location = new System.Drawing.Point(558, 78);
            this.chkClinDiag.Size = new System.Drawing.Size(176, 24);
            // 
            // chkWardNo
            // 
            this.chkWardNo.Name = "chkWardNo";
            this.chkWardNo.Location = new System.Drawing.Point(12, 106);
            this.chkWardNo.Size = new System.Drawing.Size(176, 24);
            // 
            // chkReqDeptName
            // 
            this.chkReqDeptName.Name = "chkReqDeptName";
            this.chkReqDeptName.Location = new System.Drawing.Point(194, 106);
            this.chkReqDeptName.Size = new System.Drawing.Size(176, 24);
            // 
            // chkSickBedNo
            // 
            this.chkSickBedNo.Name = "chkSickBedNo";
            this.chkSickBedNo.Location = new System.Drawing.Point(376, 106);
            this.chkSickBedNo.Size = new System.Drawing.Size(176, 24);
            // 
            // chkPacemake
            // 
            this.chkPacemake.Name = "chkPacemake";
            this.chkPacemake.Location = new System.Drawing.Point(558, 106);
            this.chkPacemake.Size = new System.Drawing.Size(176, 24);
            // 
            // chkAppointID
            // 
            this.chkAppointID.Name = "chkAppointID";
            this.chkAppointID.Location = new System.Drawing.Point(12, 134);
            this.chkAppointID.Size = new System.Drawing.Size(176, 24);
            // 
            // chkTechnician
            // 
            this.chkTechnician.Name = "chkTechnician";
            this.chkTechnician.Location = new System.Drawing.Point(194, 134);
            this.chkTechnician.Size = new System.Drawing.Size(176, 24);
            // 
            // chkPhoneNumber
            // 
            this.chkPhoneNumber.Name = "chkPhoneNumber";
            this.chkPhoneNumber.Location = new System.Drawing.Point(376, 134);
            this.chkPhoneNumber.Size = new System.Drawing.Size(176, 24);
            // 
            // chkPressure
            // 
            this.chkPressure.Name = "chkPressure";
            this.chkPressure.Location = new System.Drawing.Point(558, 134);
            this.chkPressure.Size = new System.Drawing.Size(176, 24);
            // 
            // chkMedicineHistory
            // 
            this.chkMedicineHistory.Name = "chkMedicineHistory";
            this.chkMedicineHistory.Location = new System.Drawing.Point(12, 162);
            this.chkMedicineHistory.Size = new System.Drawing.Size(176, 24);
            // 
            // chkRace
            // 
            this.chkRace.Name = "chkRace";
            this.chkRace.Location = new System.Drawing.Point(194, 162);
            this.chkRace.Size = new System.Drawing.Size(176, 24);
            // 
            // chkReqPhysician
            // 
            this.chkReqPhysician.Name = "chkReqPhysician";
            this.chkReqPhysician.Location = new System.Drawing.Point(376, 162);
            this.chkReqPhysician.Size = new System.Drawing.Size(176, 24);
            // 
            // chkBodyWeight
            // 
            this.chkBodyWeight.Name = "chkBodyWeight";
            this.chkBodyWeight.Location = new System.Drawing.Point(558, 162);
            this.chkBodyWeight.Size = new System.Drawing.Size(176, 24);
            // 
            // chkDOCTORADVICE
            // 
            this.chkDOCTORADVICE.Name = "chkDOCTORADVICE";
            this.chkDOCTORADVICE.Location = new System.Drawing.Point(12, 190);
            this.chkDOCTORADVICE.Size = new System.Drawing.Size(176, 24);
            // 
            // chkPRIORITY2
            // 
            this.chkPRIORITY2.Name = "chkPRIORITY2";
            this.chkPRIORITY2.Location = new System.Drawing.Point(194, 190);
            this.chkPRIORITY2.Size = new System.Drawing.Size(176, 24);
            // 
            // chkRate
            // 
            this.chkRate.Name = "chkRate";
            this.chkRate.Location = new System.Drawing.Point(376, 190);
            this.chkRate.Size = new System.Drawing.Size(176, 24);
            // 
            // chkCustom1
            // 
            this.chkCustom1.Name = "chkCustom1";
            this.chkCustom1.Location = new System.Drawing.Point(558, 190);
            this.chkCustom1.Size = new System.Drawing.Size(176, 24);
            // 
            // chkCustom2
            // 
            this.chkCustom2.Name = "chkCustom2";
            this.chkCustom2.Location = new System.Drawing.Point(12, 218);
            this.chkCustom2.Size = new System.Drawing.Size(176, 24);
            // 
            // ixsanixGroupBox16
            // 
            this.ixsanixGroupBox16.Name = "ixsanixGroupBox16";
            this.ixsanixGroupBox16.Location = new System.Drawing.Point(6, 266);
            this.ixsanixGroupBox16.Size = new System.Drawing.Size(740, 86);
            this.ixsanixGroupBox16.Controls.Add(this.checkBox_AuotoRegister);
            this.ixsanixGroupBox16.Controls.Add(this.checkBox_AutoExamination);
            this.ixsanixGroupBox16.Controls.Add(this.checkBox_autoPrint);
            this.ixsanixGroupBox16.Controls.Add(this.ckb_ShowRegisterBeforeExam);
            this.ixsanixGroupBox16.Controls.Add(this.ckcheckmsg);
            // 
            // checkBox_AuotoRegister
            // 
            this.checkBox_AuotoRegister.Name = "checkBox_AuotoRegister";
            this.checkBox_AuotoRegister.Location = new System.Drawing.Point(12, 22);
            this.checkBox_AuotoRegister.Size = new System.Drawing.Size(234, 24);
            // 
            // checkBox_AutoExamination
            // 
            this.checkBox_AutoExamination.Name = "checkBox_AutoExamination";
            this.checkBox_AutoExamination.Location = new System.Drawing.Point(252, 22);
            this.checkBox_AutoExamination.Size = new System.Drawing.Size(234, 24);
            // 
            // checkBox_autoPrint
            // 
            this.checkBox_autoPrint.Name = "checkBox_autoPrint";
            this.checkBox_autoPrint.Location = new System.Drawing.Point(492, 22);
            this.checkBox_autoPrint.Size = new System.Drawing.Size(234, 24);
            // 
            // ckb_ShowRegisterBeforeExam
            // 
            this.ckb_ShowRegisterBeforeExam.Name = "ckb_ShowRegisterBeforeExam";
            this.ckb_ShowRegisterBeforeExam.Location = new System.Drawing.Point(12, 50);
            this.ckb_ShowRegisterBeforeExam.Size = new System.Drawing.Size(234, 24);
            // 
            // ckcheckmsg
            // 
            this.ckcheckmsg.Name = "ckcheckmsg";
            this.ckcheckmsg.Location = new System.Drawing.Point(252, 50);
            this.ckcheckmsg.Size = new System.Drawing.Size(234, 24);
            // 
            // tabPageHL7Setting
            // 
            this.tabPageHL7Setting.Name = "tabPageHL7Setting";
            this.tabPageHL7Setting.AutoScroll = true;
            this.tabPageHL7Setting.Controls.Add(this.groupBoxHL7Gateway);
            this.tabPageHL7Setting.Controls.Add(this.ixsanixGroupBox5);
            this.tabPageHL7Setting.Controls.Add(this.ixsanixGroupBox4);
            this.tabPageHL7Setting.Controls.Add(this.hl7store);
            // 
            // groupBoxHL7Gateway
            // 
            this.groupBoxHL7Gateway.Name = "groupBoxHL7Gateway";
            this.groupBoxHL7Gateway.Location = new System.Drawing.Point(6, 6);
            this.groupBoxHL7Gateway.Size = new System.Drawing.Size(740, 142);
            this.groupBoxHL7Gateway.Controls.Add(this.ckbUseHL7Gateway);
            this.groupBoxHL7Gateway.Controls.Add(this.hl7autoAccept);
            this.groupBoxHL7Gateway.Controls.Add(this.panelHL7);
            // 
            // ckbUseHL7Gateway
            // 
            this.ckbUseHL7Gateway.Name = "ckbUseHL7Gateway";
            this.ckbUseHL7Gateway.Location = new System.Drawing.Point(12, 22);
            this.ckbUseHL7Gateway.Size = new System.Drawing.Size(250, 24);
            this.ckbUseHL7Gateway.CheckedChanged += new System.EventHandler(this.ckbUseHL7Gateway_CheckedChanged);
            // 
            // hl7autoAccept
            // 
            this.hl7autoAccept.Name = "hl7autoAccept";
            this.hl7autoAccept.Location = new System.Drawing.Point(320, 22);
            this.hl7autoAccept.Size = new System.Drawing.Size(250, 24);
            // 
            // panelHL7
            // 
            this.panelHL7.Name = "panelHL7";
            this.panelHL7.Location = new System.Drawing.Point(0, 50);
            this.panelHL7.Size = new System.Drawing.Size(736, 84);
            this.panelHL7.Controls.Add(this.lblhl7useid);
            this.panelHL7.Controls.Add(this.txtHL7GatewayID);
            this.panelHL7.Controls.Add(this.lblhl7userdevicename);
            this.panelHL7.Controls.Add(this.txtHL7GatewayFacility);
            this.panelHL7.Controls.Add(this.lblhl7gatewayport);
            this.panelHL7.Controls.Add(this.txtHL7GatewayPort);
            this.panelHL7.Controls.Add(this.lblhl7codeType);
            this.panelHL7.Controls.Add(this.comboBox_Encoding);
            this.panelHL7.Controls.Add(this.lblhl7hisid);
            this.panelHL7.Controls.Add(this.txtHISID);
            this.panelHL7.Controls.Add(this.hl7hisname);
            this.panelHL7.Controls.Add(this.txtHISFacility);
            // 
            // lblhl7useid
            // 
            this.lblhl7useid.Name = "lblhl7useid";
            this.lblhl7useid.Location = new System.Drawing.Point(12, 3);
            this.lblhl7useid.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHL7GatewayID
            // 
            this.txtHL7GatewayID.Name = "txtHL7GatewayID";
            this.txtHL7GatewayID.Location = new System.Drawing.Point(136, 0);
            this.txtHL7GatewayID.Size = new System.Drawing.Size(170, 21);
            // 
            // lblhl7userdevicename
            // 
            this.lblhl7userdevicename.Name = "lblhl7userdevicename";
            this.lblhl7userdevicename.Location = new System.Drawing.Point(320, 3);
            this.lblhl7userdevicename.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHL7GatewayFacility
            // 
            this.txtHL7GatewayFacility.Name = "txtHL7GatewayFacility";
            this.txtHL7GatewayFacility.Location = new System.Drawing.Point(444, 0);
            this.txtHL7GatewayFacility.Size = new System.Drawing.Size(170, 21);
            // 
            // lblhl7gatewayport
            // 
            this.lblhl7gatewayport.Name = "lblhl7gatewayport";
            this.lblhl7gatewayport.Location = new System.Drawing.Point(12, 31);
            this.lblhl7gatewayport.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHL7GatewayPort
            // 
            this.txtHL7GatewayPort.Name = "txtHL7GatewayPort";
            this.txtHL7GatewayPort.Location = new System.Drawing.Point(136, 28);
            this.txtHL7GatewayPort.Size = new System.Drawing.Size(170, 21);
            // 
            // lblhl7codeType
            // 
            this.lblhl7codeType.Name = "lblhl7codeType";
            this.lblhl7codeType.Location = new System.Drawing.Point(320, 31);
            this.lblhl7codeType.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBox_Encoding
            // 
            this.comboBox_Encoding.Name = "comboBox_Encoding";
            this.comboBox_Encoding.Location = new System.Drawing.Point(444, 28);
            this.comboBox_Encoding.Size = new System.Drawing.Size(170, 21);
            // 
            // lblhl7hisid
            // 
            this.lblhl7hisid.Name = "lblhl7hisid";
            this.lblhl7hisid.Location = new System.Drawing.Point(12, 59);
            this.lblhl7hisid.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHISID
            // 
            this.txtHISID.Name = "txtHISID";
            this.txtHISID.Location = new System.Drawing.Point(136, 56);
            this.txtHISID.Size = new System.Drawing.Size(170, 21);
            // 
            // hl7hisname
            // 
            this.hl7hisname.Name = "hl7hisname";
            this.hl7hisname.Location = new System.Drawing.Point(320, 59);
            this.hl7hisname.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHISFacility
            // 
            this.txtHISFacility.Name = "txtHISFacility";
            this.txtHISFacility.Location = new System.Drawing.Point(444, 56);
            this.txtHISFacility.Size = new System.Drawing.Size(170, 21);
            // 
            // ixsanixGroupBox5
            // 
            this.ixsanixGroupBox5.Name = "ixsanixGroupBox5";
            this.ixsanixGroupBox5.Location = new System.Drawing.Point(6, 154);
            this.ixsanixGroupBox5.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox5.Controls.Add(this.lblHL7UploadHisIp);
            this.ixsanixGroupBox5.Controls.Add(this.txtHL7UploadHisIP);
            this.ixsanixGroupBox5.Controls.Add(this.lblhl7port);
            this.ixsanixGroupBox5.Controls.Add(this.txtHISPort);
            // 
            // lblHL7UploadHisIp
            // 
            this.lblHL7UploadHisIp.Name = "lblHL7UploadHisIp";
            this.lblHL7UploadHisIp.Location = new System.Drawing.Point(12, 25);
            this.lblHL7UploadHisIp.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHL7UploadHisIP
            // 
            this.txtHL7UploadHisIP.Name = "txtHL7UploadHisIP";
            this.txtHL7UploadHisIP.Location = new System.Drawing.Point(136, 22);
            this.txtHL7UploadHisIP.Size = new System.Drawing.Size(170, 23);
            // 
            // lblhl7port
            // 
            this.lblhl7port.Name = "lblhl7port";
            this.lblhl7port.Location = new System.Drawing.Point(320, 25);
            this.lblhl7port.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHISPort
            // 
            this.txtHISPort.Name = "txtHISPort";
            this.txtHISPort.Location = new System.Drawing.Point(444, 22);
            this.txtHISPort.Size = new System.Drawing.Size(170, 21);
            // 
            // ixsanixGroupBox4
            // 
            this.ixsanixGroupBox4.Name = "ixsanixGroupBox4";
            this.ixsanixGroupBox4.Location = new System.Drawing.Point(6, 218);
            this.ixsanixGroupBox4.Size = new System.Drawing.Size(740, 58);
            this.ixsanixGroupBox4.Controls.Add(this.lblhl7hisip);
            this.ixsanixGroupBox4.Controls.Add(this.txtHL7HisIP);
            this.ixsanixGroupBox4.Controls.Add(this.lblHL7QueryPort);
            this.ixsanixGroupBox4.Controls.Add(this.textHisQueryPort);
            // 
            // lblhl7hisip
            // 
            this.lblhl7hisip.Name = "lblhl7hisip";
            this.lblhl7hisip.Location = new System.Drawing.Point(12, 25);
            this.lblhl7hisip.Size = new System.Drawing.Size(120, 20);
            // 
            // txtHL7HisIP
            // 
            this.txtHL7HisIP.Name = "txtHL7HisIP";
            this.txtHL7HisIP.Location = new System.Drawing.Point(136, 22);
            this.txtHL7HisIP.Size = new System.Drawing.Size(170, 23);
            // 
            // lblHL7QueryPort
            // 
            this.lblHL7QueryPort.Name = "lblHL7QueryPort";
            this.lblHL7QueryPort.Location = new System.Drawing.Point(320, 25);
            this.lblHL7QueryPort.Size = new System.Drawing.Size(120, 20);
            // 
            // textHisQueryPort
            // 
            this.textHisQueryPort.Name = "textHisQueryPort";
            this.textHisQueryPort.Location = new System.Drawing.Point(444, 22);
            this.textHisQueryPort.Size = new System.Drawing.Size(170, 21);
            // 
            // hl7store
            // 
            this.hl7store.Name = "hl7store";
            this.hl7store.Location = new System.Drawing.Point(6, 282);
            this.hl7store.Size = new System.Drawing.Size(740, 58);
            this.hl7store.Controls.Add(this.chkHL7sampleStore);
            this.hl7store.Controls.Add(this.chkHL7DiagnoseStore);
            // 
            // chkHL7sampleStore
            // 
            this.chkHL7sampleStore.Name = "chkHL7sampleStore";
            this.chkHL7sampleStore.Location = new System.Drawing.Point(12, 22);
            this.chkHL7sampleStore.Size = new System.Drawing.Size(250, 24);
            // 
            // chkHL7DiagnoseStore
            // 
            this.chkHL7DiagnoseStore.Name = "chkHL7DiagnoseStore";
            this.chkHL7DiagnoseStore.Location = new System.Drawing.Point(320, 22);
            this.chkHL7DiagnoseStore.Size = new System.Drawing.Size(250, 24);
            // 
            // button_ok
            // 
            this.button_ok.Name = "button_ok";
            this.button_ok.Location = new System.Drawing.Point(666, 606);
            this.button_ok.Size = new System.Drawing.Size(110, 28);
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Location = new System.Drawing.Point(548, 606);
            this.button_cancel.Size = new System.Drawing.Size(110, 28);
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // SettingDialog
            // 
            this.ClientSize = new System.Drawing.Size(784, 640);
            this.Controls.Add(this.tabControlCommon);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.CancelButton = this.button_cancel;
            this.Name = "SettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SettingDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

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
