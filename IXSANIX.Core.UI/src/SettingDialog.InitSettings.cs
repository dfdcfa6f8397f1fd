/*
 * Fills the settings dialog's controls from stored configuration before the user edits them. The
 * HL7 gateway block comes from the application's XML config file, the language list from
 * languageSource.xml, the hospital texts from PcecgXml, and most other values from the
 * systemSetting and pcecgSetting objects and Properties.Settings. Each Init method copies stored
 * values into checkboxes, text boxes and combo boxes, usually building a combo's items or bound
 * DataTable first and then selecting the entry that matches a stored code. Three CheckedChanged
 * handlers keep HL7 gateway, DICOM worklist and GDT mutually exclusive, and several Init methods
 * call a handler directly so dependent enable states follow the loaded values. Most methods append
 * items without clearing, so running one twice duplicates entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

using MultiLanguageLibrary;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.UI.Setting;

namespace IXSANIX.Core.UI
{
    partial class SettingDialog
    {
        /// <summary>
        /// Reads the HL7 gateway values from the application's .config file and copies each known
        /// setting into its control. Any exception, whether a missing file, bad XML or a malformed
        /// setting element, is logged and stops the loop. Settings after the failing element are
        /// then not applied, and the enable-state refresh at the end is skipped.
        /// </summary>
        private void InitHL7Gateway()
        {
            try
            {
                // The file name is fixed rather than derived from the running executable, so the
                // file is found only if it sits in the base directory under exactly this name.
                string pConfigFilePath = AppDomain.CurrentDomain.BaseDirectory
                                             + "\\ECG Workstation.exe.config";
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.Load(pConfigFilePath);
                // Collects every element named "setting" anywhere in the document, in document
                // order, regardless of which section it belongs to.
                XmlNodeList nodelist = XmlDoc.GetElementsByTagName("setting");
                for (int i = 0; i < nodelist.Count; i++)
                {
                    // The setting name is taken from the element's first attribute, whatever that
                    // attribute is called. An element with no attributes yields null here, which
                    // throws and ends the whole method through the catch.
                    string sName = nodelist.Item(i).Attributes.Item(0).InnerText;//获取setting节点属性
                    // The value is the text of the first child node. For an element shaped like
                    // <setting name="X"><value>abc</value></setting> this gives "abc", and an
                    // empty setting element has no child to read.
                    string sValue = nodelist.Item(i).ChildNodes.Item(0).InnerText;//获取setting节点中的值
                    // Names not listed below are ignored. Both "InboundHisInfor" and
                    // "QueryPatientNet" write txtHL7HisIP, so whichever of them appears later in
                    // the file decides that field.
                    switch (sName)
                    {
                        case "EnableHL7Gateway":
                            // Only the exact strings "True" and "False" are recognised. Any other
                            // text, including "true" in lower case or an empty value, leaves the
                            // gateway unchecked.
                            if (sValue == "False")
                            {
                                this.ckbUseHL7Gateway.Checked = false;
                            }
                            else if (sValue == "True")
                            {
                                this.ckbUseHL7Gateway.Checked = true;
                            }
                            else
                            {
                                this.ckbUseHL7Gateway.Checked = false;
                            }
                            break;

                        case "InboundHisInfor":
                            this.txtHL7HisIP.Text = sValue;
                            break;

                        case "HisID":
                            this.txtHISID.Text = sValue;
                            break;

                        case "HisFacility":
                            this.txtHISFacility.Text = sValue;
                            break;

                        case "GatewayPort":
                            this.txtHL7GatewayPort.Text = sValue;
                            break;

                        case "GatewayID":
                            this.txtHL7GatewayID.Text = sValue;
                            break;

                        case "GatewayFacility":
                            this.txtHL7GatewayFacility.Text = sValue;
                            break;

                        case "Encoding":
                            this.comboBox_Encoding.Text = sValue;
                            break;

                        case "QueryPatientNet":
                            // Expects "host:port". Only the first two parts of the split are used,
                            // so "A:B:C" shows A and B. A value of ":" passes the check and clears
                            // both boxes, and a value without a colon also clears both.
                            if (sValue.Length > 0 && sValue.Contains(":"))
                            {
                                string[] strHosInfor = sValue.Split(':');
                                this.txtHL7HisIP.Text = strHosInfor[0];
                                this.textHisQueryPort.Text = strHosInfor[1];
                            }
                            else
                            {
                                this.txtHL7HisIP.Text = "";
                                this.textHisQueryPort.Text = "";
                            }
                            break;

                        case "ReportNet":
                            // Same "host:port" parsing as QueryPatientNet, but the parts go to the
                            // report upload host and port boxes.
                            if (sValue.Length > 0 && sValue.Contains(":"))
                            {
                                string[] strHosInfor = sValue.Split(':');
                                this.txtHL7UploadHisIP.Text = strHosInfor[0];
                                this.txtHISPort.Text = strHosInfor[1];
                            }
                            else
                            {
                                this.txtHL7UploadHisIP.Text = "";
                                this.txtHISPort.Text = "";
                            }
                            break;
                    }
                }
                // Called directly so the panel and auto-accept enable states match the loaded
                // checkbox. Assigning Checked a value it already has raises no CheckedChanged
                // event.
                ckbUseHL7Gateway_CheckedChanged(null, null);
            }
            catch (Exception exp)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exp.ToString());
            }
        }

        /// <summary>
        /// Hides the exam device label and its combo together so neither is left visible without
        /// the other.
        /// </summary>
        private void HideExamDevice()
        {
            this.labelExamDevice.Visible = false;
            this.comboBox_ExamDevice.Visible = false;
        }

        /// <summary>
        /// 使用Hl7接口
        /// </summary>
        private void ckbUseHL7Gateway_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling the HL7 gateway turns off DICOM worklist and GDT, which together with the
            // two handlers below keeps at most one patient source checked.
            if (ckbUseHL7Gateway.Checked)
            {
                panelHL7.Enabled = true;
                ckbUseDicomWorklist.Checked = false;
                chkStartGDT.Checked = false;
                hl7autoAccept.Enabled = true;
            }
            else
            {
                hl7autoAccept.Enabled = false;
                panelHL7.Enabled = false;
            }
            // These three are reloaded from the saved application settings on every toggle. Any
            // unsaved change the user made to them is therefore replaced whenever the gateway box
            // is switched, in either direction.
            hl7autoAccept.Checked = Properties.Settings.Default.hl7AutoAccept;
            chkHL7sampleStore.Checked = Properties.Settings.Default.hl7sampleStore;
            chkHL7DiagnoseStore.Checked = Properties.Settings.Default.hl7diagnoseStore;
        }

        /// <summary>
        /// 使用GDT
        /// </summary>
        private void chkStartGDT_CheckedChanged(object sender, EventArgs e)
        {
            // Checking GDT disables the worklist refresh controls directly and clears the other
            // two sources. Unchecking it only disables the GDT output group and leaves the
            // worklist controls as they are.
            if (chkStartGDT.Checked)
            {
                gbGDToutputSet.Enabled = true;
                this.txtrefresh.Enabled = this.pnlworklist.Enabled = false;
                this.ckbUseDicomWorklist.Checked = false;
                this.ckbUseHL7Gateway.Checked = false;
            }
            else
            {
                gbGDToutputSet.Enabled = false;
            }
        }

        /// <summary>
        /// 使用Worklist
        /// </summary>
        private void ckbUseDicomWorklist_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked state clears the other sources. Both states then drive the enable
            // state of the refresh box and worklist panel, so those two controls always follow
            // this checkbox after it changes.
            if (ckbUseDicomWorklist.Checked)
            {
                chkStartGDT.Checked = false;
                ckbUseHL7Gateway.Checked = false;
            }
            this.txtrefresh.Enabled = this.pnlworklist.Enabled = ckbUseDicomWorklist.Checked;
        }
        /// <summary>
        /// Creates a UcSearchList instance only to read its two refresh intervals and show them as
        /// text.
        /// </summary>
        private void IniRefreshTime()
        {
            IXSANIX.Core.UI.Setting.UcSearchList con = new IXSANIX.Core.UI.Setting.UcSearchList();
            this.textBox_registedList.Text = con.UCSearchRefreshTimeRegisted.ToString();
            this.txtAll.Text = con.UCSearchRefreshTimeAll.ToString();
        }

        #region 系统设置

        /// <summary>
        /// Binds the output type combo to a key/value table. The "key" column holds the code and
        /// "value" the label shown. InitFileOutputSetting later selects by key, so this must run
        /// before it.
        /// </summary>
        private void InitReportData()
        {
            DataTable pDataTable = Common.GetDataTable();
            pDataTable.Rows.Add(new Object[] { "1", "PDF" });
            pDataTable.Rows.Add(new Object[] { "2", "JPG" });
            pDataTable.Rows.Add(new Object[] { "4", "BMP" });

            this.comboBoxOutputType.DataSource = pDataTable;
            this.comboBoxOutputType.DisplayMember = "value";
            this.comboBoxOutputType.ValueMember = "key";
        }

        /// <summary>
        /// Same key/value binding as the report type combo, with localized labels. It must also be
        /// bound before InitFileOutputSetting sets its SelectedValue.
        /// </summary>
        private void InitDicomReportData()
        {
            DataTable pDataTable = Common.GetDataTable();
            pDataTable.Rows.Add(new Object[] { "1", MultiLanguageLibrary.MultiLanguageSet.GetString("encapsuledPDF", "内嵌PDF") });
            pDataTable.Rows.Add(new Object[] { "2", MultiLanguageLibrary.MultiLanguageSet.GetString("ECGWaveform", "ECG波形") });

            this.comboBoxDicomReportType.DataSource = pDataTable;
            this.comboBoxDicomReportType.DisplayMember = "value";
            this.comboBoxDicomReportType.ValueMember = "key";
        }

        /// <summary>
        /// Loads the communication, exam and notification options in a fixed order. The layout
        /// lines at the end run after all values are set and only move controls.
        /// </summary>
        private void InitCommunicationSetting()
        {
            //1. 串口通讯
            InitCommunicationPort();

            //4. 检查配置
            InitTypeFromECG();
            InitExamDevice();
            this.ckbIsDistinguishDataSource.Checked = systemSetting.IsDistinguishDataSource;
            this.ckbAlwaysMatch.Checked = systemSetting.IsAlwaysMatch;

            InitVoiceSetting();

            if (systemSetting.SendSms == "1")
            {
                this.chkSendSms.Checked = true;
            }
            else
            {
                this.chkSendSms.Checked = false;
            }

            ckSynEcgTime.Checked = systemSetting.SynECGTime == "1";

            InitBatchDiagnose();
            InitAutoAnalyse();
            InitRegisterColumns();
            InitExamOrd();
            // Aligns these four controls horizontally with the communication group box, five
            // pixels in from its left edge, while keeping each control's own vertical position.
            this.tableLayoutPanel13.Location = new Point(this.ixsanixGroupBoxCommunicationSetting.Location.X + 5, this.tableLayoutPanel13.Location.Y);
            this.checkBox_AutoAnalyse.Location = new Point(this.ixsanixGroupBoxCommunicationSetting.Location.X + 5, this.checkBox_AutoAnalyse.Location.Y);
            this.checkBox_BatchDiagnose.Location = new Point(this.ixsanixGroupBoxCommunicationSetting.Location.X + 5, this.checkBox_BatchDiagnose.Location.Y);
            this.ckbDeliveryWhenDiagnose.Location = new Point(this.ixsanixGroupBoxCommunicationSetting.Location.X + 5, this.ckbDeliveryWhenDiagnose.Location.Y);
            // With a "Local" database type the batch diagnose box is hidden. Its Checked value was
            // still set by InitBatchDiagnose above.
            if (IXSANIX.Core.Data.DbType.GetDbType() == "Local")
            {
                this.checkBox_BatchDiagnose.Visible = false;
            }
        }

        /// <summary>
        /// Loads the exam order flag and keep time, then calls the handler so dependent controls
        /// match the loaded flag.
        /// </summary>
        private void InitExamOrd()
        {
            this.checkBox_ExamOrd.Checked = systemSetting.IsExamOrd;
            // KeepTime must be an integer string within the NumericUpDown's Minimum and Maximum.
            // Otherwise int.Parse throws FormatException or the Value setter throws
            // ArgumentOutOfRangeException, and nothing here catches either.
            this.nudExamOrd.Value = int.Parse(systemSetting.KeepTime);
            checkBox_ExamOrd_CheckedChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the protocol list and restores the saved protocol and port. Items are cleared
        /// first, so repeated calls do not duplicate entries.
        /// </summary>
        private void InitCommunicationPort()
        {
            this.comboBox_com.Items.Clear();
            //1.关闭  2.BraletiaPro  3.Ymodem
            this.comboBox_com.Items.Add(MultiLanguageSet.GetString("FuncClosed", "关闭"));
            this.comboBox_com.Items.Add(MultiLanguageSet.GetString("BraletiaPro", "BraletiaSerial"));
            this.comboBox_com.Items.Add(MultiLanguageSet.GetString("YmodemPro", "Ymodem"));

            // Selecting by Text works only if the stored protocol name equals one of the three
            // item texts above. Otherwise no item is selected.
            this.comboBox_com.Text = this.GetSerialProtectName();

            // The port list is reset to its first entry both before and after
            // chkUseCom_CheckedChanged runs.
            if (this.comboBox_CommunicationPort.Items.Count > 0)
            {
                this.comboBox_CommunicationPort.SelectedIndex = 0;
            }

            this.chkUseCom_CheckedChanged(null, null);

            if (this.comboBox_CommunicationPort.Items.Count > 0)
            {
                this.comboBox_CommunicationPort.SelectedIndex = 0;
            }

            // The final port comes from the value stored for the protocol now shown in
            // comboBox_com, so comboBox_com.Text must be set before this line.
            this.comboBox_CommunicationPort.Text = this.GetSerialProtectPort(this.comboBox_com.Text);
        }

        /// <summary>
        /// Adds five localized ID types and selects one from the stored IDTypeFromECG code. Items
        /// are not cleared first.
        /// </summary>
        private void InitTypeFromECG()
        {
            this.comboBox_TypeFromECG.Items.Add(MultiLanguageSet.GetString("radTypeNo142", "无"));
            this.comboBox_TypeFromECG.Items.Add(MultiLanguageSet.GetString("PatientID", "病人ID"));
            this.comboBox_TypeFromECG.Items.Add(MultiLanguageSet.GetString("ExamID", "检查号"));
            this.comboBox_TypeFromECG.Items.Add(MultiLanguageSet.GetString("Visit_ID", "住院/体检/门诊号"));
            this.comboBox_TypeFromECG.Items.Add(MultiLanguageSet.GetString("Req_ID", "申请号"));
            // The codes map as follows: "0" to patient ID, "1" to exam ID, "4" to visit ID, "5" to
            // request ID and "99" to none. Any other code, such as "2" or an empty string, selects
            // patient ID through the default branch.
            switch (systemSetting.IDTypeFromECG)
            {
                case "0":
                    this.comboBox_TypeFromECG.Text = MultiLanguageSet.GetString("PatientID", "病人ID");
                    break;

                case "1":
                    this.comboBox_TypeFromECG.Text = MultiLanguageSet.GetString("ExamID", "检查号");
                    break;

                case "4":
                    this.comboBox_TypeFromECG.Text = MultiLanguageSet.GetString("Visit_ID", "住院/体检/门诊号");
                    break;

                case "5":
                    this.comboBox_TypeFromECG.Text = MultiLanguageSet.GetString("Req_ID", "申请号");
                    break;

                case "99":
                    this.comboBox_TypeFromECG.Text = MultiLanguageSet.GetString("radTypeNo142", "无");
                    break;

                default:
                    this.comboBox_TypeFromECG.Text = MultiLanguageSet.GetString("PatientID", "病人ID");
                    break;
            }
        }

        /// <summary>
        /// Offers two devices. A stored ExamDevice of exactly "PCSample" selects the PC sample box,
        /// and any other value, including null, selects the ECG entry.
        /// </summary>
        private void InitExamDevice()
        {
            string ecg = MultiLanguageSet.GetString("ECG", "心电图机");
            string pcSample = MultiLanguageSet.GetString("PCSample", "PC采集盒");
            this.comboBox_ExamDevice.Items.Add(MultiLanguageSet.GetString("ECG", "ECG"));
            this.comboBox_ExamDevice.Items.Add(pcSample);
            this.comboBox_ExamDevice.Text = systemSetting.ExamDevice == "PCSample" ? pcSample : ecg;
        }

        /// <summary>
        /// Builds a fresh two-column table of register fields, each pairing a display name with a
        /// column code. Row 0 is blank so the user can choose no field.
        /// </summary>
        private DataTable GetRegisterColumns()
        {
            DataTable registerFiles = new DataTable();
            registerFiles.Columns.Add("ColumnName");
            registerFiles.Columns.Add("ColumnCode");

            // With both custom titles empty the table has 9 rows: the blank row and 8 fixed
            // fields. Each non-empty custom title adds one more row, up to 11.
            registerFiles.Rows.Add(new Object[] { "", "" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("Visit_ID", "住院/体检/门诊号"), "VISIT_ID" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("PatientSource", "病人来源"), "patient_source_name" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("RequestDoctor", "申请医生"), "REQ_PHYSICIAN" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("ClinicalDiag", "临床诊断"), "CLIN_DIAG" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("ExamReason", "检查目的"), "EXAM_REASON" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("MailingAddress", "联系地址"), "MAILING_ADDRESS" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("PhoneNumber", "联系电话"), "PHONE_NUMBER" });
            registerFiles.Rows.Add(new Object[] { MultiLanguageSet.GetString("DiseaseHistory", "病史"), "DISEASE_HISTORY" });

            string custom1 = Common.Custom1Title;
            string custom2 = Common.Custom2Title;
            // A custom column is offered only when its title is set, so a stored AppointCustom
            // value of "CUSTOM_1" finds no match once that title has been cleared.
            if (!string.IsNullOrEmpty(custom1))
            {
                registerFiles.Rows.Add(new Object[] { custom1, "CUSTOM_1" });
            }
            if (!string.IsNullOrEmpty(custom2))
            {
                registerFiles.Rows.Add(new Object[] { custom2, "CUSTOM_2" });
            }
            return registerFiles;
        }

        /// <summary>
        /// Binds the two custom-field combos and restores each stored column code.
        /// </summary>
        private void InitRegisterColumns()
        {
            // Each combo gets its own table. Two combos bound to the same DataTable in one
            // BindingContext share a currency manager, and their selections would then move
            // together.
            DataTable registerFiles1 = GetRegisterColumns();
            this.comboBoxCustom1.DataSource = registerFiles1;
            this.comboBoxCustom1.DisplayMember = "ColumnName";
            this.comboBoxCustom1.ValueMember = "ColumnCode";

            DataTable registerFiles2 = GetRegisterColumns();
            this.comboBoxCustom2.DataSource = registerFiles2;
            this.comboBoxCustom2.DisplayMember = "ColumnName";
            this.comboBoxCustom2.ValueMember = "ColumnCode";

            // The selection is made by column code. An empty stored value clears the selection
            // with -1 instead of showing the blank first row.
            if (!string.IsNullOrEmpty(systemSetting.AppointCustom1))
            {
                this.comboBoxCustom1.SelectedValue = systemSetting.AppointCustom1;
            }
            else
            {
                this.comboBoxCustom1.SelectedIndex = -1;
            }

            if (!string.IsNullOrEmpty(systemSetting.AppointCustom2))
            {
                this.comboBoxCustom2.SelectedValue = systemSetting.AppointCustom2;
            }
            else
            {
                this.comboBoxCustom2.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Fills the prompt interval list and loads the notification flags and loop time window.
        /// Each flag is checked only when its stored value is exactly "1".
        /// </summary>
        private void InitVoiceSetting()
        {
            this.comboBox_PromptSpan.Items.Add(MultiLanguageLibrary.MultiLanguageSet.GetString("Once_hint", "单次提示"));
            // Each entry is the localized "{0}s" pattern filled with a number of seconds. With the
            // fallback pattern, "30" gives "30s提示".
            this.comboBox_PromptSpan.Items.Add(string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("hint_time", "{0}s提示"), "30"));
            this.comboBox_PromptSpan.Items.Add(string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("hint_time", "{0}s提示"), "60"));
            this.comboBox_PromptSpan.Items.Add(string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("hint_time", "{0}s提示"), "120"));
            this.comboBox_PromptSpan.Items.Add(MultiLanguageLibrary.MultiLanguageSet.GetString("Continuous_hint", "连续提示"));

            this.chkRegister.Checked = systemSetting.RegisterMind == "1" ? true : false;
            this.chkExam.Checked = systemSetting.ExamMind == "1" ? true : false;
            this.chkok.Checked = systemSetting.Affirm == "1" ? true : false;
            this.chkSound.Checked = systemSetting.Sound == "1" ? true : false;
            // Called directly so controls that depend on the sound flag match the loaded value.
            this.chkSound_CheckedChanged(null, null);
            this.chkFlash.Checked = systemSetting.Flash == "1" ? true : false;
            this.chkMsgBox.Checked = systemSetting.MsgBox == "1" ? true : false;
            comboBox_PromptVoiceType.Text = systemSetting.PromptVoiceType;
            // "Once" and "Continuous" are stored as keywords and translated here. Any other stored
            // value is used as display text, so it must equal one of the formatted item texts to
            // select it.
            if (systemSetting.PromptVoiceSpan == "Once")
            {
                comboBox_PromptSpan.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Once_hint", "单次提示");
            }
            else if (systemSetting.PromptVoiceSpan == "Continuous")
            {
                comboBox_PromptSpan.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Continuous_hint", "连续提示");
            }
            else
            {
                comboBox_PromptSpan.Text = systemSetting.PromptVoiceSpan;
            }

            // BeginLoopTime and EndLoopTime are read as "HH:mm", so "08:30" gives 8 and 30. A
            // value with no colon throws IndexOutOfRangeException, and non-numeric parts throw
            // FormatException. Neither is caught here.
            this.nudBeginHH.Value = Convert.ToInt32(systemSetting.BeginLoopTime.Split(':')[0]);
            this.nudBeginMM.Value = Convert.ToInt32(systemSetting.BeginLoopTime.Split(':')[1]);
            this.nudEndHH.Value = Convert.ToInt32(systemSetting.EndLoopTime.Split(':')[0]);
            this.nudEndMM.Value = Convert.ToInt32(systemSetting.EndLoopTime.Split(':')[1]);
        }

        private void InitBatchDiagnose()
        {
            if (systemSetting.IsBatchDiagnose)
            {
                this.checkBox_BatchDiagnose.Checked = true;
            }
            else
            {
                this.checkBox_BatchDiagnose.Checked = false;
            }
        }

        /// <summary>
        /// Auto analysis comes from pcecgSetting rather than systemSetting, and is on only when the
        /// stored value is "1".
        /// </summary>
        private void InitAutoAnalyse()
        {
            if (pcecgSetting.AutoAnalysis == "1")
            {
                this.checkBox_AutoAnalyse.Checked = true;
            }
            else
            {
                this.checkBox_AutoAnalyse.Checked = false;
            }
        }

        /// <summary>
        /// Loads the file export options. Each flag is on only when its stored value is "1". The
        /// two SelectedValue lines depend on the report type combos already being bound.
        /// </summary>
        private void InitFileOutputSetting()
        {
            this.ckbSCPOutputAfterSample.Checked = systemSetting.IsSCPOutputAfterSample == "1";
            this.ckbSCPOutputWhenDiagnose.Checked = systemSetting.IsSCPOutputWhenDiagnose == "1";
            this.comboBoxOutputType.SelectedValue = systemSetting.OutputType;
            this.ckbPDFOutputAfterSample.Checked = systemSetting.IsPDFOutputAfterSample == "1";
            this.ckbPDFOutputWhenDiagnose.Checked = systemSetting.IsPDFOutputWhenDiagnose == "1";
            this.ckbFDAXMLOutputAfterSample.Checked = systemSetting.IsFDAXMLOutputAfterSample == "1";
            this.ckbFDAXMLOutputWhenDiagnose.Checked = systemSetting.IsFDAXMLOutputWhenDiagnose == "1";
            this.comboBoxDicomReportType.SelectedValue = systemSetting.DicomReportType;
            this.ckbDICOMOutputAfterSample.Checked = systemSetting.IsDICOMOutputAfterSample == "1";
            this.ckbDICOMOutputWhenDiagnose.Checked = systemSetting.IsDICOMOutputWhenDiagnose == "1";
            // Trim is called on FileOutputPath before the emptiness test, so the path must not be
            // null. A blank or whitespace-only path is replaced by an Export folder under the
            // startup path.
            if (string.IsNullOrEmpty(systemSetting.FileOutputPath.Trim()))
            {
                this.txtOutputPath.Text = Application.StartupPath + "\\Export";
                // The default folder is created as soon as the dialog loads, even if the user
                // never saves. A non-empty stored path is shown unchanged and is not checked for
                // existence.
                if (!Directory.Exists(Application.StartupPath + "\\Export"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Export");
                }
            }
            else
            {
                this.txtOutputPath.Text = systemSetting.FileOutputPath;
            }
            this.chkAutoPrintAfterSample.Checked = systemSetting.AutoPrintAfterReceiveData;
        }

        /// <summary>
        /// Shows the hospital name from PcecgXml, or an empty box when none is stored. On an
        /// exception the box keeps its previous text and the error is logged with its stack trace.
        /// </summary>
        public void InitHospitalName()
        {
            try
            {
                PcecgXml xml = new PcecgXml();
                if (!string.IsNullOrEmpty(xml.HospitalName))
                {
                    this.textBox_CustomTitle.Text = xml.HospitalName;
                }
                else
                {
                    this.textBox_CustomTitle.Text = "";
                }
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// Same pattern as InitHospitalName, but for the report postil text.
        /// </summary>
        public void InitHospitalReportPostil()
        {
            try
            {
                PcecgXml xml = new PcecgXml();
                if (!string.IsNullOrEmpty(xml.HospitalReportPostil))
                {
                    this.txtReport.Text = xml.HospitalReportPostil;
                }
                else
                {
                    this.txtReport.Text = "";
                }
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// 初始化自定义1
        /// </summary>
        public void InitCustomFirstName()
        {
            try
            {
                this.txtCustom1.Text = Common.Custom1Title;
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// 初始化自定义2
        /// </summary>
        private void InitCustomSecondName()
        {
            try
            {
                this.txtCustom2.Text = Common.Custom2Title;
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// 自定义是否记忆
        /// </summary>
        private void InitMemoryCheck()
        {
            try
            {
                // Reads the two "remember" flags for the custom patient fields. Any exception is
                // logged and leaves both boxes as they were.
                Setting.FormPatientInfoSetting customSetting = new Setting.FormPatientInfoSetting();
                if (customSetting.Custom1Memery)
                {
                    this.checkBox1.Checked = true;
                }
                else
                {
                    this.checkBox1.Checked = false;
                }

                if (customSetting.Custom2Memery)
                {
                    this.checkBox2.Checked = true;
                }
                else
                {
                    this.checkBox2.Checked = false;
                }
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.Message + Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// 系统设置初始语言列表
        /// 从MultiLanguage部分的Language项中读语言项，通过这些项，判断该Language是否输入，输入则添加到列表中
        /// </summary>
        private void InitDateLanguage()
        {
            // The table lists the culture names the dialog can offer. Only its keys are tested
            // below, through ContainsKey.
            Hashtable pLcidTable = new Hashtable();
            pLcidTable.Add("zh-CN", 2052);
            pLcidTable.Add("en-US", 1033);
            pLcidTable.Add("zh-TW", 1028);
            pLcidTable.Add("de-DE", 1031);
            pLcidTable.Add("es-ES", 1034);
            pLcidTable.Add("pl-PL", 1045);
            pLcidTable.Add("fr-FR", 1036);
            pLcidTable.Add("it-IT", 1040);
            pLcidTable.Add("ru-RU", 1049);
            pLcidTable.Add("tr-TR", 1055);
            pLcidTable.Add("pt-BR", 1046);
            pLcidTable.Add("sv-SE", 1053);
            pLcidTable.Add("da-DK", 1030);
            pLcidTable.Add("fi-FI", 1035);

            // The current culture name is read from the ManualSetting/CultureInfo entry and always
            // becomes row 0, whether or not the language file mentions it.
            string pCurrentLanguage = new SystemSetting().GetUserInfo("ManualSetting/CultureInfo");

            System.Data.DataTable dataTable = Common.GetDataTable();

            // The display text of row 0 stays empty unless the language file has an element named
            // after the current culture.
            dataTable.Rows.Add(new Object[] { pCurrentLanguage, "" });

            string pFileName = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory may or may not end in a backslash, so the separator is added only when
            // it is missing.
            if (pFileName.EndsWith("\\"))
            {
                pFileName = pFileName + "languageSource.xml";
            }
            else
            {
                pFileName = pFileName + "\\languageSource.xml";
            }

            if (System.IO.File.Exists(pFileName))
            {
                XmlDocument doc = new XmlDocument();
                // The file is read with Encoding.Default and then parsed from the string, so its
                // bytes are decoded with that encoding rather than by any encoding declared in the
                // XML.
                doc.LoadXml(System.IO.File.ReadAllText(pFileName, System.Text.Encoding.Default));

                XmlNodeList xmlNodeList = doc.GetElementsByTagName("root");
                if (xmlNodeList != null)
                {
                    string pPath = AppDomain.CurrentDomain.BaseDirectory;
                    if (pPath.EndsWith("\\"))
                    {
                        pPath = pPath.Remove(pPath.LastIndexOf("\\"));
                    }
                    // Walks the children of the first "root" element. Each child's element name is
                    // treated as a culture name.
                    foreach (XmlNode item in xmlNodeList.Item(0).ChildNodes)
                    {
                        // For the current culture, its InnerText becomes row 0's label. InnerText
                        // includes the text of any child elements. Its children named after known
                        // cultures with non-empty text are then added as rows.
                        if (item.Name == pCurrentLanguage)
                        {
                            dataTable.Rows[0][1] = item.InnerText;
                            XmlNodeList xmlNodeList1 = item.ChildNodes;

                            if (xmlNodeList1 != null)
                            {
                                for (int j = 0; j < xmlNodeList1.Count; j++)
                                {
                                    XmlNode node = xmlNodeList1.Item(j);
                                    if (pLcidTable.ContainsKey(node.Name) && node.InnerText != "")
                                    {
                                        dataTable.Rows.Add(new Object[] { node.Name, node.InnerText });
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other child is added only if its name is a known culture. Its
                            // text is added even when empty, unlike the nested entries above.
                            if (pLcidTable.ContainsKey(item.Name))
                            {
                                dataTable.Rows.Add(new Object[] { item.Name, item.InnerText });
                            }
                        }
                    }
                }
            }

            // The combo shows the "value" column and returns the culture name from "key". The
            // wider dropdown leaves room for longer language names.
            this.cmbLanguage.DataSource = dataTable;
            this.cmbLanguage.DisplayMember = "value";
            this.cmbLanguage.ValueMember = "key";
            this.cmbLanguage.DropDownWidth = 165;
        }

        /// <summary>
        /// The pressure unit table is loaded once through acUcSystemSetting and cached in
        /// DataDictionary, so later calls reuse it without reloading.
        /// </summary>
        private void InitPressureUnit()
        {
            if (DataDictionary.PressureUnitTable == null)
            {
                DataDictionary.PressureUnitTable = acUcSystemSetting.GetPressureUnitTable();
            }
            this.cmbPressureUnit.DataSource = DataDictionary.PressureUnitTable;
            this.cmbPressureUnit.DisplayMember = "pressure_unit_name";
            this.cmbPressureUnit.ValueMember = "unit_code";
            string pWhere = "is_default='1'";
            // Every row flagged is_default='1' sets the selection, so the last such row wins. With
            // no flagged row the combo keeps whatever selection data binding gave it.
            foreach (DataRow pRow in DataDictionary.PressureUnitTable.Select(pWhere))
            {
                object vUnit = pRow["unit_code"];
                this.cmbPressureUnit.SelectedValue = vUnit;
            }
        }

        private void InitHeightUnit()
        {
            // Common.HeightUnitTable is expected to bind the combo and leave
            // DataDictionary.HeightUnitTable filled. The Select below would throw if that table
            // were still null.
            Common.HeightUnitTable(this.cmbHeightUnit);
            string pWhere = "is_default='1'";
            DataRow[] heightUnitRow = DataDictionary.HeightUnitTable.Select(pWhere);
            foreach (DataRow pRow in heightUnitRow)
            {
                object vUnit = pRow["unit_code"];
                this.cmbHeightUnit.SelectedValue = vUnit;
            }
        }

        private void InitWeightUnit()
        {
            // Same pattern as height: Common.WeightUnit binds the combo, and the last
            // is_default='1' row becomes the selection.
            Common.WeightUnit(this.cmbWeightUnit);
            string pWhere = "is_default='1'";
            foreach (DataRow pRow in DataDictionary.WeightUnitTable.Select(pWhere))
            {
                object vUnit = pRow["unit_code"];
                this.cmbWeightUnit.SelectedValue = vUnit;
            }
        }

        private void InitDateFormat()
        {
            string str0 = "yyyy-MM-dd";
            string str1 = "MM-dd-yyyy";
            string str2 = "dd-MM-yyyy";

            comboBox_Date.Items.Add(str0);
            comboBox_Date.Items.Add(str1);
            comboBox_Date.Items.Add(str2);

            // Stored code "0" gives year-month-day, "1" month-day-year and "2" day-month-year. Any
            // other value falls back to year-month-day.
            switch (systemSetting.DateSetting)
            {
                case "0":
                    comboBox_Date.Text = str0;
                    break;

                case "1":

                    comboBox_Date.Text = str1;
                    break;

                case "2":

                    comboBox_Date.Text = str2;
                    break;

                default:

                    comboBox_Date.Text = str0;
                    break;
            }
            string strTime0 = MultiLanguageLibrary.MultiLanguageSet.GetString("TimeFormatA", "24小时制");
            string strTime1 = MultiLanguageLibrary.MultiLanguageSet.GetString("TimeFormatB", "12小时制");
            comboBox_Time.Items.Add(strTime0);
            comboBox_Time.Items.Add(strTime1);
            // Time code "1" selects the 12-hour label. Any other value, including "0", selects the
            // 24-hour label.
            switch (systemSetting.TimeSetting)
            {
                case "0":
                    comboBox_Time.Text = strTime0;
                    break;

                case "1":

                    comboBox_Time.Text = strTime1;
                    break;

                default:

                    comboBox_Time.Text = strTime0;
                    break;
            }
        }
        /// <summary>
        /// Fills five file-name part combos with the same localized choices, then restores each
        /// stored part code through SetComBoxFileNameValue.
        /// </summary>
        private void InitFileName()
        {
            string patIDStr = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
            string examDatetimeStr = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            string ageStr = MultiLanguageLibrary.MultiLanguageSet.GetString("Age", "年龄");
            string sexStr = MultiLanguageLibrary.MultiLanguageSet.GetString("Sex", "性别");
            string nameStr = MultiLanguageLibrary.MultiLanguageSet.GetString("lblName", "名字");
            string lastNameStr = MultiLanguageLibrary.MultiLanguageSet.GetString("LastName", "姓");
            string chineseNameStr = MultiLanguageLibrary.MultiLanguageSet.GetString("Chinese_Name", "姓名");
            string reqidNameStr = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_ID", "申请号");
            Setting.FormPatientInfoSetting uc = new Setting.FormPatientInfoSetting();
            this.comboBox_FileNameA.Items.Add("");
            this.comboBox_FileNameA.Items.Add(patIDStr);
            this.comboBox_FileNameA.Items.Add(examDatetimeStr);
            // When FormPatientInfoSetting.Name is true, each list gets separate first and last
            // name entries and has 8 items. Otherwise it gets a single full-name entry and has 7.
            if (uc.Name)
            {
                this.comboBox_FileNameA.Items.Add(nameStr);
                this.comboBox_FileNameA.Items.Add(lastNameStr);
            }
            else
            {
                this.comboBox_FileNameA.Items.Add(chineseNameStr);
            }
            this.comboBox_FileNameA.Items.Add(ageStr);
            this.comboBox_FileNameA.Items.Add(sexStr);
            this.comboBox_FileNameA.Items.Add(reqidNameStr);

            this.comboBox_FileNameB.Items.Add("");
            this.comboBox_FileNameB.Items.Add(patIDStr);
            this.comboBox_FileNameB.Items.Add(examDatetimeStr);
            if (uc.Name)
            {
                this.comboBox_FileNameB.Items.Add(nameStr);
                this.comboBox_FileNameB.Items.Add(lastNameStr);
            }
            else
            {
                this.comboBox_FileNameB.Items.Add(chineseNameStr);
            }
            this.comboBox_FileNameB.Items.Add(ageStr);
            this.comboBox_FileNameB.Items.Add(sexStr);
            this.comboBox_FileNameB.Items.Add(reqidNameStr);

            this.comboBox_FileNameC.Items.Add("");
            this.comboBox_FileNameC.Items.Add(patIDStr);
            this.comboBox_FileNameC.Items.Add(examDatetimeStr);
            if (uc.Name)
            {
                this.comboBox_FileNameC.Items.Add(nameStr);
                this.comboBox_FileNameC.Items.Add(lastNameStr);
            }
            else
            {
                this.comboBox_FileNameC.Items.Add(chineseNameStr);
            }
            this.comboBox_FileNameC.Items.Add(ageStr);
            this.comboBox_FileNameC.Items.Add(sexStr);
            this.comboBox_FileNameC.Items.Add(reqidNameStr);

            this.comboBox_FileNameD.Items.Add("");
            this.comboBox_FileNameD.Items.Add(patIDStr);
            this.comboBox_FileNameD.Items.Add(examDatetimeStr);
            if (uc.Name)
            {
                this.comboBox_FileNameD.Items.Add(nameStr);
                this.comboBox_FileNameD.Items.Add(lastNameStr);
            }
            else
            {
                this.comboBox_FileNameD.Items.Add(chineseNameStr);
            }
            this.comboBox_FileNameD.Items.Add(ageStr);
            this.comboBox_FileNameD.Items.Add(sexStr);
            this.comboBox_FileNameD.Items.Add(reqidNameStr);

            this.comboBox_FileNameE.Items.Add("");
            this.comboBox_FileNameE.Items.Add(patIDStr);
            this.comboBox_FileNameE.Items.Add(examDatetimeStr);
            if (uc.Name)
            {
                this.comboBox_FileNameE.Items.Add(nameStr);
                this.comboBox_FileNameE.Items.Add(lastNameStr);
            }
            else
            {
                this.comboBox_FileNameE.Items.Add(chineseNameStr);
            }
            this.comboBox_FileNameE.Items.Add(ageStr);
            this.comboBox_FileNameE.Items.Add(sexStr);
            this.comboBox_FileNameE.Items.Add(reqidNameStr);

            // An empty stored code leaves the combo unselected. When Name is true, code "2" is
            // rewritten to "6" both for display and in systemSetting. The same variable is then
            // reused for parts B to E with identical logic.
            string fileNameA = systemSetting.FileNameA;
            if (fileNameA != "")
            {
                if (fileNameA == "2" && uc.Name)
                {
                    fileNameA = "6";
                    systemSetting.FileNameA = "6";
                }
                SetComBoxFileNameValue(this.comboBox_FileNameA, fileNameA);
            }

            fileNameA = systemSetting.FileNameB;
            if (fileNameA != "")
            {
                if (fileNameA == "2" && uc.Name)
                {
                    fileNameA = "6";
                    systemSetting.FileNameB = "6";
                }
                SetComBoxFileNameValue(this.comboBox_FileNameB, fileNameA);
            }

            fileNameA = systemSetting.FileNameC;
            if (fileNameA != "")
            {
                if (fileNameA == "2" && uc.Name)
                {
                    fileNameA = "6";
                    systemSetting.FileNameC = "6";
                }
                SetComBoxFileNameValue(this.comboBox_FileNameC, fileNameA);
            }

            fileNameA = systemSetting.FileNameD;
            if (fileNameA != "")
            {
                if (fileNameA == "2" && uc.Name)
                {
                    fileNameA = "6";
                    systemSetting.FileNameD = "6";
                }
                SetComBoxFileNameValue(this.comboBox_FileNameD, fileNameA);
            }

            fileNameA = systemSetting.FileNameE;
            if (fileNameA != "")
            {
                if (fileNameA == "2" && uc.Name)
                {
                    fileNameA = "6";
                    systemSetting.FileNameE = "6";
                }
                SetComBoxFileNameValue(this.comboBox_FileNameE, fileNameA);
            }
        }
        #endregion
    }
}
