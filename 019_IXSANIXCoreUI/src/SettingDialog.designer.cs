using System;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    partial class SettingDialog
    {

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
        /// Creates the controls that the dialog's code uses, one tab page per setting group;
        /// their texts are set by ReloadControlStringForLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlCommon = new IXSANIX.Core.Controls.IXSANIXTabControl();
            this.tabPage_basicSetting = new System.Windows.Forms.TabPage();
            this.label_registedMinute = new System.Windows.Forms.Label();
            this.button_ok = new IXSANIX.Core.Controls.IXSANIXButton();
            this.button_cancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tabPage_otherSetting = new System.Windows.Forms.TabPage();
            this.lblCustomTitle = new System.Windows.Forms.Label();
            this.textBox_CustomTitle = new System.Windows.Forms.TextBox();
            this.linkLabel_AddLogo = new System.Windows.Forms.LinkLabel();
            this.btnSettingPassword = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tabPageDicomWorklist = new System.Windows.Forms.TabPage();
            this.tabPageGdt = new System.Windows.Forms.TabPage();
            this.gbGDToutputSet = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.chkStartGDT = new System.Windows.Forms.CheckBox();
            this.chkOutputdiagnose = new System.Windows.Forms.CheckBox();
            this.chkOutputSample = new System.Windows.Forms.CheckBox();
            this.txtEDPName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtECGName = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtOutputFileName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtInputFileName = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnGdtBrowse = new IXSANIX.Core.Controls.IXSANIXButton();
            this.txtGdtPath = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPageBarCode = new System.Windows.Forms.TabPage();
            this.gbBarCode = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.txtDayS = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtMonthS = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtYearS = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtWomanCode = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtSexE = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtFamilyNameE = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtNameE = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtIdE = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtManCode = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtSexS = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtFamilyNameS = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtNameS = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtIdS = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.chkStartBarcode = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtDayE = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtMonthE = new System.Windows.Forms.TextBox();
            this.txtYearE = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cboDevicePort = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tabPageCommunicationSetting = new System.Windows.Forms.TabPage();
            this.groupBoxVoiceSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.labelPromptVoiceType = new System.Windows.Forms.Label();
            this.comboBox_PromptVoiceType = new System.Windows.Forms.ComboBox();
            this.ixsanixGroupBoxCommunicationSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.labelPromptSpan = new System.Windows.Forms.Label();
            this.comboBox_PromptSpan = new System.Windows.Forms.ComboBox();
            this.checkBox_BatchDiagnose = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoAnalyse = new System.Windows.Forms.CheckBox();
            this.tabPageFileOutput = new System.Windows.Forms.TabPage();
            this.ixsanixGroupBox7 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbSCPOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.ckbSCPOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.ckbCompress = new System.Windows.Forms.CheckBox();
            this.groupBox_FileName = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_FileNameE = new System.Windows.Forms.ComboBox();
            this.comboBox_FileNameD = new System.Windows.Forms.ComboBox();
            this.comboBox_FileNameC = new System.Windows.Forms.ComboBox();
            this.comboBox_FileNameB = new System.Windows.Forms.ComboBox();
            this.comboBox_FileNameA = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ixsanixGroupBox8 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbPDFOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.ckbPDFOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBoxOutputType = new System.Windows.Forms.ComboBox();
            this.ixsanixGroupBox9 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbFDAXMLOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.ckbFDAXMLOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox10 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckbDICOMOutputWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.ckbDICOMOutputAfterSample = new System.Windows.Forms.CheckBox();
            this.btnOutputPath = new IXSANIX.Core.Controls.IXSANIXButton();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.txtOutputPath = new System.Windows.Forms.TextBox();
            this.groupBox_DateTimeSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.comboBox_Date = new System.Windows.Forms.ComboBox();
            this.label_Date = new System.Windows.Forms.Label();
            this.comboBox_Time = new System.Windows.Forms.ComboBox();
            this.label_Time = new System.Windows.Forms.Label();
            this.ixsanixGroupBox12 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ixsanixGroupBox11 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.lblCustom2 = new System.Windows.Forms.Label();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.lblReport = new System.Windows.Forms.Label();
            this.txtCustom2 = new System.Windows.Forms.TextBox();
            this.txtCustom1 = new System.Windows.Forms.TextBox();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.rdoBuildIDAuto = new System.Windows.Forms.RadioButton();
            this.rdoBuildIDAccumulative = new System.Windows.Forms.RadioButton();
            this.rdoBuildIDManual = new System.Windows.Forms.RadioButton();
            this.txtPostfix = new System.Windows.Forms.TextBox();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.rdoLocal = new System.Windows.Forms.RadioButton();
            this.butBasicSet = new IXSANIX.Core.Controls.IXSANIXButton();
            this.cmbPressureUnit = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbHeightUnit = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSettingImport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnSettingExport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnadvancedSet = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnPrintSetting = new IXSANIX.Core.Controls.IXSANIXButton();
            this.cmbWeightUnit = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.gbSort = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.ixsanixGroupBox13 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.comboBoxCustom1 = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.comboBoxCustom2 = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chkExam = new System.Windows.Forms.CheckBox();
            this.chkRegister = new System.Windows.Forms.CheckBox();
            this.chkMsgBox = new System.Windows.Forms.CheckBox();
            this.chkFlash = new System.Windows.Forms.CheckBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox14 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.rad001 = new System.Windows.Forms.RadioButton();
            this.radget = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAllEnable = new System.Windows.Forms.CheckBox();
            this.chkRegisterEnable = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.ckbDeliveryWhenDiagnose = new System.Windows.Forms.CheckBox();
            this.tabPage_displaySetting = new System.Windows.Forms.TabPage();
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
            this.ixsanixGroupBox16 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.checkBox_AuotoRegister = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoExamination = new System.Windows.Forms.CheckBox();
            this.checkBox_autoPrint = new System.Windows.Forms.CheckBox();
            this.ckb_ShowRegisterBeforeExam = new System.Windows.Forms.CheckBox();
            this.btnActive = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ckbIsDistinguishDataSource = new System.Windows.Forms.CheckBox();
            this.labele_min = new System.Windows.Forms.Label();
            this.nudEndMM = new System.Windows.Forms.NumericUpDown();
            this.labeld = new System.Windows.Forms.Label();
            this.nudEndHH = new System.Windows.Forms.NumericUpDown();
            this.labelc = new System.Windows.Forms.Label();
            this.nudBeginMM = new System.Windows.Forms.NumericUpDown();
            this.labelb = new System.Windows.Forms.Label();
            this.nudBeginHH = new System.Windows.Forms.NumericUpDown();
            this.labela = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.chkSendSms = new System.Windows.Forms.CheckBox();
            this.chkCustom1 = new System.Windows.Forms.CheckBox();
            this.chkCustom2 = new System.Windows.Forms.CheckBox();
            this.btninit = new IXSANIX.Core.Controls.IXSANIXButton();
            this.textBox_registedList = new System.Windows.Forms.TextBox();
            this.txtAll = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkok = new System.Windows.Forms.CheckBox();
            this.chkER = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.pnlstore = new System.Windows.Forms.Panel();
            this.storePort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtclientae_H = new System.Windows.Forms.TextBox();
            this.lblservice_c = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.storeAE = new System.Windows.Forms.TextBox();
            this.btnECHO = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label9 = new System.Windows.Forms.Label();
            this.lblservice_s = new System.Windows.Forms.Label();
            this.storeIp = new IXSANIX.Core.Controls.IpBox();
            this.chkstore = new System.Windows.Forms.CheckBox();
            this.chksampleStore = new System.Windows.Forms.CheckBox();
            this.chkDiagnoseStore = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox3 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblrefresh = new System.Windows.Forms.Label();
            this.txtrefresh = new System.Windows.Forms.TextBox();
            this.pnlworklist = new System.Windows.Forms.Panel();
            this.txtDicomWorklistPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtdownloadcount = new System.Windows.Forms.TextBox();
            this.txtclientae_C = new System.Windows.Forms.TextBox();
            this.lblclient_c = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkautoworklist = new System.Windows.Forms.CheckBox();
            this.btnworklist = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDicomWorklistAE = new System.Windows.Forms.TextBox();
            this.txtworklistIp = new IXSANIX.Core.Controls.IpBox();
            this.lblclient_S = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ckbUseDicomWorklist = new System.Windows.Forms.CheckBox();
            this.tabPageHL7Setting = new System.Windows.Forms.TabPage();
            this.ckbUseHL7Gateway = new System.Windows.Forms.CheckBox();
            this.panelHL7 = new System.Windows.Forms.Panel();
            this.lblhl7codeType = new System.Windows.Forms.Label();
            this.comboBox_Encoding = new System.Windows.Forms.ComboBox();
            this.txtHL7GatewayFacility = new System.Windows.Forms.TextBox();
            this.lblhl7userdevicename = new System.Windows.Forms.Label();
            this.txtHL7GatewayID = new System.Windows.Forms.TextBox();
            this.lblhl7useid = new System.Windows.Forms.Label();
            this.txtHISFacility = new System.Windows.Forms.TextBox();
            this.hl7hisname = new System.Windows.Forms.Label();
            this.txtHISID = new System.Windows.Forms.TextBox();
            this.lblhl7hisid = new System.Windows.Forms.Label();
            this.txtHL7GatewayPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblhl7gatewayport = new System.Windows.Forms.Label();
            this.txtHISPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblhl7port = new System.Windows.Forms.Label();
            this.lblhl7hisip = new System.Windows.Forms.Label();
            this.txtHL7HisIP = new IXSANIX.Core.Controls.IpBox();
            this.lblcusotmer1 = new System.Windows.Forms.Label();
            this.lblcustomer2 = new System.Windows.Forms.Label();
            this.txtcusomter1_st = new System.Windows.Forms.TextBox();
            this.txtcusomter1_ed = new System.Windows.Forms.TextBox();
            this.txtcusomter2_st = new System.Windows.Forms.TextBox();
            this.txtcusomter2_ed = new System.Windows.Forms.TextBox();
            this.gbskin = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.cboskin = new System.Windows.Forms.ComboBox();
            this.hl7store = new System.Windows.Forms.GroupBox();
            this.chkHL7sampleStore = new System.Windows.Forms.CheckBox();
            this.chkHL7DiagnoseStore = new System.Windows.Forms.CheckBox();
            this.hl7autoAccept = new System.Windows.Forms.CheckBox();
            this.groupBoxHL7Gateway = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckcheckmsg = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_ExamOrd = new System.Windows.Forms.CheckBox();
            this.nudExamOrd = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label_CommunicationPort = new System.Windows.Forms.Label();
            this.comboBox_CommunicationPort = new System.Windows.Forms.ComboBox();
            this.lblLeadSquence = new System.Windows.Forms.Label();
            this.cboLeadSquence = new System.Windows.Forms.ComboBox();
            this.label_com = new System.Windows.Forms.Label();
            this.ckSynEcgTime = new System.Windows.Forms.CheckBox();
            this.comboBox_ExamDevice = new System.Windows.Forms.ComboBox();
            this.labelExamDevice = new System.Windows.Forms.Label();
            this.comboBox_TypeFromECG = new System.Windows.Forms.ComboBox();
            this.label_TypeFromECG = new System.Windows.Forms.Label();
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.ixsanixGroupBoxFunctionAndAlgorithm = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.comboBoxAdvanceDiag = new System.Windows.Forms.ComboBox();
            this.labelAdvanceAutoDiag = new System.Windows.Forms.Label();
            this.comboBoxNormalDiag = new System.Windows.Forms.ComboBox();
            this.labelNormalAutoDiag = new System.Windows.Forms.Label();
            this.comboBoxDicomReportType = new System.Windows.Forms.ComboBox();
            this.labelDicomReportType = new System.Windows.Forms.Label();
            this.ckbAlwaysMatch = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBox2 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.rad7Bit = new System.Windows.Forms.RadioButton();
            this.radIBM437 = new System.Windows.Forms.RadioButton();
            this.radANSI = new System.Windows.Forms.RadioButton();
            this.chkAutoPrintAfterSample = new System.Windows.Forms.CheckBox();
            this.ixsanixGroupBoxStorageCommitment = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckBUseStorageCommit = new System.Windows.Forms.CheckBox();
            this.txtStorageCommitClientAE = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtStorageCommitIp = new IXSANIX.Core.Controls.IpBox();
            this.txtStorageCommitAEHead = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtStorageCommitPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.label56 = new System.Windows.Forms.Label();
            this.ixsanixGroupBoxMPPS = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ckBUseMPPS = new System.Windows.Forms.CheckBox();
            this.txtMPPSClientAE = new System.Windows.Forms.TextBox();
            this.txtMPPSPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.label51 = new System.Windows.Forms.Label();
            this.txtMPPSIp = new IXSANIX.Core.Controls.IpBox();
            this.txtMPPSAE = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.ckbCreateECGSR = new System.Windows.Forms.CheckBox();
            this.panelMPPS = new System.Windows.Forms.Panel();
            this.panelStorageCommitment = new System.Windows.Forms.Panel();
            this.btnEchoStorage = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnEchoMPPS = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixButtonImportCertificate = new IXSANIX.Core.Controls.IXSANIXButton();
            this.lblHL7UploadHisIp = new System.Windows.Forms.Label();
            this.txtHL7UploadHisIP = new IXSANIX.Core.Controls.IpBox();
            this.ixsanixGroupBox5 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.ixsanixGroupBox4 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.textHisQueryPort = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblHL7QueryPort = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tabControlCommon
            // 
            this.tabControlCommon.Name = "tabControlCommon";
            this.tabControlCommon.Location = new System.Drawing.Point(0, 0);
            this.tabControlCommon.Size = new System.Drawing.Size(784, 560);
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
            this.tabPage_basicSetting.Controls.Add(this.linkLabel_AddLogo);
            this.tabPage_basicSetting.Controls.Add(this.ixsanixGroupBox12);
            this.tabPage_basicSetting.Controls.Add(this.ixsanixGroupBox11);
            this.tabPage_basicSetting.Controls.Add(this.lblCustom2);
            this.tabPage_basicSetting.Controls.Add(this.lblCustom1);
            this.tabPage_basicSetting.Controls.Add(this.gbSort);
            this.tabPage_basicSetting.Controls.Add(this.checkBox2);
            this.tabPage_basicSetting.Controls.Add(this.checkBox1);
            // 
            // label_registedMinute
            // 
            this.label_registedMinute.Name = "label_registedMinute";
            this.label_registedMinute.Location = new System.Drawing.Point(6, 22);
            this.label_registedMinute.Size = new System.Drawing.Size(160, 23);
            // 
            // button_ok
            // 
            this.button_ok.Name = "button_ok";
            this.button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Name = "button_cancel";
            // 
            // tabPage_otherSetting
            // 
            this.tabPage_otherSetting.Name = "tabPage_otherSetting";
            this.tabPage_otherSetting.AutoScroll = true;
            this.tabPage_otherSetting.Controls.Add(this.textBox_CustomTitle);
            this.tabPage_otherSetting.Controls.Add(this.groupBox1);
            this.tabPage_otherSetting.Controls.Add(this.groupBox_DateTimeSetting);
            // 
            // lblCustomTitle
            // 
            this.lblCustomTitle.Name = "lblCustomTitle";
            this.lblCustomTitle.Location = new System.Drawing.Point(6, 6);
            this.lblCustomTitle.Size = new System.Drawing.Size(160, 23);
            // 
            // textBox_CustomTitle
            // 
            this.textBox_CustomTitle.Name = "textBox_CustomTitle";
            this.textBox_CustomTitle.Location = new System.Drawing.Point(6, 6);
            this.textBox_CustomTitle.Size = new System.Drawing.Size(160, 21);
            this.textBox_CustomTitle.TextChanged += new System.EventHandler(this.textBox_CustomTitle_TextChanged);
            // 
            // linkLabel_AddLogo
            // 
            this.linkLabel_AddLogo.Name = "linkLabel_AddLogo";
            this.linkLabel_AddLogo.Location = new System.Drawing.Point(172, 6);
            this.linkLabel_AddLogo.Size = new System.Drawing.Size(160, 23);
            this.linkLabel_AddLogo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_AddLogo_LinkClicked);
            // 
            // btnSettingPassword
            // 
            this.btnSettingPassword.Name = "btnSettingPassword";
            this.btnSettingPassword.Location = new System.Drawing.Point(6, 22);
            this.btnSettingPassword.Size = new System.Drawing.Size(110, 28);
            this.btnSettingPassword.Click += new System.EventHandler(this.btnSettingPassword_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(6, 33);
            this.groupBox1.Size = new System.Drawing.Size(728, 58);
            this.groupBox1.Controls.Add(this.btnSettingPassword);
            this.groupBox1.Controls.Add(this.btnSettingImport);
            this.groupBox1.Controls.Add(this.btnSettingExport);
            this.groupBox1.Controls.Add(this.btnadvancedSet);
            this.groupBox1.Controls.Add(this.btnPrintSetting);
            this.groupBox1.Controls.Add(this.btnActive);
            // 
            // tabPageDicomWorklist
            // 
            this.tabPageDicomWorklist.Name = "tabPageDicomWorklist";
            this.tabPageDicomWorklist.AutoScroll = true;
            this.tabPageDicomWorklist.Controls.Add(this.ixsanixGroupBox1);
            this.tabPageDicomWorklist.Controls.Add(this.ixsanixGroupBox3);
            // 
            // tabPageGdt
            // 
            this.tabPageGdt.Name = "tabPageGdt";
            this.tabPageGdt.AutoScroll = true;
            this.tabPageGdt.Controls.Add(this.gbGDToutputSet);
            this.tabPageGdt.Controls.Add(this.chkStartGDT);
            this.tabPageGdt.Controls.Add(this.ixsanixGroupBox14);
            this.tabPageGdt.Controls.Add(this.ixsanixGroupBox2);
            // 
            // gbGDToutputSet
            // 
            this.gbGDToutputSet.Name = "gbGDToutputSet";
            this.gbGDToutputSet.Location = new System.Drawing.Point(6, 6);
            this.gbGDToutputSet.Size = new System.Drawing.Size(728, 146);
            this.gbGDToutputSet.Controls.Add(this.chkOutputdiagnose);
            this.gbGDToutputSet.Controls.Add(this.chkOutputSample);
            this.gbGDToutputSet.Controls.Add(this.txtEDPName);
            this.gbGDToutputSet.Controls.Add(this.label24);
            this.gbGDToutputSet.Controls.Add(this.txtECGName);
            this.gbGDToutputSet.Controls.Add(this.label23);
            this.gbGDToutputSet.Controls.Add(this.txtOutputFileName);
            this.gbGDToutputSet.Controls.Add(this.label22);
            this.gbGDToutputSet.Controls.Add(this.txtInputFileName);
            this.gbGDToutputSet.Controls.Add(this.label21);
            this.gbGDToutputSet.Controls.Add(this.btnGdtBrowse);
            this.gbGDToutputSet.Controls.Add(this.txtGdtPath);
            this.gbGDToutputSet.Controls.Add(this.label20);
            // 
            // chkStartGDT
            // 
            this.chkStartGDT.Name = "chkStartGDT";
            this.chkStartGDT.Location = new System.Drawing.Point(6, 158);
            this.chkStartGDT.Size = new System.Drawing.Size(220, 24);
            this.chkStartGDT.CheckedChanged += new System.EventHandler(this.chkStartGDT_CheckedChanged);
            // 
            // chkOutputdiagnose
            // 
            this.chkOutputdiagnose.Name = "chkOutputdiagnose";
            this.chkOutputdiagnose.Location = new System.Drawing.Point(6, 22);
            this.chkOutputdiagnose.Size = new System.Drawing.Size(220, 24);
            // 
            // chkOutputSample
            // 
            this.chkOutputSample.Name = "chkOutputSample";
            this.chkOutputSample.Location = new System.Drawing.Point(232, 22);
            this.chkOutputSample.Size = new System.Drawing.Size(220, 24);
            // 
            // txtEDPName
            // 
            this.txtEDPName.Name = "txtEDPName";
            this.txtEDPName.Location = new System.Drawing.Point(458, 22);
            this.txtEDPName.Size = new System.Drawing.Size(160, 21);
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(6, 52);
            this.label24.Size = new System.Drawing.Size(160, 23);
            // 
            // txtECGName
            // 
            this.txtECGName.Name = "txtECGName";
            this.txtECGName.Location = new System.Drawing.Point(172, 52);
            this.txtECGName.Size = new System.Drawing.Size(160, 21);
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(338, 52);
            this.label23.Size = new System.Drawing.Size(160, 23);
            // 
            // txtOutputFileName
            // 
            this.txtOutputFileName.Name = "txtOutputFileName";
            this.txtOutputFileName.Location = new System.Drawing.Point(504, 52);
            this.txtOutputFileName.Size = new System.Drawing.Size(160, 21);
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(6, 81);
            this.label22.Size = new System.Drawing.Size(160, 23);
            // 
            // txtInputFileName
            // 
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.Location = new System.Drawing.Point(172, 81);
            this.txtInputFileName.Size = new System.Drawing.Size(160, 21);
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(338, 81);
            this.label21.Size = new System.Drawing.Size(160, 23);
            // 
            // btnGdtBrowse
            // 
            this.btnGdtBrowse.Name = "btnGdtBrowse";
            this.btnGdtBrowse.Location = new System.Drawing.Point(504, 81);
            this.btnGdtBrowse.Size = new System.Drawing.Size(110, 28);
            this.btnGdtBrowse.Click += new System.EventHandler(this.btnGdtBrowse_Click);
            // 
            // txtGdtPath
            // 
            this.txtGdtPath.Name = "txtGdtPath";
            this.txtGdtPath.Location = new System.Drawing.Point(6, 115);
            this.txtGdtPath.Size = new System.Drawing.Size(160, 21);
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(172, 115);
            this.label20.Size = new System.Drawing.Size(160, 23);
            // 
            // tabPageBarCode
            // 
            this.tabPageBarCode.Name = "tabPageBarCode";
            this.tabPageBarCode.AutoScroll = true;
            this.tabPageBarCode.Controls.Add(this.gbBarCode);
            this.tabPageBarCode.Controls.Add(this.label37);
            this.tabPageBarCode.Controls.Add(this.label38);
            this.tabPageBarCode.Controls.Add(this.label39);
            this.tabPageBarCode.Controls.Add(this.label30);
            this.tabPageBarCode.Controls.Add(this.label25);
            this.tabPageBarCode.Controls.Add(this.label26);
            this.tabPageBarCode.Controls.Add(this.label27);
            this.tabPageBarCode.Controls.Add(this.label28);
            this.tabPageBarCode.Controls.Add(this.label29);
            this.tabPageBarCode.Controls.Add(this.chkStartBarcode);
            this.tabPageBarCode.Controls.Add(this.label48);
            this.tabPageBarCode.Controls.Add(this.label49);
            this.tabPageBarCode.Controls.Add(this.label50);
            this.tabPageBarCode.Controls.Add(this.label47);
            this.tabPageBarCode.Controls.Add(this.label46);
            this.tabPageBarCode.Controls.Add(this.label45);
            this.tabPageBarCode.Controls.Add(this.label35);
            this.tabPageBarCode.Controls.Add(this.btninit);
            this.tabPageBarCode.Controls.Add(this.lblcusotmer1);
            this.tabPageBarCode.Controls.Add(this.lblcustomer2);
            // 
            // gbBarCode
            // 
            this.gbBarCode.Name = "gbBarCode";
            this.gbBarCode.Location = new System.Drawing.Point(6, 6);
            this.gbBarCode.Size = new System.Drawing.Size(728, 194);
            this.gbBarCode.Text = "Barcode";
            this.gbBarCode.Controls.Add(this.txtDayS);
            this.gbBarCode.Controls.Add(this.txtMonthS);
            this.gbBarCode.Controls.Add(this.txtYearS);
            this.gbBarCode.Controls.Add(this.txtWomanCode);
            this.gbBarCode.Controls.Add(this.txtSexE);
            this.gbBarCode.Controls.Add(this.label31);
            this.gbBarCode.Controls.Add(this.txtFamilyNameE);
            this.gbBarCode.Controls.Add(this.label32);
            this.gbBarCode.Controls.Add(this.txtNameE);
            this.gbBarCode.Controls.Add(this.label33);
            this.gbBarCode.Controls.Add(this.txtIdE);
            this.gbBarCode.Controls.Add(this.label34);
            this.gbBarCode.Controls.Add(this.txtManCode);
            this.gbBarCode.Controls.Add(this.txtSexS);
            this.gbBarCode.Controls.Add(this.txtFamilyNameS);
            this.gbBarCode.Controls.Add(this.txtNameS);
            this.gbBarCode.Controls.Add(this.txtIdS);
            this.gbBarCode.Controls.Add(this.txtDayE);
            this.gbBarCode.Controls.Add(this.label42);
            this.gbBarCode.Controls.Add(this.txtMonthE);
            this.gbBarCode.Controls.Add(this.txtYearE);
            this.gbBarCode.Controls.Add(this.label44);
            this.gbBarCode.Controls.Add(this.cboDevicePort);
            // 
            // txtDayS
            // 
            this.txtDayS.Name = "txtDayS";
            this.txtDayS.Location = new System.Drawing.Point(6, 22);
            this.txtDayS.Size = new System.Drawing.Size(160, 21);
            this.txtDayS.TextChanged += new System.EventHandler(this.txtDayS_TextChanged);
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Location = new System.Drawing.Point(6, 206);
            this.label37.Size = new System.Drawing.Size(160, 23);
            // 
            // txtMonthS
            // 
            this.txtMonthS.Name = "txtMonthS";
            this.txtMonthS.Location = new System.Drawing.Point(172, 22);
            this.txtMonthS.Size = new System.Drawing.Size(160, 21);
            this.txtMonthS.TextChanged += new System.EventHandler(this.txtMonthS_TextChanged);
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(172, 206);
            this.label38.Size = new System.Drawing.Size(160, 23);
            // 
            // txtYearS
            // 
            this.txtYearS.Name = "txtYearS";
            this.txtYearS.Location = new System.Drawing.Point(338, 22);
            this.txtYearS.Size = new System.Drawing.Size(160, 21);
            this.txtYearS.TextChanged += new System.EventHandler(this.txtYearS_TextChanged);
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Location = new System.Drawing.Point(338, 206);
            this.label39.Size = new System.Drawing.Size(160, 23);
            // 
            // txtWomanCode
            // 
            this.txtWomanCode.Name = "txtWomanCode";
            this.txtWomanCode.Location = new System.Drawing.Point(504, 22);
            this.txtWomanCode.Size = new System.Drawing.Size(160, 21);
            this.txtWomanCode.TextChanged += new System.EventHandler(this.txtWomanCode_TextChanged);
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(504, 206);
            this.label30.Size = new System.Drawing.Size(160, 23);
            // 
            // txtSexE
            // 
            this.txtSexE.Name = "txtSexE";
            this.txtSexE.Location = new System.Drawing.Point(6, 49);
            this.txtSexE.Size = new System.Drawing.Size(160, 21);
            this.txtSexE.TextChanged += new System.EventHandler(this.txtSexE_TextChanged);
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(172, 49);
            this.label31.Size = new System.Drawing.Size(160, 23);
            this.label31.Text = "~";
            // 
            // txtFamilyNameE
            // 
            this.txtFamilyNameE.Name = "txtFamilyNameE";
            this.txtFamilyNameE.Location = new System.Drawing.Point(338, 49);
            this.txtFamilyNameE.Size = new System.Drawing.Size(160, 21);
            this.txtFamilyNameE.TextChanged += new System.EventHandler(this.txtFamilyNameE_TextChanged);
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(504, 49);
            this.label32.Size = new System.Drawing.Size(160, 23);
            this.label32.Text = "~";
            // 
            // txtNameE
            // 
            this.txtNameE.Name = "txtNameE";
            this.txtNameE.Location = new System.Drawing.Point(6, 78);
            this.txtNameE.Size = new System.Drawing.Size(160, 21);
            this.txtNameE.TextChanged += new System.EventHandler(this.txtNameE_TextChanged);
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(172, 78);
            this.label33.Size = new System.Drawing.Size(160, 23);
            this.label33.Text = "~";
            // 
            // txtIdE
            // 
            this.txtIdE.Name = "txtIdE";
            this.txtIdE.Location = new System.Drawing.Point(338, 78);
            this.txtIdE.Size = new System.Drawing.Size(160, 21);
            this.txtIdE.TextChanged += new System.EventHandler(this.txtIdE_TextChanged);
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Location = new System.Drawing.Point(504, 78);
            this.label34.Size = new System.Drawing.Size(160, 23);
            this.label34.Text = "~";
            // 
            // txtManCode
            // 
            this.txtManCode.Name = "txtManCode";
            this.txtManCode.Location = new System.Drawing.Point(6, 107);
            this.txtManCode.Size = new System.Drawing.Size(160, 21);
            this.txtManCode.TextChanged += new System.EventHandler(this.txtManCode_TextChanged);
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Location = new System.Drawing.Point(6, 235);
            this.label25.Size = new System.Drawing.Size(160, 23);
            // 
            // txtSexS
            // 
            this.txtSexS.Name = "txtSexS";
            this.txtSexS.Location = new System.Drawing.Point(172, 107);
            this.txtSexS.Size = new System.Drawing.Size(160, 21);
            this.txtSexS.TextChanged += new System.EventHandler(this.txtSexS_TextChanged);
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(172, 235);
            this.label26.Size = new System.Drawing.Size(160, 23);
            // 
            // txtFamilyNameS
            // 
            this.txtFamilyNameS.Name = "txtFamilyNameS";
            this.txtFamilyNameS.Location = new System.Drawing.Point(338, 107);
            this.txtFamilyNameS.Size = new System.Drawing.Size(160, 21);
            this.txtFamilyNameS.TextChanged += new System.EventHandler(this.txtFamilyNameS_TextChanged);
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Location = new System.Drawing.Point(338, 235);
            this.label27.Size = new System.Drawing.Size(160, 23);
            // 
            // txtNameS
            // 
            this.txtNameS.Name = "txtNameS";
            this.txtNameS.Location = new System.Drawing.Point(504, 107);
            this.txtNameS.Size = new System.Drawing.Size(160, 21);
            this.txtNameS.TextChanged += new System.EventHandler(this.txtNameS_TextChanged);
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(504, 235);
            this.label28.Size = new System.Drawing.Size(160, 23);
            // 
            // txtIdS
            // 
            this.txtIdS.Name = "txtIdS";
            this.txtIdS.Location = new System.Drawing.Point(6, 134);
            this.txtIdS.Size = new System.Drawing.Size(160, 21);
            this.txtIdS.TextChanged += new System.EventHandler(this.txtIdS_TextChanged);
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(6, 264);
            this.label29.Size = new System.Drawing.Size(160, 23);
            // 
            // chkStartBarcode
            // 
            this.chkStartBarcode.Name = "chkStartBarcode";
            this.chkStartBarcode.Location = new System.Drawing.Point(172, 264);
            this.chkStartBarcode.Size = new System.Drawing.Size(220, 24);
            this.chkStartBarcode.CheckedChanged += new System.EventHandler(this.chkStartBarcode_CheckedChanged);
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Location = new System.Drawing.Point(398, 264);
            this.label48.Size = new System.Drawing.Size(160, 23);
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Location = new System.Drawing.Point(564, 264);
            this.label49.Size = new System.Drawing.Size(160, 23);
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Location = new System.Drawing.Point(6, 294);
            this.label50.Size = new System.Drawing.Size(160, 23);
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Location = new System.Drawing.Point(172, 294);
            this.label47.Size = new System.Drawing.Size(160, 23);
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(338, 294);
            this.label46.Size = new System.Drawing.Size(160, 23);
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(504, 294);
            this.label45.Size = new System.Drawing.Size(160, 23);
            // 
            // txtDayE
            // 
            this.txtDayE.Name = "txtDayE";
            this.txtDayE.Location = new System.Drawing.Point(172, 134);
            this.txtDayE.Size = new System.Drawing.Size(160, 21);
            this.txtDayE.TextChanged += new System.EventHandler(this.txtDayE_TextChanged);
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Location = new System.Drawing.Point(338, 134);
            this.label42.Size = new System.Drawing.Size(160, 23);
            this.label42.Text = "~";
            // 
            // txtMonthE
            // 
            this.txtMonthE.Name = "txtMonthE";
            this.txtMonthE.Location = new System.Drawing.Point(504, 134);
            this.txtMonthE.Size = new System.Drawing.Size(160, 21);
            this.txtMonthE.TextChanged += new System.EventHandler(this.txtMonthE_TextChanged);
            // 
            // txtYearE
            // 
            this.txtYearE.Name = "txtYearE";
            this.txtYearE.Location = new System.Drawing.Point(6, 163);
            this.txtYearE.Size = new System.Drawing.Size(160, 21);
            this.txtYearE.TextChanged += new System.EventHandler(this.txtYearE_TextChanged);
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Location = new System.Drawing.Point(172, 163);
            this.label44.Size = new System.Drawing.Size(160, 23);
            this.label44.Text = "~";
            // 
            // cboDevicePort
            // 
            this.cboDevicePort.Name = "cboDevicePort";
            this.cboDevicePort.Location = new System.Drawing.Point(338, 163);
            this.cboDevicePort.Size = new System.Drawing.Size(160, 21);
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(6, 323);
            this.label35.Size = new System.Drawing.Size(160, 23);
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
            this.groupBoxVoiceSetting.Size = new System.Drawing.Size(728, 172);
            this.groupBoxVoiceSetting.Controls.Add(this.labelPromptVoiceType);
            this.groupBoxVoiceSetting.Controls.Add(this.comboBox_PromptVoiceType);
            this.groupBoxVoiceSetting.Controls.Add(this.labelPromptSpan);
            this.groupBoxVoiceSetting.Controls.Add(this.chkExam);
            this.groupBoxVoiceSetting.Controls.Add(this.chkRegister);
            this.groupBoxVoiceSetting.Controls.Add(this.chkMsgBox);
            this.groupBoxVoiceSetting.Controls.Add(this.chkFlash);
            this.groupBoxVoiceSetting.Controls.Add(this.chkSound);
            this.groupBoxVoiceSetting.Controls.Add(this.labele_min);
            this.groupBoxVoiceSetting.Controls.Add(this.labeld);
            this.groupBoxVoiceSetting.Controls.Add(this.labelc);
            this.groupBoxVoiceSetting.Controls.Add(this.labelb);
            this.groupBoxVoiceSetting.Controls.Add(this.labela);
            this.groupBoxVoiceSetting.Controls.Add(this.checkBox4);
            this.groupBoxVoiceSetting.Controls.Add(this.chkSendSms);
            this.groupBoxVoiceSetting.Controls.Add(this.chkok);
            // 
            // labelPromptVoiceType
            // 
            this.labelPromptVoiceType.Name = "labelPromptVoiceType";
            this.labelPromptVoiceType.Location = new System.Drawing.Point(6, 22);
            this.labelPromptVoiceType.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBox_PromptVoiceType
            // 
            this.comboBox_PromptVoiceType.Name = "comboBox_PromptVoiceType";
            this.comboBox_PromptVoiceType.Location = new System.Drawing.Point(172, 22);
            this.comboBox_PromptVoiceType.Size = new System.Drawing.Size(160, 21);
            // 
            // ixsanixGroupBoxCommunicationSetting
            // 
            this.ixsanixGroupBoxCommunicationSetting.Name = "ixsanixGroupBoxCommunicationSetting";
            this.ixsanixGroupBoxCommunicationSetting.Location = new System.Drawing.Point(6, 184);
            this.ixsanixGroupBoxCommunicationSetting.Size = new System.Drawing.Size(728, 113);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.comboBox_PromptSpan);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.ckbIsDistinguishDataSource);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.label_CommunicationPort);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.lblLeadSquence);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.labelExamDevice);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.label_TypeFromECG);
            this.ixsanixGroupBoxCommunicationSetting.Controls.Add(this.ckbAlwaysMatch);
            // 
            // labelPromptSpan
            // 
            this.labelPromptSpan.Name = "labelPromptSpan";
            this.labelPromptSpan.Location = new System.Drawing.Point(338, 22);
            this.labelPromptSpan.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBox_PromptSpan
            // 
            this.comboBox_PromptSpan.Name = "comboBox_PromptSpan";
            this.comboBox_PromptSpan.Location = new System.Drawing.Point(6, 22);
            this.comboBox_PromptSpan.Size = new System.Drawing.Size(160, 21);
            this.comboBox_PromptSpan.SelectedIndexChanged += new System.EventHandler(this.comboBox_PromptSpan_SelectedIndexChanged);
            // 
            // checkBox_BatchDiagnose
            // 
            this.checkBox_BatchDiagnose.Name = "checkBox_BatchDiagnose";
            this.checkBox_BatchDiagnose.Location = new System.Drawing.Point(6, 22);
            this.checkBox_BatchDiagnose.Size = new System.Drawing.Size(220, 24);
            // 
            // checkBox_AutoAnalyse
            // 
            this.checkBox_AutoAnalyse.Name = "checkBox_AutoAnalyse";
            this.checkBox_AutoAnalyse.Location = new System.Drawing.Point(232, 22);
            this.checkBox_AutoAnalyse.Size = new System.Drawing.Size(220, 24);
            // 
            // tabPageFileOutput
            // 
            this.tabPageFileOutput.Name = "tabPageFileOutput";
            this.tabPageFileOutput.AutoScroll = true;
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox7);
            this.tabPageFileOutput.Controls.Add(this.groupBox_FileName);
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox8);
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox9);
            this.tabPageFileOutput.Controls.Add(this.ixsanixGroupBox10);
            // 
            // ixsanixGroupBox7
            // 
            this.ixsanixGroupBox7.Name = "ixsanixGroupBox7";
            this.ixsanixGroupBox7.Location = new System.Drawing.Point(6, 6);
            this.ixsanixGroupBox7.Size = new System.Drawing.Size(728, 54);
            this.ixsanixGroupBox7.Controls.Add(this.ckbSCPOutputWhenDiagnose);
            this.ixsanixGroupBox7.Controls.Add(this.ckbSCPOutputAfterSample);
            this.ixsanixGroupBox7.Controls.Add(this.ckbCompress);
            // 
            // ckbSCPOutputWhenDiagnose
            // 
            this.ckbSCPOutputWhenDiagnose.Name = "ckbSCPOutputWhenDiagnose";
            this.ckbSCPOutputWhenDiagnose.Location = new System.Drawing.Point(6, 22);
            this.ckbSCPOutputWhenDiagnose.Size = new System.Drawing.Size(220, 24);
            // 
            // ckbSCPOutputAfterSample
            // 
            this.ckbSCPOutputAfterSample.Name = "ckbSCPOutputAfterSample";
            this.ckbSCPOutputAfterSample.Location = new System.Drawing.Point(232, 22);
            this.ckbSCPOutputAfterSample.Size = new System.Drawing.Size(220, 24);
            // 
            // ckbCompress
            // 
            this.ckbCompress.Name = "ckbCompress";
            this.ckbCompress.Location = new System.Drawing.Point(458, 22);
            this.ckbCompress.Size = new System.Drawing.Size(220, 24);
            // 
            // groupBox_FileName
            // 
            this.groupBox_FileName.Name = "groupBox_FileName";
            this.groupBox_FileName.Location = new System.Drawing.Point(6, 66);
            this.groupBox_FileName.Size = new System.Drawing.Size(728, 82);
            this.groupBox_FileName.Controls.Add(this.label4);
            this.groupBox_FileName.Controls.Add(this.comboBox_FileNameE);
            this.groupBox_FileName.Controls.Add(this.comboBox_FileNameD);
            this.groupBox_FileName.Controls.Add(this.comboBox_FileNameC);
            this.groupBox_FileName.Controls.Add(this.comboBox_FileNameB);
            this.groupBox_FileName.Controls.Add(this.comboBox_FileNameA);
            this.groupBox_FileName.Controls.Add(this.label3);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Size = new System.Drawing.Size(160, 23);
            this.label4.Text = "-";
            // 
            // comboBox_FileNameE
            // 
            this.comboBox_FileNameE.Name = "comboBox_FileNameE";
            this.comboBox_FileNameE.Location = new System.Drawing.Point(172, 22);
            this.comboBox_FileNameE.Size = new System.Drawing.Size(160, 21);
            this.comboBox_FileNameE.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameE_SelectedIndexChanged);
            // 
            // comboBox_FileNameD
            // 
            this.comboBox_FileNameD.Name = "comboBox_FileNameD";
            this.comboBox_FileNameD.Location = new System.Drawing.Point(338, 22);
            this.comboBox_FileNameD.Size = new System.Drawing.Size(160, 21);
            this.comboBox_FileNameD.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameD_SelectedIndexChanged);
            // 
            // comboBox_FileNameC
            // 
            this.comboBox_FileNameC.Name = "comboBox_FileNameC";
            this.comboBox_FileNameC.Location = new System.Drawing.Point(504, 22);
            this.comboBox_FileNameC.Size = new System.Drawing.Size(160, 21);
            this.comboBox_FileNameC.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameC_SelectedIndexChanged);
            // 
            // comboBox_FileNameB
            // 
            this.comboBox_FileNameB.Name = "comboBox_FileNameB";
            this.comboBox_FileNameB.Location = new System.Drawing.Point(6, 51);
            this.comboBox_FileNameB.Size = new System.Drawing.Size(160, 21);
            this.comboBox_FileNameB.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameB_SelectedIndexChanged);
            // 
            // comboBox_FileNameA
            // 
            this.comboBox_FileNameA.Name = "comboBox_FileNameA";
            this.comboBox_FileNameA.Location = new System.Drawing.Point(172, 51);
            this.comboBox_FileNameA.Size = new System.Drawing.Size(160, 21);
            this.comboBox_FileNameA.SelectedIndexChanged += new System.EventHandler(this.comboBox_FileNameA_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(338, 51);
            this.label3.Size = new System.Drawing.Size(160, 23);
            // 
            // ixsanixGroupBox8
            // 
            this.ixsanixGroupBox8.Name = "ixsanixGroupBox8";
            this.ixsanixGroupBox8.Location = new System.Drawing.Point(6, 154);
            this.ixsanixGroupBox8.Size = new System.Drawing.Size(728, 81);
            this.ixsanixGroupBox8.Controls.Add(this.ckbPDFOutputWhenDiagnose);
            this.ixsanixGroupBox8.Controls.Add(this.ckbPDFOutputAfterSample);
            this.ixsanixGroupBox8.Controls.Add(this.label36);
            this.ixsanixGroupBox8.Controls.Add(this.comboBoxOutputType);
            // 
            // ckbPDFOutputWhenDiagnose
            // 
            this.ckbPDFOutputWhenDiagnose.Name = "ckbPDFOutputWhenDiagnose";
            this.ckbPDFOutputWhenDiagnose.Location = new System.Drawing.Point(6, 22);
            this.ckbPDFOutputWhenDiagnose.Size = new System.Drawing.Size(220, 24);
            // 
            // ckbPDFOutputAfterSample
            // 
            this.ckbPDFOutputAfterSample.Name = "ckbPDFOutputAfterSample";
            this.ckbPDFOutputAfterSample.Location = new System.Drawing.Point(232, 22);
            this.ckbPDFOutputAfterSample.Size = new System.Drawing.Size(220, 24);
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(458, 22);
            this.label36.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBoxOutputType
            // 
            this.comboBoxOutputType.Name = "comboBoxOutputType";
            this.comboBoxOutputType.Location = new System.Drawing.Point(6, 52);
            this.comboBoxOutputType.Size = new System.Drawing.Size(160, 21);
            // 
            // ixsanixGroupBox9
            // 
            this.ixsanixGroupBox9.Name = "ixsanixGroupBox9";
            this.ixsanixGroupBox9.Location = new System.Drawing.Point(6, 241);
            this.ixsanixGroupBox9.Size = new System.Drawing.Size(728, 54);
            this.ixsanixGroupBox9.Controls.Add(this.ckbFDAXMLOutputWhenDiagnose);
            this.ixsanixGroupBox9.Controls.Add(this.ckbFDAXMLOutputAfterSample);
            // 
            // ckbFDAXMLOutputWhenDiagnose
            // 
            this.ckbFDAXMLOutputWhenDiagnose.Name = "ckbFDAXMLOutputWhenDiagnose";
            this.ckbFDAXMLOutputWhenDiagnose.Location = new System.Drawing.Point(6, 22);
            this.ckbFDAXMLOutputWhenDiagnose.Size = new System.Drawing.Size(220, 24);
            // 
            // ckbFDAXMLOutputAfterSample
            // 
            this.ckbFDAXMLOutputAfterSample.Name = "ckbFDAXMLOutputAfterSample";
            this.ckbFDAXMLOutputAfterSample.Location = new System.Drawing.Point(232, 22);
            this.ckbFDAXMLOutputAfterSample.Size = new System.Drawing.Size(220, 24);
            // 
            // ixsanixGroupBox10
            // 
            this.ixsanixGroupBox10.Name = "ixsanixGroupBox10";
            this.ixsanixGroupBox10.Location = new System.Drawing.Point(6, 301);
            this.ixsanixGroupBox10.Size = new System.Drawing.Size(728, 117);
            this.ixsanixGroupBox10.Controls.Add(this.ckbDICOMOutputWhenDiagnose);
            this.ixsanixGroupBox10.Controls.Add(this.ckbDICOMOutputAfterSample);
            this.ixsanixGroupBox10.Controls.Add(this.btnOutputPath);
            this.ixsanixGroupBox10.Controls.Add(this.lblOutputPath);
            this.ixsanixGroupBox10.Controls.Add(this.txtOutputPath);
            this.ixsanixGroupBox10.Controls.Add(this.labelDicomReportType);
            this.ixsanixGroupBox10.Controls.Add(this.chkAutoPrintAfterSample);
            // 
            // ckbDICOMOutputWhenDiagnose
            // 
            this.ckbDICOMOutputWhenDiagnose.Name = "ckbDICOMOutputWhenDiagnose";
            this.ckbDICOMOutputWhenDiagnose.Location = new System.Drawing.Point(6, 22);
            this.ckbDICOMOutputWhenDiagnose.Size = new System.Drawing.Size(220, 24);
            // 
            // ckbDICOMOutputAfterSample
            // 
            this.ckbDICOMOutputAfterSample.Name = "ckbDICOMOutputAfterSample";
            this.ckbDICOMOutputAfterSample.Location = new System.Drawing.Point(232, 22);
            this.ckbDICOMOutputAfterSample.Size = new System.Drawing.Size(220, 24);
            // 
            // btnOutputPath
            // 
            this.btnOutputPath.Name = "btnOutputPath";
            this.btnOutputPath.Location = new System.Drawing.Point(458, 22);
            this.btnOutputPath.Size = new System.Drawing.Size(110, 28);
            this.btnOutputPath.Click += new System.EventHandler(this.btnOutputPath_Click);
            // 
            // lblOutputPath
            // 
            this.lblOutputPath.Name = "lblOutputPath";
            this.lblOutputPath.Location = new System.Drawing.Point(6, 56);
            this.lblOutputPath.Size = new System.Drawing.Size(160, 23);
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Location = new System.Drawing.Point(172, 56);
            this.txtOutputPath.Size = new System.Drawing.Size(160, 21);
            // 
            // groupBox_DateTimeSetting
            // 
            this.groupBox_DateTimeSetting.Name = "groupBox_DateTimeSetting";
            this.groupBox_DateTimeSetting.Location = new System.Drawing.Point(6, 97);
            this.groupBox_DateTimeSetting.Size = new System.Drawing.Size(728, 112);
            this.groupBox_DateTimeSetting.Controls.Add(this.comboBox_Date);
            this.groupBox_DateTimeSetting.Controls.Add(this.label_Date);
            this.groupBox_DateTimeSetting.Controls.Add(this.comboBox_Time);
            this.groupBox_DateTimeSetting.Controls.Add(this.label_Time);
            this.groupBox_DateTimeSetting.Controls.Add(this.label40);
            this.groupBox_DateTimeSetting.Controls.Add(this.label41);
            this.groupBox_DateTimeSetting.Controls.Add(this.label2);
            this.groupBox_DateTimeSetting.Controls.Add(this.label52);
            this.groupBox_DateTimeSetting.Controls.Add(this.chkER);
            // 
            // comboBox_Date
            // 
            this.comboBox_Date.Name = "comboBox_Date";
            this.comboBox_Date.Location = new System.Drawing.Point(6, 22);
            this.comboBox_Date.Size = new System.Drawing.Size(160, 21);
            // 
            // label_Date
            // 
            this.label_Date.Name = "label_Date";
            this.label_Date.Location = new System.Drawing.Point(172, 22);
            this.label_Date.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBox_Time
            // 
            this.comboBox_Time.Name = "comboBox_Time";
            this.comboBox_Time.Location = new System.Drawing.Point(338, 22);
            this.comboBox_Time.Size = new System.Drawing.Size(160, 21);
            // 
            // label_Time
            // 
            this.label_Time.Name = "label_Time";
            this.label_Time.Location = new System.Drawing.Point(504, 22);
            this.label_Time.Size = new System.Drawing.Size(160, 23);
            // 
            // ixsanixGroupBox12
            // 
            this.ixsanixGroupBox12.Name = "ixsanixGroupBox12";
            this.ixsanixGroupBox12.Location = new System.Drawing.Point(6, 35);
            this.ixsanixGroupBox12.Size = new System.Drawing.Size(728, 58);
            this.ixsanixGroupBox12.Controls.Add(this.rdoLocal);
            this.ixsanixGroupBox12.Controls.Add(this.butBasicSet);
            // 
            // ixsanixGroupBox11
            // 
            this.ixsanixGroupBox11.Name = "ixsanixGroupBox11";
            this.ixsanixGroupBox11.Location = new System.Drawing.Point(6, 99);
            this.ixsanixGroupBox11.Size = new System.Drawing.Size(728, 137);
            this.ixsanixGroupBox11.Controls.Add(this.lblReport);
            this.ixsanixGroupBox11.Controls.Add(this.txtCustom2);
            this.ixsanixGroupBox11.Controls.Add(this.txtCustom1);
            this.ixsanixGroupBox11.Controls.Add(this.txtReport);
            this.ixsanixGroupBox11.Controls.Add(this.rdoBuildIDAuto);
            this.ixsanixGroupBox11.Controls.Add(this.rdoBuildIDAccumulative);
            this.ixsanixGroupBox11.Controls.Add(this.rdoBuildIDManual);
            this.ixsanixGroupBox11.Controls.Add(this.txtPostfix);
            this.ixsanixGroupBox11.Controls.Add(this.txtPrefix);
            this.ixsanixGroupBox11.Controls.Add(this.cmbPressureUnit);
            this.ixsanixGroupBox11.Controls.Add(this.cmbHeightUnit);
            this.ixsanixGroupBox11.Controls.Add(this.cmbLanguage);
            this.ixsanixGroupBox11.Controls.Add(this.cmbWeightUnit);
            // 
            // lblCustom2
            // 
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Location = new System.Drawing.Point(6, 242);
            this.lblCustom2.Size = new System.Drawing.Size(160, 23);
            // 
            // lblCustom1
            // 
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Location = new System.Drawing.Point(172, 242);
            this.lblCustom1.Size = new System.Drawing.Size(160, 23);
            // 
            // lblReport
            // 
            this.lblReport.Name = "lblReport";
            this.lblReport.Location = new System.Drawing.Point(6, 22);
            this.lblReport.Size = new System.Drawing.Size(160, 23);
            this.lblReport.Text = "Report postil";
            // 
            // txtCustom2
            // 
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Location = new System.Drawing.Point(172, 22);
            this.txtCustom2.Size = new System.Drawing.Size(160, 21);
            this.txtCustom2.TextChanged += new System.EventHandler(this.txtCustom2_TextChanged);
            // 
            // txtCustom1
            // 
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Location = new System.Drawing.Point(338, 22);
            this.txtCustom1.Size = new System.Drawing.Size(160, 21);
            this.txtCustom1.TextChanged += new System.EventHandler(this.txtCustom1_TextChanged);
            // 
            // txtReport
            // 
            this.txtReport.Name = "txtReport";
            this.txtReport.Location = new System.Drawing.Point(504, 22);
            this.txtReport.Size = new System.Drawing.Size(160, 21);
            // 
            // rdoBuildIDAuto
            // 
            this.rdoBuildIDAuto.Name = "rdoBuildIDAuto";
            this.rdoBuildIDAuto.Location = new System.Drawing.Point(6, 51);
            this.rdoBuildIDAuto.Size = new System.Drawing.Size(160, 24);
            this.rdoBuildIDAuto.CheckedChanged += new System.EventHandler(this.rdoBuildIDAuto_CheckedChanged);
            // 
            // rdoBuildIDAccumulative
            // 
            this.rdoBuildIDAccumulative.Name = "rdoBuildIDAccumulative";
            this.rdoBuildIDAccumulative.Location = new System.Drawing.Point(172, 51);
            this.rdoBuildIDAccumulative.Size = new System.Drawing.Size(160, 24);
            // 
            // rdoBuildIDManual
            // 
            this.rdoBuildIDManual.Name = "rdoBuildIDManual";
            this.rdoBuildIDManual.Location = new System.Drawing.Point(338, 51);
            this.rdoBuildIDManual.Size = new System.Drawing.Size(160, 24);
            this.rdoBuildIDManual.CheckedChanged += new System.EventHandler(this.rdoBuildIDManual_CheckedChanged);
            // 
            // txtPostfix
            // 
            this.txtPostfix.Name = "txtPostfix";
            this.txtPostfix.Location = new System.Drawing.Point(504, 51);
            this.txtPostfix.Size = new System.Drawing.Size(160, 21);
            this.txtPostfix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPostfix_KeyPress);
            // 
            // txtPrefix
            // 
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Location = new System.Drawing.Point(6, 81);
            this.txtPrefix.Size = new System.Drawing.Size(160, 21);
            this.txtPrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrefix_KeyPress);
            // 
            // rdoLocal
            // 
            this.rdoLocal.Name = "rdoLocal";
            this.rdoLocal.Location = new System.Drawing.Point(6, 22);
            this.rdoLocal.Size = new System.Drawing.Size(160, 24);
            this.rdoLocal.CheckedChanged += new System.EventHandler(this.rdoLocal_CheckedChanged);
            // 
            // butBasicSet
            // 
            this.butBasicSet.Name = "butBasicSet";
            this.butBasicSet.Location = new System.Drawing.Point(172, 22);
            this.butBasicSet.Size = new System.Drawing.Size(110, 28);
            this.butBasicSet.Click += new System.EventHandler(this.butBasicSet_Click);
            // 
            // cmbPressureUnit
            // 
            this.cmbPressureUnit.Name = "cmbPressureUnit";
            this.cmbPressureUnit.Location = new System.Drawing.Point(172, 81);
            this.cmbPressureUnit.Size = new System.Drawing.Size(160, 21);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(6, 51);
            this.label40.Size = new System.Drawing.Size(160, 23);
            // 
            // cmbHeightUnit
            // 
            this.cmbHeightUnit.Name = "cmbHeightUnit";
            this.cmbHeightUnit.Location = new System.Drawing.Point(338, 81);
            this.cmbHeightUnit.Size = new System.Drawing.Size(160, 21);
            this.cmbHeightUnit.SelectedIndexChanged += new System.EventHandler(this.cmbHeightUnit_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Location = new System.Drawing.Point(172, 51);
            this.label41.Size = new System.Drawing.Size(160, 23);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Location = new System.Drawing.Point(504, 81);
            this.cmbLanguage.Size = new System.Drawing.Size(160, 21);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(338, 51);
            this.label2.Size = new System.Drawing.Size(160, 23);
            // 
            // btnSettingImport
            // 
            this.btnSettingImport.Name = "btnSettingImport";
            this.btnSettingImport.Location = new System.Drawing.Point(122, 22);
            this.btnSettingImport.Size = new System.Drawing.Size(110, 28);
            this.btnSettingImport.Click += new System.EventHandler(this.btnSettingImport_Click);
            // 
            // btnSettingExport
            // 
            this.btnSettingExport.Name = "btnSettingExport";
            this.btnSettingExport.Location = new System.Drawing.Point(238, 22);
            this.btnSettingExport.Size = new System.Drawing.Size(110, 28);
            this.btnSettingExport.Click += new System.EventHandler(this.btnSettingExport_Click);
            // 
            // btnadvancedSet
            // 
            this.btnadvancedSet.Name = "btnadvancedSet";
            this.btnadvancedSet.Location = new System.Drawing.Point(354, 22);
            this.btnadvancedSet.Size = new System.Drawing.Size(110, 28);
            // 
            // btnPrintSetting
            // 
            this.btnPrintSetting.Name = "btnPrintSetting";
            this.btnPrintSetting.Location = new System.Drawing.Point(470, 22);
            this.btnPrintSetting.Size = new System.Drawing.Size(110, 28);
            // 
            // cmbWeightUnit
            // 
            this.cmbWeightUnit.Name = "cmbWeightUnit";
            this.cmbWeightUnit.Location = new System.Drawing.Point(6, 108);
            this.cmbWeightUnit.Size = new System.Drawing.Size(160, 21);
            this.cmbWeightUnit.SelectedIndexChanged += new System.EventHandler(this.cmbWeightUnit_SelectedIndexChanged);
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Location = new System.Drawing.Point(504, 51);
            this.label52.Size = new System.Drawing.Size(160, 23);
            // 
            // gbSort
            // 
            this.gbSort.Name = "gbSort";
            this.gbSort.Location = new System.Drawing.Point(6, 271);
            this.gbSort.Size = new System.Drawing.Size(728, 83);
            this.gbSort.Controls.Add(this.label_registedMinute);
            this.gbSort.Controls.Add(this.label59);
            this.gbSort.Controls.Add(this.label1);
            this.gbSort.Controls.Add(this.chkAllEnable);
            this.gbSort.Controls.Add(this.chkRegisterEnable);
            this.gbSort.Controls.Add(this.label53);
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Location = new System.Drawing.Point(172, 22);
            this.label59.Size = new System.Drawing.Size(160, 23);
            // 
            // ixsanixGroupBox13
            // 
            this.ixsanixGroupBox13.Name = "ixsanixGroupBox13";
            this.ixsanixGroupBox13.Location = new System.Drawing.Point(6, 303);
            this.ixsanixGroupBox13.Size = new System.Drawing.Size(728, 143);
            this.ixsanixGroupBox13.Controls.Add(this.checkBox_BatchDiagnose);
            this.ixsanixGroupBox13.Controls.Add(this.checkBox_AutoAnalyse);
            this.ixsanixGroupBox13.Controls.Add(this.comboBoxCustom1);
            this.ixsanixGroupBox13.Controls.Add(this.label61);
            this.ixsanixGroupBox13.Controls.Add(this.comboBoxCustom2);
            this.ixsanixGroupBox13.Controls.Add(this.label62);
            this.ixsanixGroupBox13.Controls.Add(this.ckbDeliveryWhenDiagnose);
            this.ixsanixGroupBox13.Controls.Add(this.checkBox_ExamOrd);
            this.ixsanixGroupBox13.Controls.Add(this.label12);
            this.ixsanixGroupBox13.Controls.Add(this.label_com);
            this.ixsanixGroupBox13.Controls.Add(this.ckSynEcgTime);
            // 
            // comboBoxCustom1
            // 
            this.comboBoxCustom1.Name = "comboBoxCustom1";
            this.comboBoxCustom1.Location = new System.Drawing.Point(458, 22);
            this.comboBoxCustom1.Size = new System.Drawing.Size(160, 21);
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Location = new System.Drawing.Point(6, 52);
            this.label61.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBoxCustom2
            // 
            this.comboBoxCustom2.Name = "comboBoxCustom2";
            this.comboBoxCustom2.Location = new System.Drawing.Point(172, 52);
            this.comboBoxCustom2.Size = new System.Drawing.Size(160, 21);
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Location = new System.Drawing.Point(338, 52);
            this.label62.Size = new System.Drawing.Size(160, 23);
            // 
            // checkBox2
            // 
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Location = new System.Drawing.Point(6, 360);
            this.checkBox2.Size = new System.Drawing.Size(220, 24);
            // 
            // checkBox1
            // 
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Location = new System.Drawing.Point(232, 360);
            this.checkBox1.Size = new System.Drawing.Size(220, 24);
            // 
            // chkExam
            // 
            this.chkExam.Name = "chkExam";
            this.chkExam.Location = new System.Drawing.Point(6, 51);
            this.chkExam.Size = new System.Drawing.Size(220, 24);
            // 
            // chkRegister
            // 
            this.chkRegister.Name = "chkRegister";
            this.chkRegister.Location = new System.Drawing.Point(232, 51);
            this.chkRegister.Size = new System.Drawing.Size(220, 24);
            // 
            // chkMsgBox
            // 
            this.chkMsgBox.Name = "chkMsgBox";
            this.chkMsgBox.Location = new System.Drawing.Point(458, 51);
            this.chkMsgBox.Size = new System.Drawing.Size(220, 24);
            // 
            // chkFlash
            // 
            this.chkFlash.Name = "chkFlash";
            this.chkFlash.Location = new System.Drawing.Point(6, 81);
            this.chkFlash.Size = new System.Drawing.Size(220, 24);
            // 
            // chkSound
            // 
            this.chkSound.Name = "chkSound";
            this.chkSound.Location = new System.Drawing.Point(232, 81);
            this.chkSound.Size = new System.Drawing.Size(220, 24);
            this.chkSound.CheckedChanged += new System.EventHandler(this.chkSound_CheckedChanged);
            // 
            // ixsanixGroupBox14
            // 
            this.ixsanixGroupBox14.Name = "ixsanixGroupBox14";
            this.ixsanixGroupBox14.Location = new System.Drawing.Point(6, 188);
            this.ixsanixGroupBox14.Size = new System.Drawing.Size(728, 54);
            this.ixsanixGroupBox14.Controls.Add(this.rad001);
            this.ixsanixGroupBox14.Controls.Add(this.radget);
            // 
            // rad001
            // 
            this.rad001.Name = "rad001";
            this.rad001.Location = new System.Drawing.Point(6, 22);
            this.rad001.Size = new System.Drawing.Size(160, 24);
            this.rad001.Text = ".001";
            // 
            // radget
            // 
            this.radget.Name = "radget";
            this.radget.Location = new System.Drawing.Point(172, 22);
            this.radget.Size = new System.Drawing.Size(160, 24);
            this.radget.Text = ".gdt";
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(338, 22);
            this.label1.Size = new System.Drawing.Size(160, 23);
            // 
            // chkAllEnable
            // 
            this.chkAllEnable.Name = "chkAllEnable";
            this.chkAllEnable.Location = new System.Drawing.Point(6, 51);
            this.chkAllEnable.Size = new System.Drawing.Size(220, 24);
            this.chkAllEnable.CheckedChanged += new System.EventHandler(this.chkAllEnable_CheckedChanged);
            // 
            // chkRegisterEnable
            // 
            this.chkRegisterEnable.Name = "chkRegisterEnable";
            this.chkRegisterEnable.Location = new System.Drawing.Point(232, 51);
            this.chkRegisterEnable.Size = new System.Drawing.Size(220, 24);
            this.chkRegisterEnable.CheckedChanged += new System.EventHandler(this.chkRegisterEnable_CheckedChanged);
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Location = new System.Drawing.Point(458, 51);
            this.label53.Size = new System.Drawing.Size(160, 23);
            // 
            // ckbDeliveryWhenDiagnose
            // 
            this.ckbDeliveryWhenDiagnose.Name = "ckbDeliveryWhenDiagnose";
            this.ckbDeliveryWhenDiagnose.Location = new System.Drawing.Point(6, 81);
            this.ckbDeliveryWhenDiagnose.Size = new System.Drawing.Size(220, 24);
            // 
            // tabPage_displaySetting
            // 
            this.tabPage_displaySetting.Name = "tabPage_displaySetting";
            this.tabPage_displaySetting.AutoScroll = true;
            this.tabPage_displaySetting.Controls.Add(this.ixsanixGroupBox15);
            this.tabPage_displaySetting.Controls.Add(this.ixsanixGroupBox16);
            this.tabPage_displaySetting.Controls.Add(this.tableLayoutPanel3);
            this.tabPage_displaySetting.Controls.Add(this.pnlstore);
            this.tabPage_displaySetting.Controls.Add(this.pnlworklist);
            // 
            // ixsanixGroupBox15
            // 
            this.ixsanixGroupBox15.Name = "ixsanixGroupBox15";
            this.ixsanixGroupBox15.Location = new System.Drawing.Point(6, 6);
            this.ixsanixGroupBox15.Size = new System.Drawing.Size(728, 324);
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
            this.chkFirstLastName.Location = new System.Drawing.Point(6, 22);
            this.chkFirstLastName.Size = new System.Drawing.Size(220, 24);
            // 
            // chkVisitID
            // 
            this.chkVisitID.Name = "chkVisitID";
            this.chkVisitID.Location = new System.Drawing.Point(232, 22);
            this.chkVisitID.Size = new System.Drawing.Size(220, 24);
            // 
            // chkDevice
            // 
            this.chkDevice.Name = "chkDevice";
            this.chkDevice.Location = new System.Drawing.Point(458, 22);
            this.chkDevice.Size = new System.Drawing.Size(220, 24);
            // 
            // chkDiseaseHistory
            // 
            this.chkDiseaseHistory.Name = "chkDiseaseHistory";
            this.chkDiseaseHistory.Location = new System.Drawing.Point(6, 52);
            this.chkDiseaseHistory.Size = new System.Drawing.Size(220, 24);
            // 
            // chkBirthday
            // 
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.Location = new System.Drawing.Point(232, 52);
            this.chkBirthday.Size = new System.Drawing.Size(220, 24);
            // 
            // chkPatientSource
            // 
            this.chkPatientSource.Name = "chkPatientSource";
            this.chkPatientSource.Location = new System.Drawing.Point(458, 52);
            this.chkPatientSource.Size = new System.Drawing.Size(220, 24);
            // 
            // chkPerformedBy
            // 
            this.chkPerformedBy.Name = "chkPerformedBy";
            this.chkPerformedBy.Location = new System.Drawing.Point(6, 82);
            this.chkPerformedBy.Size = new System.Drawing.Size(220, 24);
            // 
            // chkMailingAddress
            // 
            this.chkMailingAddress.Name = "chkMailingAddress";
            this.chkMailingAddress.Location = new System.Drawing.Point(232, 82);
            this.chkMailingAddress.Size = new System.Drawing.Size(220, 24);
            // 
            // chkBodyHeight
            // 
            this.chkBodyHeight.Name = "chkBodyHeight";
            this.chkBodyHeight.Location = new System.Drawing.Point(458, 82);
            this.chkBodyHeight.Size = new System.Drawing.Size(220, 24);
            // 
            // chkExamReason
            // 
            this.chkExamReason.Name = "chkExamReason";
            this.chkExamReason.Location = new System.Drawing.Point(6, 112);
            this.chkExamReason.Size = new System.Drawing.Size(220, 24);
            // 
            // chkReporter
            // 
            this.chkReporter.Name = "chkReporter";
            this.chkReporter.Location = new System.Drawing.Point(232, 112);
            this.chkReporter.Size = new System.Drawing.Size(220, 24);
            // 
            // chkClinDiag
            // 
            this.chkClinDiag.Name = "chkClinDiag";
            this.chkClinDiag.Location = new System.Drawing.Point(458, 112);
            this.chkClinDiag.Size = new System.Drawing.Size(220, 24);
            // 
            // chkWardNo
            // 
            this.chkWardNo.Name = "chkWardNo";
            this.chkWardNo.Location = new System.Drawing.Point(6, 142);
            this.chkWardNo.Size = new System.Drawing.Size(220, 24);
            // 
            // chkReqDeptName
            // 
            this.chkReqDeptName.Name = "chkReqDeptName";
            this.chkReqDeptName.Location = new System.Drawing.Point(232, 142);
            this.chkReqDeptName.Size = new System.Drawing.Size(220, 24);
            // 
            // chkSickBedNo
            // 
            this.chkSickBedNo.Name = "chkSickBedNo";
            this.chkSickBedNo.Location = new System.Drawing.Point(458, 142);
            this.chkSickBedNo.Size = new System.Drawing.Size(220, 24);
            // 
            // chkPacemake
            // 
            this.chkPacemake.Name = "chkPacemake";
            this.chkPacemake.Location = new System.Drawing.Point(6, 172);
            this.chkPacemake.Size = new System.Drawing.Size(220, 24);
            // 
            // chkAppointID
            // 
            this.chkAppointID.Name = "chkAppointID";
            this.chkAppointID.Location = new System.Drawing.Point(232, 172);
            this.chkAppointID.Size = new System.Drawing.Size(220, 24);
            // 
            // chkTechnician
            // 
            this.chkTechnician.Name = "chkTechnician";
            this.chkTechnician.Location = new System.Drawing.Point(458, 172);
            this.chkTechnician.Size = new System.Drawing.Size(220, 24);
            // 
            // chkPhoneNumber
            // 
            this.chkPhoneNumber.Name = "chkPhoneNumber";
            this.chkPhoneNumber.Location = new System.Drawing.Point(6, 202);
            this.chkPhoneNumber.Size = new System.Drawing.Size(220, 24);
            // 
            // chkPressure
            // 
            this.chkPressure.Name = "chkPressure";
            this.chkPressure.Location = new System.Drawing.Point(232, 202);
            this.chkPressure.Size = new System.Drawing.Size(220, 24);
            // 
            // chkMedicineHistory
            // 
            this.chkMedicineHistory.Name = "chkMedicineHistory";
            this.chkMedicineHistory.Location = new System.Drawing.Point(458, 202);
            this.chkMedicineHistory.Size = new System.Drawing.Size(220, 24);
            // 
            // chkRace
            // 
            this.chkRace.Name = "chkRace";
            this.chkRace.Location = new System.Drawing.Point(6, 232);
            this.chkRace.Size = new System.Drawing.Size(220, 24);
            // 
            // chkReqPhysician
            // 
            this.chkReqPhysician.Name = "chkReqPhysician";
            this.chkReqPhysician.Location = new System.Drawing.Point(232, 232);
            this.chkReqPhysician.Size = new System.Drawing.Size(220, 24);
            // 
            // chkBodyWeight
            // 
            this.chkBodyWeight.Name = "chkBodyWeight";
            this.chkBodyWeight.Location = new System.Drawing.Point(458, 232);
            this.chkBodyWeight.Size = new System.Drawing.Size(220, 24);
            // 
            // chkDOCTORADVICE
            // 
            this.chkDOCTORADVICE.Name = "chkDOCTORADVICE";
            this.chkDOCTORADVICE.Location = new System.Drawing.Point(6, 262);
            this.chkDOCTORADVICE.Size = new System.Drawing.Size(220, 24);
            // 
            // chkPRIORITY2
            // 
            this.chkPRIORITY2.Name = "chkPRIORITY2";
            this.chkPRIORITY2.Location = new System.Drawing.Point(232, 262);
            this.chkPRIORITY2.Size = new System.Drawing.Size(220, 24);
            // 
            // chkRate
            // 
            this.chkRate.Name = "chkRate";
            this.chkRate.Location = new System.Drawing.Point(458, 262);
            this.chkRate.Size = new System.Drawing.Size(220, 24);
            // 
            // ixsanixGroupBox16
            // 
            this.ixsanixGroupBox16.Name = "ixsanixGroupBox16";
            this.ixsanixGroupBox16.Location = new System.Drawing.Point(6, 336);
            this.ixsanixGroupBox16.Size = new System.Drawing.Size(728, 114);
            this.ixsanixGroupBox16.Controls.Add(this.checkBox_AuotoRegister);
            this.ixsanixGroupBox16.Controls.Add(this.checkBox_AutoExamination);
            this.ixsanixGroupBox16.Controls.Add(this.checkBox_autoPrint);
            this.ixsanixGroupBox16.Controls.Add(this.ckb_ShowRegisterBeforeExam);
            this.ixsanixGroupBox16.Controls.Add(this.nudEndMM);
            this.ixsanixGroupBox16.Controls.Add(this.nudEndHH);
            this.ixsanixGroupBox16.Controls.Add(this.nudBeginMM);
            this.ixsanixGroupBox16.Controls.Add(this.nudBeginHH);
            this.ixsanixGroupBox16.Controls.Add(this.textBox_registedList);
            this.ixsanixGroupBox16.Controls.Add(this.txtAll);
            this.ixsanixGroupBox16.Controls.Add(this.ckcheckmsg);
            // 
            // checkBox_AuotoRegister
            // 
            this.checkBox_AuotoRegister.Name = "checkBox_AuotoRegister";
            this.checkBox_AuotoRegister.Location = new System.Drawing.Point(6, 22);
            this.checkBox_AuotoRegister.Size = new System.Drawing.Size(220, 24);
            // 
            // checkBox_AutoExamination
            // 
            this.checkBox_AutoExamination.Name = "checkBox_AutoExamination";
            this.checkBox_AutoExamination.Location = new System.Drawing.Point(232, 22);
            this.checkBox_AutoExamination.Size = new System.Drawing.Size(220, 24);
            // 
            // checkBox_autoPrint
            // 
            this.checkBox_autoPrint.Name = "checkBox_autoPrint";
            this.checkBox_autoPrint.Location = new System.Drawing.Point(458, 22);
            this.checkBox_autoPrint.Size = new System.Drawing.Size(220, 24);
            // 
            // ckb_ShowRegisterBeforeExam
            // 
            this.ckb_ShowRegisterBeforeExam.Name = "ckb_ShowRegisterBeforeExam";
            this.ckb_ShowRegisterBeforeExam.Location = new System.Drawing.Point(6, 52);
            this.ckb_ShowRegisterBeforeExam.Size = new System.Drawing.Size(220, 24);
            // 
            // btnActive
            // 
            this.btnActive.Name = "btnActive";
            this.btnActive.Location = new System.Drawing.Point(586, 22);
            this.btnActive.Size = new System.Drawing.Size(110, 28);
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // ckbIsDistinguishDataSource
            // 
            this.ckbIsDistinguishDataSource.Name = "ckbIsDistinguishDataSource";
            this.ckbIsDistinguishDataSource.Location = new System.Drawing.Point(172, 22);
            this.ckbIsDistinguishDataSource.Size = new System.Drawing.Size(220, 24);
            // 
            // labele_min
            // 
            this.labele_min.Name = "labele_min";
            this.labele_min.Location = new System.Drawing.Point(458, 81);
            this.labele_min.Size = new System.Drawing.Size(160, 23);
            // 
            // nudEndMM
            // 
            this.nudEndMM.Name = "nudEndMM";
            this.nudEndMM.Location = new System.Drawing.Point(232, 52);
            this.nudEndMM.Size = new System.Drawing.Size(80, 21);
            // 
            // labeld
            // 
            this.labeld.Name = "labeld";
            this.labeld.Location = new System.Drawing.Point(6, 111);
            this.labeld.Size = new System.Drawing.Size(160, 23);
            // 
            // nudEndHH
            // 
            this.nudEndHH.Name = "nudEndHH";
            this.nudEndHH.Location = new System.Drawing.Point(318, 52);
            this.nudEndHH.Size = new System.Drawing.Size(80, 21);
            // 
            // labelc
            // 
            this.labelc.Name = "labelc";
            this.labelc.Location = new System.Drawing.Point(172, 111);
            this.labelc.Size = new System.Drawing.Size(160, 23);
            // 
            // nudBeginMM
            // 
            this.nudBeginMM.Name = "nudBeginMM";
            this.nudBeginMM.Location = new System.Drawing.Point(404, 52);
            this.nudBeginMM.Size = new System.Drawing.Size(80, 21);
            // 
            // labelb
            // 
            this.labelb.Name = "labelb";
            this.labelb.Location = new System.Drawing.Point(338, 111);
            this.labelb.Size = new System.Drawing.Size(160, 23);
            // 
            // nudBeginHH
            // 
            this.nudBeginHH.Name = "nudBeginHH";
            this.nudBeginHH.Location = new System.Drawing.Point(490, 52);
            this.nudBeginHH.Size = new System.Drawing.Size(80, 21);
            // 
            // labela
            // 
            this.labela.Name = "labela";
            this.labela.Location = new System.Drawing.Point(504, 111);
            this.labela.Size = new System.Drawing.Size(160, 23);
            // 
            // checkBox4
            // 
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Location = new System.Drawing.Point(6, 140);
            this.checkBox4.Size = new System.Drawing.Size(220, 24);
            // 
            // chkSendSms
            // 
            this.chkSendSms.Name = "chkSendSms";
            this.chkSendSms.Location = new System.Drawing.Point(232, 140);
            this.chkSendSms.Size = new System.Drawing.Size(220, 24);
            // 
            // chkCustom1
            // 
            this.chkCustom1.Name = "chkCustom1";
            this.chkCustom1.Location = new System.Drawing.Point(6, 292);
            this.chkCustom1.Size = new System.Drawing.Size(220, 24);
            // 
            // chkCustom2
            // 
            this.chkCustom2.Name = "chkCustom2";
            this.chkCustom2.Location = new System.Drawing.Point(232, 292);
            this.chkCustom2.Size = new System.Drawing.Size(220, 24);
            // 
            // btninit
            // 
            this.btninit.Name = "btninit";
            this.btninit.Location = new System.Drawing.Point(172, 323);
            this.btninit.Size = new System.Drawing.Size(110, 28);
            this.btninit.Click += new System.EventHandler(this.btninit_Click);
            // 
            // textBox_registedList
            // 
            this.textBox_registedList.Name = "textBox_registedList";
            this.textBox_registedList.Location = new System.Drawing.Point(6, 82);
            this.textBox_registedList.Size = new System.Drawing.Size(160, 21);
            // 
            // txtAll
            // 
            this.txtAll.Name = "txtAll";
            this.txtAll.Location = new System.Drawing.Point(172, 82);
            this.txtAll.Size = new System.Drawing.Size(160, 21);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 456);
            this.tableLayoutPanel3.Size = new System.Drawing.Size(728, 0);
            // 
            // chkok
            // 
            this.chkok.Name = "chkok";
            this.chkok.Location = new System.Drawing.Point(458, 140);
            this.chkok.Size = new System.Drawing.Size(220, 24);
            // 
            // chkER
            // 
            this.chkER.Name = "chkER";
            this.chkER.Location = new System.Drawing.Point(6, 80);
            this.chkER.Size = new System.Drawing.Size(220, 24);
            // 
            // ixsanixGroupBox1
            // 
            this.ixsanixGroupBox1.Name = "ixsanixGroupBox1";
            this.ixsanixGroupBox1.Location = new System.Drawing.Point(6, 6);
            this.ixsanixGroupBox1.Size = new System.Drawing.Size(728, 113);
            this.ixsanixGroupBox1.Controls.Add(this.lblservice_c);
            this.ixsanixGroupBox1.Controls.Add(this.label10);
            this.ixsanixGroupBox1.Controls.Add(this.label9);
            this.ixsanixGroupBox1.Controls.Add(this.lblservice_s);
            this.ixsanixGroupBox1.Controls.Add(this.chkstore);
            this.ixsanixGroupBox1.Controls.Add(this.chksampleStore);
            this.ixsanixGroupBox1.Controls.Add(this.chkDiagnoseStore);
            this.ixsanixGroupBox1.Controls.Add(this.ckbCreateECGSR);
            // 
            // pnlstore
            // 
            this.pnlstore.Name = "pnlstore";
            this.pnlstore.Location = new System.Drawing.Point(6, 462);
            this.pnlstore.Size = new System.Drawing.Size(728, 71);
            this.pnlstore.Controls.Add(this.storePort);
            this.pnlstore.Controls.Add(this.txtclientae_H);
            this.pnlstore.Controls.Add(this.storeAE);
            this.pnlstore.Controls.Add(this.btnECHO);
            this.pnlstore.Controls.Add(this.storeIp);
            // 
            // storePort
            // 
            this.storePort.Name = "storePort";
            this.storePort.Location = new System.Drawing.Point(6, 6);
            this.storePort.Size = new System.Drawing.Size(160, 21);
            // 
            // txtclientae_H
            // 
            this.txtclientae_H.Name = "txtclientae_H";
            this.txtclientae_H.Location = new System.Drawing.Point(172, 6);
            this.txtclientae_H.Size = new System.Drawing.Size(160, 21);
            // 
            // lblservice_c
            // 
            this.lblservice_c.Name = "lblservice_c";
            this.lblservice_c.Location = new System.Drawing.Point(6, 22);
            this.lblservice_c.Size = new System.Drawing.Size(160, 23);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(172, 22);
            this.label10.Size = new System.Drawing.Size(160, 23);
            // 
            // storeAE
            // 
            this.storeAE.Name = "storeAE";
            this.storeAE.Location = new System.Drawing.Point(338, 6);
            this.storeAE.Size = new System.Drawing.Size(160, 21);
            // 
            // btnECHO
            // 
            this.btnECHO.Name = "btnECHO";
            this.btnECHO.Location = new System.Drawing.Point(504, 6);
            this.btnECHO.Size = new System.Drawing.Size(110, 28);
            this.btnECHO.Text = "Echo";
            this.btnECHO.Click += new System.EventHandler(this.btnECHO_Click);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(338, 22);
            this.label9.Size = new System.Drawing.Size(160, 23);
            // 
            // lblservice_s
            // 
            this.lblservice_s.Name = "lblservice_s";
            this.lblservice_s.Location = new System.Drawing.Point(504, 22);
            this.lblservice_s.Size = new System.Drawing.Size(160, 23);
            // 
            // storeIp
            // 
            this.storeIp.Name = "storeIp";
            this.storeIp.Location = new System.Drawing.Point(6, 40);
            this.storeIp.Size = new System.Drawing.Size(160, 23);
            // 
            // chkstore
            // 
            this.chkstore.Name = "chkstore";
            this.chkstore.Location = new System.Drawing.Point(6, 51);
            this.chkstore.Size = new System.Drawing.Size(220, 24);
            this.chkstore.Click += new System.EventHandler(this.chkstore_Click);
            this.chkstore.CheckedChanged += new System.EventHandler(this.chkstore_CheckedChanged);
            // 
            // chksampleStore
            // 
            this.chksampleStore.Name = "chksampleStore";
            this.chksampleStore.Location = new System.Drawing.Point(232, 51);
            this.chksampleStore.Size = new System.Drawing.Size(220, 24);
            this.chksampleStore.CheckedChanged += new System.EventHandler(this.chksampleStore_CheckedChanged);
            // 
            // chkDiagnoseStore
            // 
            this.chkDiagnoseStore.Name = "chkDiagnoseStore";
            this.chkDiagnoseStore.Location = new System.Drawing.Point(458, 51);
            this.chkDiagnoseStore.Size = new System.Drawing.Size(220, 24);
            this.chkDiagnoseStore.CheckedChanged += new System.EventHandler(this.chkDiagnoseStore_CheckedChanged);
            // 
            // ixsanixGroupBox3
            // 
            this.ixsanixGroupBox3.Name = "ixsanixGroupBox3";
            this.ixsanixGroupBox3.Location = new System.Drawing.Point(6, 125);
            this.ixsanixGroupBox3.Size = new System.Drawing.Size(728, 113);
            this.ixsanixGroupBox3.Controls.Add(this.label14);
            this.ixsanixGroupBox3.Controls.Add(this.lblrefresh);
            this.ixsanixGroupBox3.Controls.Add(this.txtrefresh);
            this.ixsanixGroupBox3.Controls.Add(this.lblclient_c);
            this.ixsanixGroupBox3.Controls.Add(this.label16);
            this.ixsanixGroupBox3.Controls.Add(this.chkautoworklist);
            this.ixsanixGroupBox3.Controls.Add(this.label19);
            this.ixsanixGroupBox3.Controls.Add(this.lblclient_S);
            this.ixsanixGroupBox3.Controls.Add(this.label15);
            this.ixsanixGroupBox3.Controls.Add(this.ckbUseDicomWorklist);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(6, 22);
            this.label14.Size = new System.Drawing.Size(160, 23);
            // 
            // lblrefresh
            // 
            this.lblrefresh.Name = "lblrefresh";
            this.lblrefresh.Location = new System.Drawing.Point(172, 22);
            this.lblrefresh.Size = new System.Drawing.Size(160, 23);
            // 
            // txtrefresh
            // 
            this.txtrefresh.Name = "txtrefresh";
            this.txtrefresh.Location = new System.Drawing.Point(338, 22);
            this.txtrefresh.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlworklist
            // 
            this.pnlworklist.Name = "pnlworklist";
            this.pnlworklist.Location = new System.Drawing.Point(6, 539);
            this.pnlworklist.Size = new System.Drawing.Size(728, 71);
            this.pnlworklist.Controls.Add(this.txtDicomWorklistPort);
            this.pnlworklist.Controls.Add(this.txtdownloadcount);
            this.pnlworklist.Controls.Add(this.txtclientae_C);
            this.pnlworklist.Controls.Add(this.btnworklist);
            this.pnlworklist.Controls.Add(this.txtDicomWorklistAE);
            this.pnlworklist.Controls.Add(this.txtworklistIp);
            // 
            // txtDicomWorklistPort
            // 
            this.txtDicomWorklistPort.Name = "txtDicomWorklistPort";
            this.txtDicomWorklistPort.Location = new System.Drawing.Point(6, 6);
            this.txtDicomWorklistPort.Size = new System.Drawing.Size(160, 21);
            this.txtDicomWorklistPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDicomWorklistPort_KeyPress);
            // 
            // txtdownloadcount
            // 
            this.txtdownloadcount.Name = "txtdownloadcount";
            this.txtdownloadcount.Location = new System.Drawing.Point(172, 6);
            this.txtdownloadcount.Size = new System.Drawing.Size(160, 21);
            // 
            // txtclientae_C
            // 
            this.txtclientae_C.Name = "txtclientae_C";
            this.txtclientae_C.Location = new System.Drawing.Point(338, 6);
            this.txtclientae_C.Size = new System.Drawing.Size(160, 21);
            // 
            // lblclient_c
            // 
            this.lblclient_c.Name = "lblclient_c";
            this.lblclient_c.Location = new System.Drawing.Point(504, 22);
            this.lblclient_c.Size = new System.Drawing.Size(160, 23);
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(6, 51);
            this.label16.Size = new System.Drawing.Size(160, 23);
            // 
            // chkautoworklist
            // 
            this.chkautoworklist.Name = "chkautoworklist";
            this.chkautoworklist.Location = new System.Drawing.Point(172, 51);
            this.chkautoworklist.Size = new System.Drawing.Size(220, 24);
            // 
            // btnworklist
            // 
            this.btnworklist.Name = "btnworklist";
            this.btnworklist.Location = new System.Drawing.Point(504, 6);
            this.btnworklist.Size = new System.Drawing.Size(110, 28);
            this.btnworklist.Text = "Echo";
            this.btnworklist.Click += new System.EventHandler(this.btnworklist_Click);
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(398, 51);
            this.label19.Size = new System.Drawing.Size(160, 23);
            // 
            // txtDicomWorklistAE
            // 
            this.txtDicomWorklistAE.Name = "txtDicomWorklistAE";
            this.txtDicomWorklistAE.Location = new System.Drawing.Point(6, 40);
            this.txtDicomWorklistAE.Size = new System.Drawing.Size(160, 21);
            // 
            // txtworklistIp
            // 
            this.txtworklistIp.Name = "txtworklistIp";
            this.txtworklistIp.Location = new System.Drawing.Point(172, 40);
            this.txtworklistIp.Size = new System.Drawing.Size(160, 23);
            // 
            // lblclient_S
            // 
            this.lblclient_S.Name = "lblclient_S";
            this.lblclient_S.Location = new System.Drawing.Point(6, 81);
            this.lblclient_S.Size = new System.Drawing.Size(160, 23);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(172, 81);
            this.label15.Size = new System.Drawing.Size(160, 23);
            // 
            // ckbUseDicomWorklist
            // 
            this.ckbUseDicomWorklist.Name = "ckbUseDicomWorklist";
            this.ckbUseDicomWorklist.Location = new System.Drawing.Point(338, 81);
            this.ckbUseDicomWorklist.Size = new System.Drawing.Size(220, 24);
            this.ckbUseDicomWorklist.CheckedChanged += new System.EventHandler(this.ckbUseDicomWorklist_CheckedChanged);
            // 
            // tabPageHL7Setting
            // 
            this.tabPageHL7Setting.Name = "tabPageHL7Setting";
            this.tabPageHL7Setting.AutoScroll = true;
            this.tabPageHL7Setting.Controls.Add(this.panelHL7);
            this.tabPageHL7Setting.Controls.Add(this.gbskin);
            this.tabPageHL7Setting.Controls.Add(this.hl7store);
            this.tabPageHL7Setting.Controls.Add(this.groupBoxHL7Gateway);
            this.tabPageHL7Setting.Controls.Add(this.tableLayoutPanel13);
            this.tabPageHL7Setting.Controls.Add(this.ixsanixGroupBoxFunctionAndAlgorithm);
            this.tabPageHL7Setting.Controls.Add(this.ixsanixGroupBoxStorageCommitment);
            this.tabPageHL7Setting.Controls.Add(this.ixsanixGroupBoxMPPS);
            this.tabPageHL7Setting.Controls.Add(this.panelMPPS);
            this.tabPageHL7Setting.Controls.Add(this.panelStorageCommitment);
            this.tabPageHL7Setting.Controls.Add(this.ixsanixGroupBox5);
            this.tabPageHL7Setting.Controls.Add(this.ixsanixGroupBox4);
            // 
            // ckbUseHL7Gateway
            // 
            this.ckbUseHL7Gateway.Name = "ckbUseHL7Gateway";
            this.ckbUseHL7Gateway.Location = new System.Drawing.Point(6, 22);
            this.ckbUseHL7Gateway.Size = new System.Drawing.Size(220, 24);
            this.ckbUseHL7Gateway.CheckedChanged += new System.EventHandler(this.ckbUseHL7Gateway_CheckedChanged);
            // 
            // panelHL7
            // 
            this.panelHL7.Name = "panelHL7";
            this.panelHL7.Location = new System.Drawing.Point(6, 6);
            this.panelHL7.Size = new System.Drawing.Size(728, 91);
            this.panelHL7.Controls.Add(this.comboBox_Encoding);
            this.panelHL7.Controls.Add(this.txtHL7GatewayFacility);
            this.panelHL7.Controls.Add(this.txtHL7GatewayID);
            this.panelHL7.Controls.Add(this.txtHISFacility);
            this.panelHL7.Controls.Add(this.txtHISID);
            this.panelHL7.Controls.Add(this.txtHL7GatewayPort);
            this.panelHL7.Controls.Add(this.txtHISPort);
            this.panelHL7.Controls.Add(this.txtHL7HisIP);
            this.panelHL7.Controls.Add(this.txtcusomter1_st);
            this.panelHL7.Controls.Add(this.txtcusomter1_ed);
            this.panelHL7.Controls.Add(this.txtcusomter2_st);
            this.panelHL7.Controls.Add(this.txtcusomter2_ed);
            // 
            // lblhl7codeType
            // 
            this.lblhl7codeType.Name = "lblhl7codeType";
            this.lblhl7codeType.Location = new System.Drawing.Point(232, 22);
            this.lblhl7codeType.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBox_Encoding
            // 
            this.comboBox_Encoding.Name = "comboBox_Encoding";
            this.comboBox_Encoding.Location = new System.Drawing.Point(6, 6);
            this.comboBox_Encoding.Size = new System.Drawing.Size(160, 21);
            // 
            // txtHL7GatewayFacility
            // 
            this.txtHL7GatewayFacility.Name = "txtHL7GatewayFacility";
            this.txtHL7GatewayFacility.Location = new System.Drawing.Point(172, 6);
            this.txtHL7GatewayFacility.Size = new System.Drawing.Size(160, 21);
            // 
            // lblhl7userdevicename
            // 
            this.lblhl7userdevicename.Name = "lblhl7userdevicename";
            this.lblhl7userdevicename.Location = new System.Drawing.Point(398, 22);
            this.lblhl7userdevicename.Size = new System.Drawing.Size(160, 23);
            // 
            // txtHL7GatewayID
            // 
            this.txtHL7GatewayID.Name = "txtHL7GatewayID";
            this.txtHL7GatewayID.Location = new System.Drawing.Point(338, 6);
            this.txtHL7GatewayID.Size = new System.Drawing.Size(160, 21);
            // 
            // lblhl7useid
            // 
            this.lblhl7useid.Name = "lblhl7useid";
            this.lblhl7useid.Location = new System.Drawing.Point(6, 52);
            this.lblhl7useid.Size = new System.Drawing.Size(160, 23);
            // 
            // txtHISFacility
            // 
            this.txtHISFacility.Name = "txtHISFacility";
            this.txtHISFacility.Location = new System.Drawing.Point(504, 6);
            this.txtHISFacility.Size = new System.Drawing.Size(160, 21);
            // 
            // hl7hisname
            // 
            this.hl7hisname.Name = "hl7hisname";
            this.hl7hisname.Location = new System.Drawing.Point(172, 52);
            this.hl7hisname.Size = new System.Drawing.Size(160, 23);
            // 
            // txtHISID
            // 
            this.txtHISID.Name = "txtHISID";
            this.txtHISID.Location = new System.Drawing.Point(6, 33);
            this.txtHISID.Size = new System.Drawing.Size(160, 21);
            // 
            // lblhl7hisid
            // 
            this.lblhl7hisid.Name = "lblhl7hisid";
            this.lblhl7hisid.Location = new System.Drawing.Point(338, 52);
            this.lblhl7hisid.Size = new System.Drawing.Size(160, 23);
            // 
            // txtHL7GatewayPort
            // 
            this.txtHL7GatewayPort.Name = "txtHL7GatewayPort";
            this.txtHL7GatewayPort.Location = new System.Drawing.Point(172, 33);
            this.txtHL7GatewayPort.Size = new System.Drawing.Size(160, 21);
            // 
            // lblhl7gatewayport
            // 
            this.lblhl7gatewayport.Name = "lblhl7gatewayport";
            this.lblhl7gatewayport.Location = new System.Drawing.Point(504, 52);
            this.lblhl7gatewayport.Size = new System.Drawing.Size(160, 23);
            // 
            // txtHISPort
            // 
            this.txtHISPort.Name = "txtHISPort";
            this.txtHISPort.Location = new System.Drawing.Point(338, 33);
            this.txtHISPort.Size = new System.Drawing.Size(160, 21);
            // 
            // lblhl7port
            // 
            this.lblhl7port.Name = "lblhl7port";
            this.lblhl7port.Location = new System.Drawing.Point(6, 81);
            this.lblhl7port.Size = new System.Drawing.Size(160, 23);
            // 
            // lblhl7hisip
            // 
            this.lblhl7hisip.Name = "lblhl7hisip";
            this.lblhl7hisip.Location = new System.Drawing.Point(172, 81);
            this.lblhl7hisip.Size = new System.Drawing.Size(160, 23);
            // 
            // txtHL7HisIP
            // 
            this.txtHL7HisIP.Name = "txtHL7HisIP";
            this.txtHL7HisIP.Location = new System.Drawing.Point(504, 33);
            this.txtHL7HisIP.Size = new System.Drawing.Size(160, 23);
            // 
            // lblcusotmer1
            // 
            this.lblcusotmer1.Name = "lblcusotmer1";
            this.lblcusotmer1.Location = new System.Drawing.Point(288, 323);
            this.lblcusotmer1.Size = new System.Drawing.Size(160, 23);
            // 
            // lblcustomer2
            // 
            this.lblcustomer2.Name = "lblcustomer2";
            this.lblcustomer2.Location = new System.Drawing.Point(454, 323);
            this.lblcustomer2.Size = new System.Drawing.Size(160, 23);
            // 
            // txtcusomter1_st
            // 
            this.txtcusomter1_st.Name = "txtcusomter1_st";
            this.txtcusomter1_st.Location = new System.Drawing.Point(6, 62);
            this.txtcusomter1_st.Size = new System.Drawing.Size(160, 21);
            // 
            // txtcusomter1_ed
            // 
            this.txtcusomter1_ed.Name = "txtcusomter1_ed";
            this.txtcusomter1_ed.Location = new System.Drawing.Point(172, 62);
            this.txtcusomter1_ed.Size = new System.Drawing.Size(160, 21);
            // 
            // txtcusomter2_st
            // 
            this.txtcusomter2_st.Name = "txtcusomter2_st";
            this.txtcusomter2_st.Location = new System.Drawing.Point(338, 62);
            this.txtcusomter2_st.Size = new System.Drawing.Size(160, 21);
            // 
            // txtcusomter2_ed
            // 
            this.txtcusomter2_ed.Name = "txtcusomter2_ed";
            this.txtcusomter2_ed.Location = new System.Drawing.Point(504, 62);
            this.txtcusomter2_ed.Size = new System.Drawing.Size(160, 21);
            // 
            // gbskin
            // 
            this.gbskin.Name = "gbskin";
            this.gbskin.Location = new System.Drawing.Point(6, 103);
            this.gbskin.Size = new System.Drawing.Size(728, 51);
            this.gbskin.Controls.Add(this.cboskin);
            // 
            // cboskin
            // 
            this.cboskin.Name = "cboskin";
            this.cboskin.Location = new System.Drawing.Point(6, 22);
            this.cboskin.Size = new System.Drawing.Size(160, 21);
            // 
            // hl7store
            // 
            this.hl7store.Name = "hl7store";
            this.hl7store.Location = new System.Drawing.Point(6, 160);
            this.hl7store.Size = new System.Drawing.Size(728, 54);
            this.hl7store.Controls.Add(this.chkHL7sampleStore);
            this.hl7store.Controls.Add(this.chkHL7DiagnoseStore);
            // 
            // chkHL7sampleStore
            // 
            this.chkHL7sampleStore.Name = "chkHL7sampleStore";
            this.chkHL7sampleStore.Location = new System.Drawing.Point(6, 22);
            this.chkHL7sampleStore.Size = new System.Drawing.Size(220, 24);
            // 
            // chkHL7DiagnoseStore
            // 
            this.chkHL7DiagnoseStore.Name = "chkHL7DiagnoseStore";
            this.chkHL7DiagnoseStore.Location = new System.Drawing.Point(232, 22);
            this.chkHL7DiagnoseStore.Size = new System.Drawing.Size(220, 24);
            // 
            // hl7autoAccept
            // 
            this.hl7autoAccept.Name = "hl7autoAccept";
            this.hl7autoAccept.Location = new System.Drawing.Point(338, 81);
            this.hl7autoAccept.Size = new System.Drawing.Size(220, 24);
            // 
            // groupBoxHL7Gateway
            // 
            this.groupBoxHL7Gateway.Name = "groupBoxHL7Gateway";
            this.groupBoxHL7Gateway.Location = new System.Drawing.Point(6, 220);
            this.groupBoxHL7Gateway.Size = new System.Drawing.Size(728, 142);
            this.groupBoxHL7Gateway.Controls.Add(this.ckbUseHL7Gateway);
            this.groupBoxHL7Gateway.Controls.Add(this.lblhl7codeType);
            this.groupBoxHL7Gateway.Controls.Add(this.lblhl7userdevicename);
            this.groupBoxHL7Gateway.Controls.Add(this.lblhl7useid);
            this.groupBoxHL7Gateway.Controls.Add(this.hl7hisname);
            this.groupBoxHL7Gateway.Controls.Add(this.lblhl7hisid);
            this.groupBoxHL7Gateway.Controls.Add(this.lblhl7gatewayport);
            this.groupBoxHL7Gateway.Controls.Add(this.lblhl7port);
            this.groupBoxHL7Gateway.Controls.Add(this.lblhl7hisip);
            this.groupBoxHL7Gateway.Controls.Add(this.hl7autoAccept);
            this.groupBoxHL7Gateway.Controls.Add(this.lblHL7UploadHisIp);
            // 
            // ckcheckmsg
            // 
            this.ckcheckmsg.Name = "ckcheckmsg";
            this.ckcheckmsg.Location = new System.Drawing.Point(338, 82);
            this.ckcheckmsg.Size = new System.Drawing.Size(220, 24);
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(6, 368);
            this.tableLayoutPanel13.Size = new System.Drawing.Size(728, 0);
            this.tableLayoutPanel13.Controls.Add(this.nudExamOrd);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_CommunicationPort);
            this.tableLayoutPanel13.Controls.Add(this.cboLeadSquence);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_ExamDevice);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_TypeFromECG);
            this.tableLayoutPanel13.Controls.Add(this.comboBox_com);
            // 
            // checkBox_ExamOrd
            // 
            this.checkBox_ExamOrd.Name = "checkBox_ExamOrd";
            this.checkBox_ExamOrd.Location = new System.Drawing.Point(232, 81);
            this.checkBox_ExamOrd.Size = new System.Drawing.Size(220, 24);
            this.checkBox_ExamOrd.CheckedChanged += new System.EventHandler(this.checkBox_ExamOrd_CheckedChanged);
            // 
            // nudExamOrd
            // 
            this.nudExamOrd.Name = "nudExamOrd";
            this.nudExamOrd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudExamOrd_KeyUp);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(458, 81);
            this.label12.Size = new System.Drawing.Size(160, 23);
            // 
            // label_CommunicationPort
            // 
            this.label_CommunicationPort.Name = "label_CommunicationPort";
            this.label_CommunicationPort.Location = new System.Drawing.Point(398, 22);
            this.label_CommunicationPort.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBox_CommunicationPort
            // 
            this.comboBox_CommunicationPort.Name = "comboBox_CommunicationPort";
            // 
            // lblLeadSquence
            // 
            this.lblLeadSquence.Name = "lblLeadSquence";
            this.lblLeadSquence.Location = new System.Drawing.Point(6, 52);
            this.lblLeadSquence.Size = new System.Drawing.Size(160, 23);
            // 
            // cboLeadSquence
            // 
            this.cboLeadSquence.Name = "cboLeadSquence";
            // 
            // label_com
            // 
            this.label_com.Name = "label_com";
            this.label_com.Location = new System.Drawing.Point(6, 111);
            this.label_com.Size = new System.Drawing.Size(160, 23);
            // 
            // ckSynEcgTime
            // 
            this.ckSynEcgTime.Name = "ckSynEcgTime";
            this.ckSynEcgTime.Location = new System.Drawing.Point(172, 111);
            this.ckSynEcgTime.Size = new System.Drawing.Size(220, 24);
            // 
            // comboBox_ExamDevice
            // 
            this.comboBox_ExamDevice.Name = "comboBox_ExamDevice";
            // 
            // labelExamDevice
            // 
            this.labelExamDevice.Name = "labelExamDevice";
            this.labelExamDevice.Location = new System.Drawing.Point(172, 52);
            this.labelExamDevice.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBox_TypeFromECG
            // 
            this.comboBox_TypeFromECG.Name = "comboBox_TypeFromECG";
            // 
            // label_TypeFromECG
            // 
            this.label_TypeFromECG.Name = "label_TypeFromECG";
            this.label_TypeFromECG.Location = new System.Drawing.Point(338, 52);
            this.label_TypeFromECG.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBox_com
            // 
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.SelectedIndexChanged += new System.EventHandler(this.comboBox_com_SelectedIndexChanged);
            // 
            // ixsanixGroupBoxFunctionAndAlgorithm
            // 
            this.ixsanixGroupBoxFunctionAndAlgorithm.Name = "ixsanixGroupBoxFunctionAndAlgorithm";
            this.ixsanixGroupBoxFunctionAndAlgorithm.Location = new System.Drawing.Point(6, 374);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Size = new System.Drawing.Size(728, 80);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.comboBoxAdvanceDiag);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.labelAdvanceAutoDiag);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.comboBoxNormalDiag);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.labelNormalAutoDiag);
            this.ixsanixGroupBoxFunctionAndAlgorithm.Controls.Add(this.comboBoxDicomReportType);
            // 
            // comboBoxAdvanceDiag
            // 
            this.comboBoxAdvanceDiag.Name = "comboBoxAdvanceDiag";
            this.comboBoxAdvanceDiag.Location = new System.Drawing.Point(6, 22);
            this.comboBoxAdvanceDiag.Size = new System.Drawing.Size(160, 21);
            // 
            // labelAdvanceAutoDiag
            // 
            this.labelAdvanceAutoDiag.Name = "labelAdvanceAutoDiag";
            this.labelAdvanceAutoDiag.Location = new System.Drawing.Point(172, 22);
            this.labelAdvanceAutoDiag.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBoxNormalDiag
            // 
            this.comboBoxNormalDiag.Name = "comboBoxNormalDiag";
            this.comboBoxNormalDiag.Location = new System.Drawing.Point(338, 22);
            this.comboBoxNormalDiag.Size = new System.Drawing.Size(160, 21);
            // 
            // labelNormalAutoDiag
            // 
            this.labelNormalAutoDiag.Name = "labelNormalAutoDiag";
            this.labelNormalAutoDiag.Location = new System.Drawing.Point(504, 22);
            this.labelNormalAutoDiag.Size = new System.Drawing.Size(160, 23);
            // 
            // comboBoxDicomReportType
            // 
            this.comboBoxDicomReportType.Name = "comboBoxDicomReportType";
            this.comboBoxDicomReportType.Location = new System.Drawing.Point(6, 51);
            this.comboBoxDicomReportType.Size = new System.Drawing.Size(160, 21);
            // 
            // labelDicomReportType
            // 
            this.labelDicomReportType.Name = "labelDicomReportType";
            this.labelDicomReportType.Location = new System.Drawing.Point(338, 56);
            this.labelDicomReportType.Size = new System.Drawing.Size(160, 23);
            // 
            // ckbAlwaysMatch
            // 
            this.ckbAlwaysMatch.Name = "ckbAlwaysMatch";
            this.ckbAlwaysMatch.Location = new System.Drawing.Point(6, 81);
            this.ckbAlwaysMatch.Size = new System.Drawing.Size(220, 24);
            // 
            // ixsanixGroupBox2
            // 
            this.ixsanixGroupBox2.Name = "ixsanixGroupBox2";
            this.ixsanixGroupBox2.Location = new System.Drawing.Point(6, 248);
            this.ixsanixGroupBox2.Size = new System.Drawing.Size(728, 54);
            this.ixsanixGroupBox2.Controls.Add(this.rad7Bit);
            this.ixsanixGroupBox2.Controls.Add(this.radIBM437);
            this.ixsanixGroupBox2.Controls.Add(this.radANSI);
            // 
            // rad7Bit
            // 
            this.rad7Bit.Name = "rad7Bit";
            this.rad7Bit.Location = new System.Drawing.Point(6, 22);
            this.rad7Bit.Size = new System.Drawing.Size(160, 24);
            this.rad7Bit.Text = "7Bit";
            // 
            // radIBM437
            // 
            this.radIBM437.Name = "radIBM437";
            this.radIBM437.Location = new System.Drawing.Point(172, 22);
            this.radIBM437.Size = new System.Drawing.Size(160, 24);
            this.radIBM437.Text = "IBM437";
            // 
            // radANSI
            // 
            this.radANSI.Name = "radANSI";
            this.radANSI.Location = new System.Drawing.Point(338, 22);
            this.radANSI.Size = new System.Drawing.Size(160, 24);
            this.radANSI.Text = "ANSI";
            // 
            // chkAutoPrintAfterSample
            // 
            this.chkAutoPrintAfterSample.Name = "chkAutoPrintAfterSample";
            this.chkAutoPrintAfterSample.Location = new System.Drawing.Point(6, 85);
            this.chkAutoPrintAfterSample.Size = new System.Drawing.Size(220, 24);
            // 
            // ixsanixGroupBoxStorageCommitment
            // 
            this.ixsanixGroupBoxStorageCommitment.Name = "ixsanixGroupBoxStorageCommitment";
            this.ixsanixGroupBoxStorageCommitment.Location = new System.Drawing.Point(6, 460);
            this.ixsanixGroupBoxStorageCommitment.Size = new System.Drawing.Size(728, 112);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.ckBUseStorageCommit);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.txtStorageCommitClientAE);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.label58);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.txtStorageCommitIp);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.txtStorageCommitAEHead);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.label55);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.label57);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.txtStorageCommitPort);
            this.ixsanixGroupBoxStorageCommitment.Controls.Add(this.label56);
            // 
            // ckBUseStorageCommit
            // 
            this.ckBUseStorageCommit.Name = "ckBUseStorageCommit";
            this.ckBUseStorageCommit.Location = new System.Drawing.Point(6, 22);
            this.ckBUseStorageCommit.Size = new System.Drawing.Size(220, 24);
            this.ckBUseStorageCommit.CheckedChanged += new System.EventHandler(this.ckBUseStorageCommit_CheckedChanged);
            // 
            // txtStorageCommitClientAE
            // 
            this.txtStorageCommitClientAE.Name = "txtStorageCommitClientAE";
            this.txtStorageCommitClientAE.Location = new System.Drawing.Point(232, 22);
            this.txtStorageCommitClientAE.Size = new System.Drawing.Size(160, 21);
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Location = new System.Drawing.Point(398, 22);
            this.label58.Size = new System.Drawing.Size(160, 23);
            // 
            // txtStorageCommitIp
            // 
            this.txtStorageCommitIp.Name = "txtStorageCommitIp";
            this.txtStorageCommitIp.Location = new System.Drawing.Point(6, 52);
            this.txtStorageCommitIp.Size = new System.Drawing.Size(160, 23);
            // 
            // txtStorageCommitAEHead
            // 
            this.txtStorageCommitAEHead.Name = "txtStorageCommitAEHead";
            this.txtStorageCommitAEHead.Location = new System.Drawing.Point(172, 52);
            this.txtStorageCommitAEHead.Size = new System.Drawing.Size(160, 21);
            // 
            // label55
            // 
            this.label55.Name = "label55";
            this.label55.Location = new System.Drawing.Point(338, 52);
            this.label55.Size = new System.Drawing.Size(160, 23);
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Location = new System.Drawing.Point(504, 52);
            this.label57.Size = new System.Drawing.Size(160, 23);
            // 
            // txtStorageCommitPort
            // 
            this.txtStorageCommitPort.Name = "txtStorageCommitPort";
            this.txtStorageCommitPort.Location = new System.Drawing.Point(6, 81);
            this.txtStorageCommitPort.Size = new System.Drawing.Size(160, 21);
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Location = new System.Drawing.Point(172, 81);
            this.label56.Size = new System.Drawing.Size(160, 23);
            // 
            // ixsanixGroupBoxMPPS
            // 
            this.ixsanixGroupBoxMPPS.Name = "ixsanixGroupBoxMPPS";
            this.ixsanixGroupBoxMPPS.Location = new System.Drawing.Point(6, 578);
            this.ixsanixGroupBoxMPPS.Size = new System.Drawing.Size(728, 112);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.ckBUseMPPS);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.txtMPPSClientAE);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.txtMPPSPort);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.label51);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.txtMPPSIp);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.txtMPPSAE);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.label13);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.label18);
            this.ixsanixGroupBoxMPPS.Controls.Add(this.label17);
            // 
            // ckBUseMPPS
            // 
            this.ckBUseMPPS.Name = "ckBUseMPPS";
            this.ckBUseMPPS.Location = new System.Drawing.Point(6, 22);
            this.ckBUseMPPS.Size = new System.Drawing.Size(220, 24);
            this.ckBUseMPPS.CheckedChanged += new System.EventHandler(this.ckBUseMPPS_CheckedChanged);
            // 
            // txtMPPSClientAE
            // 
            this.txtMPPSClientAE.Name = "txtMPPSClientAE";
            this.txtMPPSClientAE.Location = new System.Drawing.Point(232, 22);
            this.txtMPPSClientAE.Size = new System.Drawing.Size(160, 21);
            // 
            // txtMPPSPort
            // 
            this.txtMPPSPort.Name = "txtMPPSPort";
            this.txtMPPSPort.Location = new System.Drawing.Point(398, 22);
            this.txtMPPSPort.Size = new System.Drawing.Size(160, 21);
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.Location = new System.Drawing.Point(6, 52);
            this.label51.Size = new System.Drawing.Size(160, 23);
            // 
            // txtMPPSIp
            // 
            this.txtMPPSIp.Name = "txtMPPSIp";
            this.txtMPPSIp.Location = new System.Drawing.Point(172, 52);
            this.txtMPPSIp.Size = new System.Drawing.Size(160, 23);
            // 
            // txtMPPSAE
            // 
            this.txtMPPSAE.Name = "txtMPPSAE";
            this.txtMPPSAE.Location = new System.Drawing.Point(338, 52);
            this.txtMPPSAE.Size = new System.Drawing.Size(160, 21);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(504, 52);
            this.label13.Size = new System.Drawing.Size(160, 23);
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(6, 81);
            this.label18.Size = new System.Drawing.Size(160, 23);
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(172, 81);
            this.label17.Size = new System.Drawing.Size(160, 23);
            // 
            // ckbCreateECGSR
            // 
            this.ckbCreateECGSR.Name = "ckbCreateECGSR";
            this.ckbCreateECGSR.Location = new System.Drawing.Point(6, 81);
            this.ckbCreateECGSR.Size = new System.Drawing.Size(220, 24);
            this.ckbCreateECGSR.CheckedChanged += new System.EventHandler(this.ckbCreateECGSR_CheckedChanged);
            // 
            // panelMPPS
            // 
            this.panelMPPS.Name = "panelMPPS";
            this.panelMPPS.Location = new System.Drawing.Point(6, 696);
            this.panelMPPS.Size = new System.Drawing.Size(728, 14);
            // 
            // panelStorageCommitment
            // 
            this.panelStorageCommitment.Name = "panelStorageCommitment";
            this.panelStorageCommitment.Location = new System.Drawing.Point(6, 716);
            this.panelStorageCommitment.Size = new System.Drawing.Size(728, 42);
            this.panelStorageCommitment.Controls.Add(this.btnEchoStorage);
            this.panelStorageCommitment.Controls.Add(this.btnEchoMPPS);
            this.panelStorageCommitment.Controls.Add(this.ixsanixButtonImportCertificate);
            this.panelStorageCommitment.Controls.Add(this.txtHL7UploadHisIP);
            // 
            // btnEchoStorage
            // 
            this.btnEchoStorage.Name = "btnEchoStorage";
            this.btnEchoStorage.Location = new System.Drawing.Point(6, 6);
            this.btnEchoStorage.Size = new System.Drawing.Size(110, 28);
            this.btnEchoStorage.Text = "Echo";
            this.btnEchoStorage.Click += new System.EventHandler(this.btnEchoStorage_Click);
            // 
            // btnEchoMPPS
            // 
            this.btnEchoMPPS.Name = "btnEchoMPPS";
            this.btnEchoMPPS.Location = new System.Drawing.Point(122, 6);
            this.btnEchoMPPS.Size = new System.Drawing.Size(110, 28);
            this.btnEchoMPPS.Text = "Echo";
            this.btnEchoMPPS.Click += new System.EventHandler(this.btnEchoMPPS_Click);
            // 
            // ixsanixButtonImportCertificate
            // 
            this.ixsanixButtonImportCertificate.Name = "ixsanixButtonImportCertificate";
            this.ixsanixButtonImportCertificate.Location = new System.Drawing.Point(238, 6);
            this.ixsanixButtonImportCertificate.Size = new System.Drawing.Size(110, 28);
            this.ixsanixButtonImportCertificate.Click += new System.EventHandler(this.ixsanixButtonImportCertificate_Click);
            // 
            // lblHL7UploadHisIp
            // 
            this.lblHL7UploadHisIp.Name = "lblHL7UploadHisIp";
            this.lblHL7UploadHisIp.Location = new System.Drawing.Point(6, 111);
            this.lblHL7UploadHisIp.Size = new System.Drawing.Size(160, 23);
            // 
            // txtHL7UploadHisIP
            // 
            this.txtHL7UploadHisIP.Name = "txtHL7UploadHisIP";
            this.txtHL7UploadHisIP.Location = new System.Drawing.Point(354, 6);
            this.txtHL7UploadHisIP.Size = new System.Drawing.Size(160, 23);
            // 
            // ixsanixGroupBox5
            // 
            this.ixsanixGroupBox5.Name = "ixsanixGroupBox5";
            this.ixsanixGroupBox5.Location = new System.Drawing.Point(6, 764);
            this.ixsanixGroupBox5.Size = new System.Drawing.Size(728, 53);
            this.ixsanixGroupBox5.Controls.Add(this.lblHL7QueryPort);
            // 
            // ixsanixGroupBox4
            // 
            this.ixsanixGroupBox4.Name = "ixsanixGroupBox4";
            this.ixsanixGroupBox4.Location = new System.Drawing.Point(6, 823);
            this.ixsanixGroupBox4.Size = new System.Drawing.Size(728, 51);
            this.ixsanixGroupBox4.Controls.Add(this.textHisQueryPort);
            // 
            // textHisQueryPort
            // 
            this.textHisQueryPort.Name = "textHisQueryPort";
            this.textHisQueryPort.Location = new System.Drawing.Point(6, 22);
            this.textHisQueryPort.Size = new System.Drawing.Size(160, 21);
            // 
            // lblHL7QueryPort
            // 
            this.lblHL7QueryPort.Name = "lblHL7QueryPort";
            this.lblHL7QueryPort.Location = new System.Drawing.Point(6, 22);
            this.lblHL7QueryPort.Size = new System.Drawing.Size(160, 23);
            // 
            // SettingDialog
            // 
            this.ClientSize = new System.Drawing.Size(784, 600);
            this.button_ok.Location = new System.Drawing.Point(666, 566);
            this.button_ok.Size = new System.Drawing.Size(110, 28);
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_cancel.Location = new System.Drawing.Point(548, 566);
            this.button_cancel.Size = new System.Drawing.Size(110, 28);
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Controls.Add(this.tabControlCommon);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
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
