using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace IXSANIX.Core.UI
{
    public partial class SettingDialog : Form
    {
        /// <summary>
        /// Copies store fields into a fresh DicomWorkList instance and worklist fields into
        /// DicomWorkList.Default. The first numeric field that fails to parse shows an error dialog
        /// captioned with that field's label and returns false, so later fields are not assigned
        /// and neither Save runs, although values already assigned to Default stay in memory.
        /// </summary>
        private bool SaveDicom()
        {
            try
            {
                // Properties read from this fresh instance act as the stored values that the
                // controls are compared against; it is saved only at the end, after
                // DicomWorkList.Default.Save succeeds.
                DicomWorkList dicomSetting = new DicomWorkList();
                // With the store panel disabled, the address fields keep their loaded values and
                // only the three store switches are forced off.
                if (pnlstore.Enabled)
                {
                    // Each field follows one pattern: any difference between the stored value and
                    // the control sets isNeedRestart, then the control value is assigned either
                    // way.
                    if (dicomSetting.storeAE != this.storeAE.Text)
                    {
                        this.isNeedRestart = true;
                    }
                    dicomSetting.storeAE = storeAE.Text;

                    if (dicomSetting.storeIp != this.storeIp.Text)
                    {
                        this.isNeedRestart = true;
                    }
                    dicomSetting.storeIp = storeIp.Text;

                    try
                    {
                        // The comparison uses the raw text, so typing "0080" against a stored "80"
                        // flags a restart even though the value saved below is normalized back to
                        // "80".
                        if (dicomSetting.stroePort != this.storePort.Text)
                        {
                            this.isNeedRestart = true;
                        }
                        if (this.storePort.Text != "")
                        {
                            // Round-tripping through Convert.ToInt32 validates and normalizes at
                            // once: "0080" is stored as "80", while "80a" or a number beyond the
                            // Int32 range throws into the catch below.
                            dicomSetting.stroePort = Convert.ToInt32(this.storePort.Text).ToString();
                        }
                        else
                        {
                            // An empty box clears the stored port instead of failing.
                            dicomSetting.stroePort = "";
                        }
                    }
                    catch
                    {
                        // The message asks for digits 0 to 9 and is captioned with label9's text.
                        ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "9"), this.label9.Text);
                        return false;
                    }

                    if (dicomSetting.braletiaAE_H != this.txtclientae_H.Text)
                    {
                        this.isNeedRestart = true;
                    }
                    dicomSetting.braletiaAE_H = txtclientae_H.Text;

                    //store
                    if (dicomSetting.stroe != this.chkstore.Checked)
                    {
                        this.isNeedRestart = true;
                    }
                    dicomSetting.stroe = chkstore.Checked;

                    if (dicomSetting.sampleStore != this.chksampleStore.Checked)
                    {
                        this.isNeedRestart = true;
                    }
                    dicomSetting.sampleStore = this.chksampleStore.Checked;

                    if (dicomSetting.diagnoseStore != this.chkDiagnoseStore.Checked)
                    {
                        this.isNeedRestart = true;
                    }
                    dicomSetting.diagnoseStore = this.chkDiagnoseStore.Checked;
                }
                else
                {
                    // Clearing the switches here does not touch isNeedRestart, so disabling the
                    // panel by itself does not request a restart from this method.
                    dicomSetting.stroe = false;
                    dicomSetting.sampleStore = false;
                    dicomSetting.diagnoseStore = false;
                }

                // This is only changed in memory; SaveFileOutputSetting is where systemSetting is
                // written out.
                systemSetting.IsCreateECGSR = this.ckbCreateECGSR.Checked ? true : false;


                //DicomWorkList
                if (this.ckbUseDicomWorklist.Checked)
                {
                    DbType dbType = new DbType();
                    dbType.IsConnectNet = "0";
                }
                // Unlike the neighbouring worklist fields, this one is assigned only when it
                // differs, and it is the only one that also adds a caption (the group box text) to
                // the restart list.
                if (DicomWorkList.Default.UseDicomWorkList != this.ckbUseDicomWorklist.Checked)
                {
                    DicomWorkList.Default.UseDicomWorkList = this.ckbUseDicomWorklist.Checked;
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(ixsanixGroupBox3.Text);
                }

                if (DicomWorkList.Default.ServerIP != this.txtworklistIp.Text)
                {
                    this.isNeedRestart = true;
                }
                DicomWorkList.Default.ServerIP = txtworklistIp.Text;

                try
                {
                    // Port is compared through its string form, so leading zeros in the box count
                    // as a change even when the number is equal.
                    if (DicomWorkList.Default.Port.ToString() != this.txtDicomWorklistPort.Text)
                    {
                        this.isNeedRestart = true;
                    }
                    // Blank or whitespace-only input keeps the old port; otherwise
                    // Convert.ToUInt32 rejects non-digits, negatives and values over
                    // UInt32.MaxValue, which land in the catch.
                    if (this.txtDicomWorklistPort.Text.Trim() != string.Empty)
                    {
                        DicomWorkList.Default.Port = Convert.ToUInt32(txtDicomWorklistPort.Text);
                    }
                }
                catch
                {
                    // Same digit-range message as the store port, captioned with label15's text.
                    ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "9"), this.label15.Text);
                    return false;
                }

                // The AE and client AE texts are stored exactly as typed, with no trimming or
                // validation.
                if (DicomWorkList.Default.AEHead != this.txtDicomWorklistAE.Text)
                {
                    this.isNeedRestart = true;
                }
                DicomWorkList.Default.AEHead = txtDicomWorklistAE.Text;

                if (DicomWorkList.Default.braletiaAE_S != this.txtclientae_C.Text)
                {
                    this.isNeedRestart = true;
                }
                DicomWorkList.Default.braletiaAE_S = txtclientae_C.Text;

                if (DicomWorkList.Default.autoworklist != this.chkautoworklist.Checked)
                {
                    this.isNeedRestart = true;
                }
                DicomWorkList.Default.autoworklist = chkautoworklist.Checked;

                try
                {
                    // refreshTime is held as text, so the restart check compares raw strings.
                    if (DicomWorkList.Default.refreshTime != this.txtrefresh.Text)
                    {
                        isNeedRestart = true;
                    }
                    // The value is stored only when it parses to a number above zero: "30" is
                    // saved, "0" or "-3" silently keep the old value, and "abc" throws into the
                    // catch; the empty check short-circuits so blank input is never parsed.
                    if (!string.IsNullOrEmpty(this.txtrefresh.Text) && Convert.ToInt32(this.txtrefresh.Text) > 0)
                    {
                        DicomWorkList.Default.refreshTime = txtrefresh.Text;
                    }
                }
                catch
                {
                    ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "9"), this.lblrefresh.Text);
                    return false;
                }

                try
                {
                    if (DicomWorkList.Default.downloadmaxcount != this.txtdownloadcount.Text)
                    {
                        isNeedRestart = true;
                    }
                    // Same rule as the refresh time: only positive integers replace
                    // downloadmaxcount, while blank, zero or negative input leaves it unchanged
                    // without an error.
                    if (!string.IsNullOrEmpty(this.txtdownloadcount.Text) && Convert.ToInt32(this.txtdownloadcount.Text) > 0)
                    {
                        DicomWorkList.Default.downloadmaxcount = this.txtdownloadcount.Text;
                    }
                }
                catch
                {
                    ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "请输入{0}至{1}间的数字"), "0", "9"), this.label16.Text);
                    return false;
                }

                try
                {
                    // Default is persisted first; if that throws, a localized save-failed message
                    // is processed and the store settings on dicomSetting are not saved.
                    DicomWorkList.Default.Save();
                }
                catch (Exception exInfo)
                {
                    ErrorProcessing.ProcessError(MultiLanguageSet.GetString("SaveSettingFailed", "保存设置失败！"), exInfo);
                    return false;
                }
                // An exception from this save reaches the outer catch, which reports the message
                // and full exception text and returns false.
                dicomSetting.Save();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the store controls from a fresh DicomWorkList and the ECG SR check box from
        /// systemSetting; any failure is only logged, so the controls keep whatever they held
        /// before.
        /// </summary>
        private void InitDicom()
        {
            try
            {
                DicomWorkList dicomSetting = new DicomWorkList();
                this.storeAE.Text = dicomSetting.storeAE;
                this.storeIp.Text = dicomSetting.storeIp;
                this.storePort.Text = dicomSetting.stroePort;
                this.txtclientae_H.Text = dicomSetting.braletiaAE_H;
                this.chksampleStore.Checked = dicomSetting.sampleStore;
                this.chkDiagnoseStore.Checked = dicomSetting.diagnoseStore;
                this.chkstore.Checked = dicomSetting.stroe;

                this.ckbCreateECGSR.Checked = systemSetting.IsCreateECGSR;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 保存语言
        /// </summary>
        private bool SaveLanguage()
        {
            bool result = true;
            try
            {
                // The null check skips the language when nothing is selected; only a real change
                // sets the restart flag and records label2's caption.
                if ((cmbLanguage.SelectedValue != null) && (systemSetting.CultureInfo != cmbLanguage.SelectedValue.ToString()))
                {
                    systemSetting.CultureInfo = cmbLanguage.SelectedValue.ToString();
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(label2.Text);
                }

                // LeadSeqName is cleared on every save, whether or not the language changed.
                pcecgSetting.LeadSeqName = null;

                // The skin is stored as the combo box index in text form, so the third entry saves
                // "2"; a change requests a restart but adds no caption to the restart list.
                if (systemSetting.Skin != this.cboskin.SelectedIndex.ToString())
                {
                    systemSetting.Skin = this.cboskin.SelectedIndex.ToString();
                    this.isNeedRestart = true;
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存压力单位
        /// </summary>
        private bool SavePressureUnit()
        {
            bool result = true;
            try
            {
                PcecgXml x = new PcecgXml();
                // type stays empty when the selected unit matches neither branch, and that empty
                // string is then written to the BP node if it differs.
                string type = "";
                //由打印类型决定打印单位
                if (cmbPressureUnit.SelectedValue.ToString() == "mmHg")
                {
                    x.BloodPressureUnit = "0";
                    type = "1";
                }
                else if (cmbPressureUnit.SelectedValue.ToString().Trim() == "kPa" || cmbPressureUnit.SelectedValue.ToString() == "pa")
                {
                    x.BloodPressureUnit = "1";
                    type = "2";
                }
                // The database default is updated for the selected unit even when neither branch
                // matched; zero affected rows makes the result false, but the broker file is still
                // updated below.
                if (acUcSystemSetting.UpdatePressureIsDefault(cmbPressureUnit.SelectedValue.ToString()) <= 0)
                {
                    result = false;
                }
                // The table InitPressureUnit keeps still marks the old default: read it afresh next time.
                DataDictionary.PressureUnitTable = null;
                System.Xml.XmlDocument doc = new XmlDocument();
                XmlElement node = null;
                // The whole file is loaded and saved, but only the /root/Units/BP node changes,
                // and the file is written only when that node's text differs.
                string settingXmlFile = AppDomain.CurrentDomain.BaseDirectory + "\\broker_setting.xml";
                doc.Load(settingXmlFile);
                // SelectSingleNode returns null when the node is missing; reading InnerText then
                // throws, and the catch logs it and returns false.
                node = (XmlElement)doc.DocumentElement.SelectSingleNode("/root/Units/BP");
                if (node.InnerText != type)
                {
                    node.InnerText = type;
                    doc.Save(settingXmlFile);
                    this.isNeedRestart = true;
                    // The restart list gets the caption of groupBox_DateTimeSetting for this unit
                    // change.
                    this.AddModifiedSettingNeedToRestartToValid(groupBox_DateTimeSetting.Text);
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存身高单位
        /// </summary>
        private bool SaveHeightUnit()
        {
            bool result = true;
            try
            {
                // count is the number of rows the update affected; zero returns false at once,
                // without logging and without touching broker_setting.xml.
                int count = acUcSystemSetting.UpdateHeightUnitDataIsDefault(cmbHeightUnit.SelectedValue.ToString());
                if (count > 0)
                {
                    // 保存打印单位
                    string type = "1";
                    if (cmbHeightUnit.SelectedValue.ToString().Trim() == "cm")
                    {
                        type = "1";
                    }
                    else if (cmbHeightUnit.SelectedValue.ToString().Trim() == "inch")
                    {
                        type = "2";
                    }
                    System.Xml.XmlDocument doc = new XmlDocument();
                    XmlElement node = null;
                    string settingXmlFile = AppDomain.CurrentDomain.BaseDirectory + "\\broker_setting.xml";
                    doc.Load(settingXmlFile);
                    // The height selection alone sets the HeightAndWeight node; SaveWeightUnit
                    // does not write it.
                    node = (XmlElement)doc.DocumentElement.SelectSingleNode("/root/Units/HeightAndWeight");
                    if (node.InnerText != type)
                    {
                        node.InnerText = type;
                        doc.Save(settingXmlFile);
                        this.isNeedRestart = true;
                        this.AddModifiedSettingNeedToRestartToValid(groupBox_DateTimeSetting.Text);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存体重单位
        /// </summary>
        private bool SaveWeightUnit()
        {
            bool result = true;
            try
            {
                // Only the database default is updated here; a positive count and zero rows both
                // return true, and only an exception yields false.
                int count = acUcSystemSetting.UpdateWeightUnitDataIsDefault(cmbWeightUnit.SelectedValue.ToString());
                if (count > 0)
                {
                    return result;
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 检查刷新时间，是否符合范围 5 ~  600
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>检查是否通过</returns>
        private bool CheckFreshTime(int time)
        {
            // Bounds are inclusive: 5 and 600 pass, 4 and 601 fail.
            if ((time <= 600) && (time >= 5))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存刷新时间
        /// </summary>
        /// <returns>保存是否成功</returns>
        private bool SaveFreshTime()
        {
            bool result = true;
            try
            {
                // Only the Registed and All times are set on this instance; the Consultation,
                // Examed and Request times keep whatever it carries and are only read in the check
                // below.
                Setting.UcSearchList setting = new Setting.UcSearchList();
                // An empty box clears the time; a value outside 5 to 600 sets the result false and
                // leaves the old value, and non-numeric text throws to the catch before Save is
                // reached.
                if (!string.IsNullOrEmpty(textBox_registedList.Text))
                {
                    if (CheckFreshTime(Convert.ToInt32(textBox_registedList.Text)))
                    {
                        setting.UCSearchRefreshTimeRegisted = textBox_registedList.Text;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    setting.UCSearchRefreshTimeRegisted = "";
                }
                if (!string.IsNullOrEmpty(this.txtAll.Text))
                {
                    if (CheckFreshTime(Convert.ToInt32(this.txtAll.Text)))
                    {
                        setting.UCSearchRefreshTimeAll = this.txtAll.Text;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    setting.UCSearchRefreshTimeAll = "";
                }
                // Save runs even when a range check failed, so a valid box is still stored:
                // Registed "30" with All "700" saves 30, keeps the old All time and returns false.
                setting.Save();

                // The event fires when any of the five stored times is non-empty and at least 5,
                // so a lone Examed "10" still raises it; a stored time that is not a number throws
                // into the catch.
                if (((setting.UCSearchRefreshTimeRegisted != "") && (Convert.ToInt32(setting.UCSearchRefreshTimeRegisted) >= 5))
                    || ((setting.UCSearchRefreshTimeAll != "") && (Convert.ToInt32(setting.UCSearchRefreshTimeAll) >= 5))
                    || ((setting.UCSearchRefreshTimeConsultation != "") && (Convert.ToInt32(setting.UCSearchRefreshTimeConsultation) >= 5))
                    || ((setting.UCSearchRefreshTimeExamed != "") && (Convert.ToInt32(setting.UCSearchRefreshTimeExamed) >= 5))
                    || ((setting.UCSearchRefreshTimeRequest != "") && (Convert.ToInt32(setting.UCSearchRefreshTimeRequest) >= 5)))
                {
                    // The null check covers the case of no subscribers.
                    if (RefreshTimeEvent != null)
                    {
                        this.RefreshTimeEvent();
                    }
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存电子签名
        /// </summary>
        private bool SaveElectronicSignature()
        {
            bool result = true;
            try
            {
                // A null imagePath means no new image was chosen, so nothing is written and true
                // is returned.
                if (this.imagePath != null)
                {
                    byte[] img;
                    // The file is opened read-only and its bytes, in an array sized from the
                    // stream length, are stored as the signature of the current user from
                    // IXSANIXDataCenter.Default.User.
                    using (FileStream fileStream = new FileStream(this.imagePath, FileMode.Open, FileAccess.Read))
                    {
                        img = new byte[fileStream.Length];
                        fileStream.Read(img, 0, (int)fileStream.Length);
                    }
                    AcUserManagement.GetInstance().UpdateSignatureByUserId(img, IXSANIXDataCenter.Default.User);
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns the localized name of the first Item in CommList.xml whose protocol is
        /// BraletiaSerial or Ymodem with an enabled flag of "1", or the localized closed string
        /// when none is. Items are matched by attribute position: attribute 1 holds the protocol
        /// name and attribute 0 the flag; an Item with fewer than two attributes throws, and this
        /// method does not catch it.
        /// </summary>
        private string GetSerialProtectName()
        {
            string protectName = MultiLanguageSet.GetString("FuncClosed", "关闭");
            string commListPath = AppDomain.CurrentDomain.BaseDirectory + "\\Communications\\CommList.xml";

            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(System.IO.File.ReadAllText(commListPath));

            XmlNodeList itemNodes = xmlDoc.GetElementsByTagName("Item");
            if (itemNodes != null)
            {
                for (int i = 0; i < itemNodes.Count; i++)
                {
                    XmlNode node = itemNodes[i];
                    if (node.Attributes[1].InnerText == "BraletiaSerial")
                    {
                        if (node.Attributes[0].InnerText == "1")
                        {
                            protectName = MultiLanguageSet.GetString("BraletiaPro", "BraletiaSerial");
                            break;
                        }
                    }
                    else if (node.Attributes[1].InnerText == "Ymodem")
                    {
                        if (node.Attributes[0].InnerText == "1")
                        {
                            protectName = MultiLanguageSet.GetString("YmodemPro", "Ymodem");
                            break;
                        }
                    }
                }
            }
            xmlDoc.Save(commListPath);

            return protectName;
        }

        /// <summary>
        /// Returns "COM1" when the protocol is the localized closed string; otherwise it reads the
        /// first Name element of the protocol's own XML file under Communications\name\name.xml.
        /// </summary>
        private string GetSerialProtectPort(string protectName)
        {
            string portName = "COM1";
            if (protectName != MultiLanguageSet.GetString("FuncClosed", "关闭"))
            {
                string upsPath = AppDomain.CurrentDomain.BaseDirectory + "\\Communications\\" + protectName + "\\" + protectName + ".xml";
                System.Xml.XmlDocument doc = new XmlDocument();
                System.Xml.XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(System.IO.File.ReadAllText(upsPath));
                XmlNodeList itemNodes = xmlDoc.GetElementsByTagName("Name");
                if (itemNodes != null)
                {
                    portName = itemNodes.Item(0).InnerText;
                }
                xmlDoc.Save(upsPath);
            }
            return portName;
        }

        /// <summary>
        /// Sets the enabled flag (attribute 0) of the first Item whose attribute 1 equals
        /// protectName and saves CommList.xml immediately; when enabling with "1" it also writes
        /// comboBox_CommunicationPort's text into the first Name element of that protocol's file.
        /// </summary>
        private void UpdateCommList(string value, string protectName)
        {
            try
            {
                // Application settings are saved before any XML file is touched.
                IXSANIX.Core.UI.Properties.Settings.Default.Save();

                string commListPath = AppDomain.CurrentDomain.BaseDirectory + "\\Communications\\CommList.xml";
                System.Xml.XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(System.IO.File.ReadAllText(commListPath));

                XmlNodeList itemNodes = xmlDoc.GetElementsByTagName("Item");
                if (itemNodes != null)
                {
                    for (int i = 0; i < itemNodes.Count; i++)
                    {
                        XmlNode node = itemNodes[i];
                        // With no matching Item, CommList.xml is not saved, yet a value of "1"
                        // still goes on to write the port into the protocol file.
                        if (node.Attributes[1].InnerText == protectName)
                        {
                            node.Attributes[0].InnerText = value;
                            xmlDoc.Save(commListPath);
                            break;
                        }
                    }
                }

                if (value == "1")
                {
                    commListPath = AppDomain.CurrentDomain.BaseDirectory + "\\Communications\\" + protectName + "\\" + protectName + ".xml";
                    xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(System.IO.File.ReadAllText(commListPath));
                    itemNodes = xmlDoc.GetElementsByTagName("Name");
                    if (itemNodes != null)
                    {
                        itemNodes.Item(0).InnerText = comboBox_CommunicationPort.Text;
                    }
                    xmlDoc.Save(commListPath);
                }
            }
            catch (Exception ex)
            {
                // Rethrown so the caller's catch logs it and returns false.
                throw ex;
            }
        }

        /// <summary>
        /// 保存通讯设置
        /// </summary>
        private bool SaveCommunicationSetting()
        {
            bool result = true;
            try
            {
                // Like the other systemSetting changes in this method, this is held in memory
                // only.
                systemSetting.IsDeliveryWhenDiagnose = this.ckbDeliveryWhenDiagnose.Checked;

                // The protocol is chosen by localized display text, and the selected one is
                // enabled before the other is disabled; text that matches none of the three leaves
                // the files as they are.
                if (this.comboBox_com.Text == MultiLanguageSet.GetString("BraletiaPro", "BraletiaSerial"))
                {
                    UpdateCommList("1", "BraletiaSerial");
                    UpdateCommList("0", "Ymodem");
                }
                else if (this.comboBox_com.Text == MultiLanguageSet.GetString("YmodemPro", "Ymodem"))
                {
                    UpdateCommList("1", "Ymodem");
                    UpdateCommList("0", "BraletiaSerial");
                }
                else if (this.comboBox_com.Text == MultiLanguageSet.GetString("FuncClosed", "关闭"))
                {
                    UpdateCommList("0", "BraletiaSerial");
                    UpdateCommList("0", "Ymodem");
                }

                // Any device text other than the localized PC sample name is stored as "ECG".
                systemSetting.ExamDeviceRelease = comboBox_ExamDevice.Text == MultiLanguageSet.GetString("PCSample", "PC采集盒") ? "PCSample" : "ECG";
                if (systemSetting.IsDistinguishDataSource != ckbIsDistinguishDataSource.Checked)
                {
                    systemSetting.IsDistinguishDataSource = ckbIsDistinguishDataSource.Checked;
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(ckbIsDistinguishDataSource.Text);
                }
                if (systemSetting.IsAlwaysMatch != ckbAlwaysMatch.Checked)
                {
                    systemSetting.IsAlwaysMatch = ckbAlwaysMatch.Checked;

                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(ckbAlwaysMatch.Text);                    
                }

                // isChanged gathers the prompt settings below, which are reported once under
                // groupBoxVoiceSetting's caption instead of one by one.
                bool isChanged = false;
                //1.检查时间与主机同步
                if (systemSetting.SynECGTime != (ckSynEcgTime.Checked ? "1" : "0"))
                {
                    isChanged = true;
                    systemSetting.SynECGTime = ckSynEcgTime.Checked ? "1" : "0";
                }
                //2.登记
                if (systemSetting.RegisterMind != (chkRegister.Checked ? "1" : "0"))
                {
                    isChanged = true;
                    systemSetting.RegisterMind = chkRegister.Checked ? "1" : "0";
                }
                //3.检查
                if (systemSetting.ExamMind != (chkExam.Checked ? "1" : "0"))
                {
                    isChanged = true;
                    systemSetting.ExamMind = chkExam.Checked ? "1" : "0";
                }

                //4.声音提示
                if (systemSetting.Affirm != (chkok.Checked ? "1" : "0"))
                {
                    isChanged = true;
                    systemSetting.Affirm = chkok.Checked ? "1" : "0";
                }
                //5.提示音
                if (systemSetting.Sound != (chkSound.Checked ? "1" : "0"))
                {
                    isChanged = true;
                    systemSetting.Sound = chkSound.Checked ? "1" : "0";
                }

                //6.图标提示
                if (systemSetting.Flash != (chkFlash.Checked ? "1" : "0"))
                {
                    isChanged = true;
                    systemSetting.Flash = chkFlash.Checked ? "1" : "0";
                }
                //7.消息框提示
                if (systemSetting.MsgBox != (chkMsgBox.Checked ? "1" : "0"))
                {
                    isChanged = true;
                    systemSetting.MsgBox = chkMsgBox.Checked ? "1" : "0";
                }

                if (systemSetting.IsExamOrd != checkBox_ExamOrd.Checked)
                {
                    isChanged = true;
                    systemSetting.IsExamOrd = checkBox_ExamOrd.Checked;
                }
                //8.检查单声音持续时间
                if (systemSetting.KeepTime != nudExamOrd.Value.ToString(System.Globalization.CultureInfo.InvariantCulture))
                {
                    isChanged = true;
                    systemSetting.KeepTime = nudExamOrd.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                //11.提示声音类型
                if (systemSetting.PromptVoiceType.Trim() != comboBox_PromptVoiceType.Text.Trim())
                {
                    systemSetting.PromptVoiceType = comboBox_PromptVoiceType.Text;
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(labelPromptVoiceType.Text);
                }
                //10.语音提示范围
                if (comboBox_PromptSpan.Text == MultiLanguageSet.GetString("Once_hint", "单次提示"))
                {
                    if (systemSetting.PromptVoiceSpan != "Once")
                    {
                        isChanged = true;
                        systemSetting.PromptVoiceSpan = "Once";
                        systemSetting.BeginLoopTime = "00:00";
                        systemSetting.EndLoopTime = "23:59";
                    }
                }
                else if (comboBox_PromptSpan.Text == MultiLanguageSet.GetString("Continuous_hint", "连续提示"))
                {
                    if (systemSetting.PromptVoiceSpan != "Continuous")
                    {
                        isChanged = true;
                        systemSetting.PromptVoiceSpan = "Continuous";
                    }
                }
                else
                {
                    // Text that is neither localized choice is stored verbatim as the span.
                    if (systemSetting.PromptVoiceSpan != comboBox_PromptSpan.Text)
                    {
                        isChanged = true;
                        systemSetting.PromptVoiceSpan = comboBox_PromptSpan.Text;
                        systemSetting.BeginLoopTime = "00:00";
                        systemSetting.EndLoopTime = "23:59";
                    }
                }
                //12. 循环开始结束时间
                string beginLoopTime = string.Format("{0}:{1}", nudBeginHH.Value.ToString().PadLeft(2, '0'), nudBeginMM.Value.ToString().PadLeft(2, '0'));
                if (systemSetting.BeginLoopTime != beginLoopTime)
                {
                    isChanged = true;
                    systemSetting.BeginLoopTime = beginLoopTime;
                }

                string endLoopTime = string.Format("{0}:{1}", nudEndHH.Value.ToString().PadLeft(2, '0'), nudEndMM.Value.ToString().PadLeft(2, '0'));
                if (systemSetting.EndLoopTime != endLoopTime)
                {
                    isChanged = true;
                    systemSetting.EndLoopTime = endLoopTime;
                }

                if (isChanged)
                {
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(groupBoxVoiceSetting.Text);
                }

                // The custom appointment fields change only when an item is selected; otherwise
                // the old values stay.
                if (this.comboBoxCustom1.SelectedValue != null)
                {
                    systemSetting.AppointCustom1 = this.comboBoxCustom1.SelectedValue.ToString();

                }

                if (this.comboBoxCustom2.SelectedValue != null)
                {
                    systemSetting.AppointCustom2 = this.comboBoxCustom2.SelectedValue.ToString();
                    
                }

                // result is not changed anywhere before this point, so SendSms follows the check
                // box alone: "1" when checked, else "0".
                if (this.chkSendSms.Checked && result)
                {
                    systemSetting.SendSms = "1";
                }
                else
                {
                    systemSetting.SendSms = "0";
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存导联
        /// </summary>
        private bool SaveLedSeq()
        {
            bool result = true;
            try
            {
                // LeadSequence in broker_setting.xml is written on every save, without a change
                // check or a restart flag.
                System.Xml.XmlDocument doc = new XmlDocument();
                XmlElement node = null;
                string settingXmlFile = AppDomain.CurrentDomain.BaseDirectory + "\\broker_setting.xml";
                doc.Load(settingXmlFile);
                node = (XmlElement)doc.DocumentElement.SelectSingleNode("/root/Common/LeadSequence");

                // Only the trimmed localized Cabrera name stores "CABRERA"; any other text stores
                // "STANDARD".
                if (cboLeadSquence.Text.Trim() == MultiLanguageSet.GetString("Cabrera_LeadMode12", "Cabrera"))
                {
                    node.InnerText = "CABRERA";
                }
                else
                {
                    node.InnerText = "STANDARD";
                }

                doc.Save(settingXmlFile);
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + "/n/n" + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存自动输出
        /// </summary>
        private bool SaveFileOutputSetting()
        {
            bool result = true;
            try
            {
                // File output switches are stored as "1" or "0" strings.
                systemSetting.IsSCPOutputAfterSample = this.ckbSCPOutputAfterSample.Checked ? "1" : "0";
                systemSetting.IsSCPOutputWhenDiagnose = this.ckbSCPOutputWhenDiagnose.Checked ? "1" : "0";

                // An empty selected value keeps the old output type; a null SelectedValue throws
                // into the outer catch.
                string filetype = this.comboBoxOutputType.SelectedValue.ToString();
                if (!string.IsNullOrEmpty(filetype))
                {
                    systemSetting.OutputType = filetype;
                }

                systemSetting.IsPDFOutputAfterSample = this.ckbPDFOutputAfterSample.Checked ? "1" : "0";
                systemSetting.IsPDFOutputWhenDiagnose = this.ckbPDFOutputWhenDiagnose.Checked ? "1" : "0";

                systemSetting.IsFDAXMLOutputAfterSample = this.ckbFDAXMLOutputAfterSample.Checked ? "1" : "0";
                systemSetting.IsFDAXMLOutputWhenDiagnose = this.ckbFDAXMLOutputWhenDiagnose.Checked ? "1" : "0";

                filetype = this.comboBoxDicomReportType.SelectedValue.ToString();
                if (!string.IsNullOrEmpty(filetype))
                {
                    systemSetting.DicomReportType = filetype;
                }

                systemSetting.IsDICOMOutputAfterSample = this.ckbDICOMOutputAfterSample.Checked ? "1" : "0";
                systemSetting.IsDICOMOutputWhenDiagnose = this.ckbDICOMOutputWhenDiagnose.Checked ? "1" : "0";

                try
                {

                    // A path containing "&" is rejected by throwing, so it takes the same dialog
                    // path as a failed directory creation.
                    if (this.txtOutputPath.Text.Contains("&"))
                    {
                        throw new Exception("Invalid");
                    }

                    // A missing directory is created and stored by its full name, so a relative
                    // entry such as "out" is saved as an absolute path; an existing directory is
                    // stored as typed.
                    if (!Directory.Exists(this.txtOutputPath.Text))
                    {
                        DirectoryInfo info = new DirectoryInfo(this.txtOutputPath.Text);
                        info.Create();
                        systemSetting.FileOutputPath = info.FullName;
                    }
                    else
                    {
                        systemSetting.FileOutputPath = this.txtOutputPath.Text;
                    }
                }
                catch (Exception outputpathex)
                {
                    // After the dialog the box gets focus and false is returned, which skips
                    // SaveSystemSetting, so systemSetting changes made so far stay in memory only.
                    ErrorProcessing.ShowErrorDialog(this.lblOutputPath.Text + ":  " +
                        MultiLanguageSet.GetString("RoleInvalid", "无效"), outputpathex.ToString());
                    this.txtOutputPath.Focus();
                    return false;
                }

                systemSetting.AutoPrintAfterReceiveData = this.chkAutoPrintAfterSample.Checked;

                // This persists every value placed on systemSetting before this call, including
                // those set by the other Save methods.
                systemSetting.SaveSystemSetting();
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存从机器换取的身份证件类型
        /// </summary>
        private bool SaveTypeFromECG()
        {
            bool result = true;
            try
            {
                // The starting value is always replaced below; the map is patient ID "0", exam ID
                // "1", visit ID "4", request ID "5", none "99", and any other text "0".
                string IDType = this.systemSetting.IDTypeFromECG;
                if (comboBox_TypeFromECG.Text.Trim() == MultiLanguageSet.GetString("PatientID", "病人ID"))
                {
                    IDType = "0";
                }
                else if (comboBox_TypeFromECG.Text.Trim() == MultiLanguageSet.GetString("ExamID", "检查号"))
                {
                    IDType = "1";
                }
                else if (comboBox_TypeFromECG.Text.Trim() == MultiLanguageSet.GetString("Visit_ID", "住院/体检/门诊号"))
                {
                    IDType = "4";
                }
                else if (comboBox_TypeFromECG.Text.Trim() == MultiLanguageSet.GetString("Req_ID", "申请号"))
                {
                    IDType = "5";
                }
                else if (comboBox_TypeFromECG.Text.Trim() == MultiLanguageSet.GetString("radTypeNo142", "无"))
                {
                    IDType = "99";
                }
                else
                {
                    IDType = "0";
                }

                // Only a change sets the restart flag, records the label caption, stores the value
                // and updates the broker file; if SetBrokerIDTypeFromECG returns false, the
                // failure is logged and the result is false, while the in-memory setting already
                // holds the new value.
                if (this.systemSetting.IDTypeFromECG != IDType)
                {
                    this.isNeedRestart = true;
                    this.AddModifiedSettingNeedToRestartToValid(label_TypeFromECG.Text);

                    this.systemSetting.IDTypeFromECG = IDType;
                    if (!SetBrokerIDTypeFromECG(IDType))
                    {
                        ErrorProcessing.WriteErrorLog(MultiLanguageSet.GetString("SaveBrokerFailed", "保存broker配置文件失败！"));
                        result = false;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存医院名称
        /// </summary>
        private bool SaveHospitalName()
        {
            bool result = true;
            try
            {
                string res = this.textBox_CustomTitle.Text;
                Common common = new Common();
                // The length from Common.GetStringLength may be at most 40; a longer name shows a
                // warning and returns false, and the name is set on a new PcecgXml only when it
                // fits.
                if (common.GetStringLength(res) <= 40)
                {
                    PcecgXml x = new PcecgXml();
                    x.HospitalName = this.textBox_CustomTitle.Text;
                }
                else
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("HospitalReportPostilRunOver", "医院名称超过范围！"),
                        string.Empty);
                    result = false;
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存报告中订制栏
        /// </summary>
        private bool SaveHospitalReportPostil()
        {
            bool result = true;
            try
            {
                string linkmanName = this.txtReport.Text;
                Common common = new Common();
                // This limit is strict, so a length of exactly 40 is rejected here while the
                // hospital name accepts it; the warning uses the same resource key as the hospital
                // name.
                if (common.GetStringLength(linkmanName) < 40)
                {
                    PcecgXml x = new PcecgXml();
                    x.HospitalReportPostil = this.txtReport.Text;
                }
                else
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("HospitalReportPostilRunOver", "医院名称超过范围！"),
                        string.Empty);
                    result = false;
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 保存自定义信息1
        /// </summary>
        private bool SaveCustomFirstName()
        {
            bool result = true;
            try
            {
                // The text is trimmed before the 20-length check, which is inclusive.
                string customTitle1 = this.txtCustom1.Text.Trim();
                Common common = new Common();
                if (common.GetStringLength(customTitle1) <= 20)
                {
                    // The database title is updated first; only on success are Custom1 set on a
                    // new FormUnitedSearchSetting and the name set on a new PcecgXml, and a failed
                    // update returns false without any message.
                    bool isSaveCustomTitle1 = AcSystemSetting.GetInstance().UpdateCustomTitle("1", customTitle1);
                    if (isSaveCustomTitle1)
                    {
                        Setting.FormUnitedSearchSetting unitedSearchSetting = new Setting.FormUnitedSearchSetting();
                        PcecgXml x = new PcecgXml();
                        unitedSearchSetting.Custom1 = true;
                        x.CustomFirstName = customTitle1;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("CustomFirstNameRunOver", "保存自定义1失败，长度超过范围"),
                        string.Empty);
                    result = false;
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.Message + Environment.NewLine + e.StackTrace);
                result = false;
            }
            return result;
        }
    }
}
