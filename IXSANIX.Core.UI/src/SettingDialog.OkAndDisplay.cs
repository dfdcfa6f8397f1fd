/*
 * Loads stored options into the settings dialog's controls and, when OK is clicked, writes them
 * back. The Init methods read from systemSetting, dbType, broker_setting.xml, ListSort,
 * FormPatientInfoSetting and RegistDialog. Button_ok_Click runs a fixed chain of save steps; the
 * first one that fails stops the chain, and steps already written stay written. The save methods
 * share isNeedRestart and the list filled by AddModifiedSettingNeedToRestartToValid, which
 * together build the restart notice shown after a full save. controlInitialState holds
 * refresh-time and hint values captured earlier, which the Check methods compare against freshly
 * loaded settings.
 */
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.ElectronicSignature;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace IXSANIX.Core.UI
{
	public partial class SettingDialog : Form
	{
		/// <summary>
		/// Maps a stored file-name field code to its localized caption. The code is trimmed first,
		/// so " 3 " selects the Age caption. Any code outside "0" to "7" clears the combo box text.
		/// A null str throws on Trim.
		/// </summary>
		private void SetComBoxFileNameValue(System.Windows.Forms.ComboBox combox, string str)
		{
			if (str.Trim() == "0") { combox.Text = MultiLanguageSet.GetString("PatientID", "病人ID"); }
			else if (str.Trim() == "1") { combox.Text = MultiLanguageSet.GetString("Exam_Datetime", "检查时间"); }
			else if (str.Trim() == "2") { combox.Text = MultiLanguageSet.GetString("Chinese_Name", "姓名"); }
			else if (str.Trim() == "3") { combox.Text = MultiLanguageSet.GetString("Age", "年龄"); }
			else if (str.Trim() == "4") { combox.Text = MultiLanguageSet.GetString("Sex", "性别"); }
			else if (str.Trim() == "5") { combox.Text = MultiLanguageSet.GetString("lblName", "名字"); }
			else if (str.Trim() == "6") { combox.Text = MultiLanguageSet.GetString("LastName", "姓"); }
			else if (str.Trim() == "7") { combox.Text = MultiLanguageSet.GetString("Req_ID", "申请号"); }
			else { combox.Text = string.Empty; }
		}
		/// <summary>
		/// Selects the radio button for systemSetting.BuildIDType. The match is exact and
		/// case-sensitive, and any unrecognised value is shown as Auto. The prefix and postfix
		/// boxes are visible only for "Accumulative". Their text is loaded in every branch, so
		/// switching to Accumulative later shows the stored values.
		/// </summary>
		private void InitBuildIDType()
		{
			if (systemSetting.BuildIDType == "Auto")
			{
				this.rdoBuildIDAuto.Checked = true;
				this.rdoBuildIDManual.Checked = false;
				this.rdoBuildIDAccumulative.Checked = false;
				this.txtPostfix.Visible = false;
				this.txtPrefix.Visible = false;
				this.txtPrefix.Text = systemSetting.BuildIDPrefix;
				this.txtPostfix.Text = systemSetting.BuildIDPostfix;
			}
			else if (systemSetting.BuildIDType == "Manual")
			{
				this.rdoBuildIDAuto.Checked = false;
				this.rdoBuildIDManual.Checked = true;
				this.rdoBuildIDAccumulative.Checked = false;
				this.txtPostfix.Visible = false;
				this.txtPrefix.Visible = false;
				this.txtPrefix.Text = systemSetting.BuildIDPrefix;
				this.txtPostfix.Text = systemSetting.BuildIDPostfix;
			}
			else if (systemSetting.BuildIDType == "Accumulative")
			{
				this.rdoBuildIDAuto.Checked = false;
				this.rdoBuildIDManual.Checked = false;
				this.rdoBuildIDAccumulative.Checked = true;
				this.txtPostfix.Visible = true;
				this.txtPrefix.Visible = true;
				this.txtPrefix.Text = systemSetting.BuildIDPrefix;
				this.txtPostfix.Text = systemSetting.BuildIDPostfix;
			}
			else
			{
				this.rdoBuildIDAuto.Checked = true;
				this.rdoBuildIDManual.Checked = false;
				this.rdoBuildIDAccumulative.Checked = false;
				this.txtPostfix.Visible = false;
				this.txtPrefix.Visible = false;
				this.txtPrefix.Text = systemSetting.BuildIDPrefix;
				this.txtPostfix.Text = systemSetting.BuildIDPostfix;
			}
		}
		private void InitWorkMode()
		{
			// Only rdoLocal is set here. A WorkMode other than exactly "Local" just leaves
			// rdoLocal unchecked.
			this.rdoLocal.Checked = (dbType.WorkMode == "Local");
		}
		/// <summary>
		/// The two items are appended on every call, standard first and Cabrera second. The
		/// selection is then set by text, so the localized strings must match the items added here.
		/// </summary>
		private void InitLedSeq()
		{
			this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("BZ_LeadMode12", "标准"));
			this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("Cabrera_LeadMode12", "Cabrera"));
			try
			{
				XmlDocument doc = new XmlDocument();
				string xmlfile = AppDomain.CurrentDomain.BaseDirectory + "\\" + "broker_setting.xml";
				doc.Load(xmlfile);
				// A missing node makes the cast yield null, and InnerText then throws. The catch
				// below treats that the same as a missing file: it logs the error and falls back
				// to the standard sequence. Only the exact value "CABRERA" selects Cabrera.
				if ((doc.DocumentElement.SelectSingleNode("/root/Common/LeadSequence") as XmlElement).InnerText == "CABRERA")
				{
					this.cboLeadSquence.Text = MultiLanguageSet.GetString("Cabrera_LeadMode12", "Cabrera");
				}
				else
				{
					this.cboLeadSquence.Text = MultiLanguageSet.GetString("BZ_LeadMode12", "标准");
				}
			}
			catch (Exception ex)
			{
				this.cboLeadSquence.Text = MultiLanguageSet.GetString("BZ_LeadMode12", "标准");
				ErrorProcessing.WriteErrorLog(ex.Message + "\n\n" + ex.StackTrace);
			}
		}
		private void InitPageSort()
		{
			try
			{
				// Constructing ListSort supplies the stored list visibility. On failure the error
				// is reported and both checkboxes keep their designer state.
				ListSort listSort = new ListSort();
				chkRegisterEnable.Checked = listSort.RegisterList;
				chkAllEnable.Checked = listSort.AllList;
			}
			catch (Exception ex)
			{
				ErrorProcessing.ProcessError(ex.Message, ex.ToString());
			}

		}

		/// <summary>
		/// 检测提示设置是否修改过
		/// </summary>
		/// <returns>修改过返回true</returns>
		public bool CheckHintModified()
		{
			// Any one of the three differences is enough to report a change. The voice and flash
			// modes are compared as their ToString text against the strings captured in
			// controlInitialState.
			ExaminedHints eh = new ExaminedHints();
			if (this.controlInitialState.voiceMode != eh.VoiceHint.ToString())
			{
				return true;
			}
			if (this.controlInitialState.flashMode != eh.FlashHint.ToString())
			{
				return true;
			}
			if (this.controlInitialState.voiceName != eh.VoiceName)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 检测刷新时间设置是否修改过
		/// </summary>
		/// <returns>修改过返回true</returns>
		public bool CheckRefreshTimeRequestModified()
		{
			UcSearchList ucSearchValue = new UcSearchList();
			// An empty stored value counts as unchanged. Otherwise the stored string is parsed
			// with Convert.ToInt32, which throws on non-numeric text instead of returning false.
			if (ucSearchValue.UCSearchRefreshTimeRequest != ""
				&& controlInitialState.UCSearchRefreshTimeRequest != Convert.ToInt32(ucSearchValue.UCSearchRefreshTimeRequest))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same check as the request refresh time, for the registered list's refresh interval.
		/// </summary>
		public bool CheckRefreshTimeRegistedModified()
		{
			UcSearchList ucSearchValue = new UcSearchList();
			if (ucSearchValue.UCSearchRefreshTimeRegisted != ""
				&& controlInitialState.UCSearchRefreshTimeRegisted != Convert.ToInt32(ucSearchValue.UCSearchRefreshTimeRegisted))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same check again, for the examined list's refresh interval.
		/// </summary>
		public bool CheckRefreshTimeExamedModified()
		{
			UcSearchList ucSearchValue = new UcSearchList();
			if (ucSearchValue.UCSearchRefreshTimeExamed != ""
				&& controlInitialState.UCSearchRefreshTimeExamed != Convert.ToInt32(ucSearchValue.UCSearchRefreshTimeExamed))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Captures the refresh intervals currently in the text boxes into controlInitialState. A
		/// blank box gives the default: 30 for the registered list and 10 for the all list.
		/// </summary>
		private void SaveInitialState()
		{
			try
			{
				if (!string.IsNullOrEmpty(textBox_registedList.Text.Trim()))
				{
					controlInitialState.UCSearchRefreshTimeRegisted = Convert.ToInt32(textBox_registedList.Text);
				}
				else
				{
					controlInitialState.UCSearchRefreshTimeRegisted = 30;
				}
				if (!string.IsNullOrEmpty(txtAll.Text.Trim()))
				{
					controlInitialState.UCSearchRefreshTimeAll = Convert.ToInt32(txtAll.Text);
				}
				else
				{
					controlInitialState.UCSearchRefreshTimeAll = 10;
				}
			}
			catch { }
		}
		/// <summary>
		/// Writes IDTypeFromECG under /root/Common in broker_setting.xml, and saves the file only
		/// when the value differs. A missing file, section or element throws. The exception is
		/// logged and the method returns false. Unlike the diagnosis flags, this value does not
		/// mark a restart.
		/// </summary>
		private bool SetBrokerIDTypeFromECG(string strValue)
		{
			bool bResult = true;
			try
			{
				XmlDocument doc = new XmlDocument();
				XmlElement xe;
				string xmlfile = AppDomain.CurrentDomain.BaseDirectory + "\\" + "broker_setting.xml";
				doc.Load(xmlfile);
				xe = doc.DocumentElement.SelectSingleNode("/root/Common") as XmlElement;
				if (xe.GetElementsByTagName("IDTypeFromECG").Item(0).InnerText != strValue)
				{
					xe.GetElementsByTagName("IDTypeFromECG").Item(0).InnerText = strValue;
					doc.Save(xmlfile);
				}
			}
			catch (Exception ex)
			{
				ErrorProcessing.WriteErrorLog(ex.Message + "\n\n" + ex.StackTrace);
				bResult = false;
			}
			return bResult;
		}
		/// <summary>
		/// bIsAdvanced selects which diagnosis flag under /root/BRALETIASpecific is written. Only a
		/// real change marks the dialog as needing a restart.
		/// </summary>
		private bool SetBrokerRemoveAutoDiagnosisFromECG(string strValue, bool bIsAdvanced)
		{
			bool bResult = true;
			try
			{
				XmlDocument doc = new XmlDocument();
				XmlElement xe;
				string xmlfile = AppDomain.CurrentDomain.BaseDirectory + "\\" + "broker_setting.xml";
				// The file is re-read on every call, so each flag write starts from the current
				// file contents and not from a cached copy.
				doc.Load(xmlfile);
				xe = doc.DocumentElement.SelectSingleNode("/root/BRALETIASpecific") as XmlElement;
				if (bIsAdvanced == true)
				{
					if (xe.GetElementsByTagName("RemoveAdvancedAutoDiagnosisFromECG").Item(0).InnerText != strValue)
					{
						isNeedRestart = true;
						// The caption of the matching row label is recorded so the final restart
						// notice can name this setting.
						AddModifiedSettingNeedToRestartToValid(labelAdvanceAutoDiag.Text);
						xe.GetElementsByTagName("RemoveAdvancedAutoDiagnosisFromECG").Item(0).InnerText = strValue;
					}
				}
				else
				{
					if (xe.GetElementsByTagName("RemoveAutoDiagnosisFromECG").Item(0).InnerText != strValue)
					{
						isNeedRestart = true;
						AddModifiedSettingNeedToRestartToValid(labelNormalAutoDiag.Text);
						xe.GetElementsByTagName("RemoveAutoDiagnosisFromECG").Item(0).InnerText = strValue;
					}
				}
				// The file is saved even when neither flag changed.
				doc.Save(xmlfile);
			}
			catch (Exception ex)
			{
				ErrorProcessing.WriteErrorLog(ex.Message + "\n\n" + ex.StackTrace);
				bResult = false;
			}

			return bResult;
		}
		/// <summary>
		/// Copies each FormPatientInfoSetting flag onto its checkbox one to one. The
		/// SaveDisplaySetting method must compare the same pairs for changes to be detected.
		/// </summary>
		private void InitDisplaySetting()
		{
			Setting.FormPatientInfoSetting setting = new Setting.FormPatientInfoSetting();

			this.chkAppointID.Checked = setting.AppointID;
			this.chkFirstLastName.Checked = setting.Name;
			this.chkBirthday.Checked = setting.Birthday;
			this.chkBodyHeight.Checked = setting.BodyHeight;
			this.chkBodyWeight.Checked = setting.BodyWeight;
			this.chkClinDiag.Checked = setting.ClinDiag;
			this.chkDevice.Checked = setting.Device;
			this.chkDiseaseHistory.Checked = setting.DiseaseHistory;
			this.chkExamReason.Checked = setting.ExamReason;
			this.chkMailingAddress.Checked = setting.MailingAddress;
			this.chkMedicineHistory.Checked = setting.MedicineHistory;
			this.chkPacemake.Checked = setting.Pacemake;
			this.chkPatientSource.Checked = setting.PatientSource;
			this.chkPerformedBy.Checked = setting.PerformedBy;
			this.chkPhoneNumber.Checked = setting.PhoneNumber;
			this.chkPressure.Checked = setting.Pressure;
			this.chkRace.Checked = setting.Race;
			this.ckcheckmsg.Checked = setting.chekmsg;
			this.chkReporter.Checked = setting.Reporter;
			this.chkReqDeptName.Checked = setting.ReqDeptName;
			this.chkReqPhysician.Checked = setting.ReqPhysician;
			this.chkSickBedNo.Checked = setting.SickBedNo;
			this.chkTechnician.Checked = setting.Technician;
			this.chkVisitID.Checked = setting.VisitID;
			this.chkWardNo.Checked = setting.WardNo;
			this.chkDOCTORADVICE.Checked = setting.DOCTORADVICE;
			this.chkPRIORITY2.Checked = setting.PRIORITY;
			this.chkRate.Checked = setting.Rate;
			this.chkCustom1.Checked = setting.Custom1;
			this.chkCustom2.Checked = setting.Custom2;

			// The custom field titles replace the checkbox captions only when they are non-empty.
			// Otherwise the designer captions stay.
			string custom1title = Common.Custom1Title;
			if (!string.IsNullOrEmpty(custom1title))
			{
				chkCustom1.Text = custom1title;
			}

			string custom2title = Common.Custom2Title;
			if (!string.IsNullOrEmpty(custom2title))
			{
				chkCustom2.Text = custom2title;
			}
			// A RegistDialog is created only to read its stored automatic-workflow options. It is
			// not shown.
			RegistDialog registDialog = new RegistDialog();
			this.checkBox_AutoExamination.Checked = registDialog.Checked_AutoExamination;
			this.checkBox_AuotoRegister.Checked = registDialog.Checked_AutoRegister;
			this.checkBox_autoPrint.Checked = registDialog.Checked_AutoPrintout;
			ckb_ShowRegisterBeforeExam.Checked = registDialog.IsShowRegisterBeforeExam;
		}

		/// <summary>
		/// Returns an empty string on success, a localized message when validation fails, or the
		/// exception text. The caller shows any non-empty result and stops the save chain.
		/// </summary>
		private string SaveListSettings(ref bool isDisplaySettingModefied)
		{
			try
			{
				ListSort listSort = new ListSort();
				// In Local mode, hiding both lists is rejected before anything is written. In
				// other modes both may be unchecked.
				if (dbType.WorkMode == "Local" && !this.chkAllEnable.Checked && !this.chkRegisterEnable.Checked)
				{
					return MultiLanguageSet.GetString("ListCheckLeastOne", "  列表设置至少需要勾选一个！");
				}

				if (listSort.RegisterList != this.chkRegisterEnable.Checked)
				{
					listSort.RegisterList = this.chkRegisterEnable.Checked;
					// This sets the flag passed by reference, which is the dialog's isNeedRestart,
					// but it adds no caption to the modified-settings list.
					isDisplaySettingModefied = true;
				}

				if (listSort.AllList != this.chkAllEnable.Checked)
				{
					listSort.AllList = this.chkAllEnable.Checked;
					isDisplaySettingModefied = true;
				}
				// Save runs even when neither list flag changed.
				listSort.Save();
				return string.Empty;
			}
			catch (Exception ex)
			{
				return ex.ToString();
			}
		}
		/// <summary>
		/// Writes the patient-info field flags that differ from the stored ones, then always saves
		/// the automatic-workflow options. Only a change to a display flag sets isSaveFlag. Saving
		/// the RegistDialog options never asks for a restart.
		/// </summary>
		private string SaveDisplaySetting()
		{
			try
			{
				bool isSaveFlag = false;
				Setting.FormPatientInfoSetting setting = new Setting.FormPatientInfoSetting();
				if (setting.AppointID != chkAppointID.Checked)
				{
					setting.AppointID = chkAppointID.Checked;
					isSaveFlag = true;
				}
				if (setting.Name != chkFirstLastName.Checked)
				{
					setting.Name = chkFirstLastName.Checked;
					isSaveFlag = true;
				}
				if (setting.Birthday != chkBirthday.Checked)
				{
					setting.Birthday = chkBirthday.Checked;
					isSaveFlag = true;
				}
				if (setting.BodyHeight != chkBodyHeight.Checked)
				{
					setting.BodyHeight = chkBodyHeight.Checked;
					isSaveFlag = true;
				}
				if (setting.BodyWeight != chkBodyWeight.Checked)
				{
					setting.BodyWeight = chkBodyWeight.Checked;
					isSaveFlag = true;
				}
				if (setting.ClinDiag != chkClinDiag.Checked)
				{
					setting.ClinDiag = chkClinDiag.Checked;
					isSaveFlag = true;
				}
				if (setting.Device != chkDevice.Checked)
				{
					setting.Device = chkDevice.Checked;
					isSaveFlag = true;
				}
				if (setting.DiseaseHistory != chkDiseaseHistory.Checked)
				{
					setting.DiseaseHistory = chkDiseaseHistory.Checked;
					isSaveFlag = true;
				}
				if (setting.ExamReason != chkExamReason.Checked)
				{
					setting.ExamReason = chkExamReason.Checked;
					isSaveFlag = true;
				}
				if (setting.MailingAddress != chkMailingAddress.Checked)
				{
					setting.MailingAddress = chkMailingAddress.Checked;
					isSaveFlag = true;
				}
				if (setting.MedicineHistory != chkMedicineHistory.Checked)
				{
					setting.MedicineHistory = chkMedicineHistory.Checked;
					isSaveFlag = true;
				}
				if (setting.Pacemake != chkPacemake.Checked)
				{
					setting.Pacemake = chkPacemake.Checked;
					isSaveFlag = true;
				}
				if (setting.PatientSource != chkPatientSource.Checked)
				{
					setting.PatientSource = chkPatientSource.Checked;
					isSaveFlag = true;
				}
				if (setting.PerformedBy != chkPerformedBy.Checked)
				{
					setting.PerformedBy = chkPerformedBy.Checked;
					isSaveFlag = true;
				}
				if (setting.PhoneNumber != chkPhoneNumber.Checked)
				{
					setting.PhoneNumber = chkPhoneNumber.Checked;
					isSaveFlag = true;
				}
				if (setting.Pressure != chkPressure.Checked)
				{
					setting.Pressure = chkPressure.Checked;
					isSaveFlag = true;
				}
				if (setting.Race != chkRace.Checked)
				{
					setting.Race = chkRace.Checked;
					isSaveFlag = true;
				}
				if (setting.chekmsg != ckcheckmsg.Checked)
				{
					setting.chekmsg = ckcheckmsg.Checked;
					isSaveFlag = true;
				}
				if (setting.Reporter != chkReporter.Checked)
				{
					setting.Reporter = chkReporter.Checked;
					isSaveFlag = true;
				}
				if (setting.ReqDeptName != chkReqDeptName.Checked)
				{
					setting.ReqDeptName = chkReqDeptName.Checked;
					isSaveFlag = true;
				}
				if (setting.ReqPhysician != chkReqPhysician.Checked)
				{
					setting.ReqPhysician = chkReqPhysician.Checked;
					isSaveFlag = true;
				}
				if (setting.SickBedNo != chkSickBedNo.Checked)
				{
					setting.SickBedNo = chkSickBedNo.Checked;
					isSaveFlag = true;
				}
				if (setting.Technician != chkTechnician.Checked)
				{
					setting.Technician = chkTechnician.Checked;
					isSaveFlag = true;
				}
				if (setting.VisitID != chkVisitID.Checked)
				{
					setting.VisitID = chkVisitID.Checked;
					isSaveFlag = true;
				}
				if (setting.WardNo != chkWardNo.Checked)
				{
					setting.WardNo = chkWardNo.Checked;
					isSaveFlag = true;
				}

				if (setting.DOCTORADVICE != chkDOCTORADVICE.Checked)
				{
					setting.DOCTORADVICE = chkDOCTORADVICE.Checked;
					isSaveFlag = true;
				}
				if (setting.PRIORITY != chkPRIORITY2.Checked)
				{
					setting.PRIORITY = chkPRIORITY2.Checked;
					isSaveFlag = true;
				}
				if (setting.Rate != chkRate.Checked)
				{
					setting.Rate = chkRate.Checked;
					isSaveFlag = true;
				}
				if (setting.Custom1 != chkCustom1.Checked)
				{
					setting.Custom1 = chkCustom1.Checked;
					isSaveFlag = true;

				}
				if (setting.Custom2 != chkCustom2.Checked)
				{
					setting.Custom2 = chkCustom2.Checked;
					isSaveFlag = true;

				}
				// Save is called whether or not any flag changed.
				setting.Save();

				RegistDialog registDialog = new RegistDialog
				{
					Checked_AutoExamination = this.checkBox_AutoExamination.Checked,
					Checked_AutoRegister = this.checkBox_AuotoRegister.Checked,
					Checked_AutoPrintout = this.checkBox_autoPrint.Checked,
					IsShowRegisterBeforeExam = ckb_ShowRegisterBeforeExam.Checked
				};
				registDialog.Save();

				// One or more field changes add the display tab's caption once, not a caption per
				// field.
				if (isSaveFlag)
				{
					isNeedRestart = true;
					AddModifiedSettingNeedToRestartToValid(this.tabPage_displaySetting.Text);
				}
				return string.Empty;
			}
			catch (Exception ex)
			{
				return ex.ToString();
			}
		}
		/// <summary>
		/// Runs the save chain in a fixed order: combo-box validation, refresh times, display and
		/// list settings, then the groups enabled by the dialog's flags, interleaved with
		/// unconditional steps, and finally HL7 and the change-status value. Each failing step
		/// returns at once and leaves the dialog open. Groups saved before the failure are not
		/// rolled back.
		/// </summary>
		private void Button_ok_Click(object sender, System.EventArgs e)
		{
			// A positive error count stops the save before anything is written.
			if (CheckComboBoxError() > 0)
			{
				return;
			}

			if (!SaveFreshTime())
			{
				string strException = MultiLanguageSet.GetString("ErrCanNotInitSetting", "保存定时刷新时间设置失败！");
				string strShowMsg = MultiLanguageSet.GetString("RefreshTimeRange", "刷新时间只能为{0}之间的数字（单位：秒）");
				// The refresh-time failure text is filled with the accepted range, 5 to 600
				// seconds.
				ErrorProcessing.ShowErrorDialog(strException, string.Format(strShowMsg, "5-600"));
				return;
			}

			string saveListErrorMessage;
			string changeStatus;
			// The dispSet, dicom, mpps, braletia, fileoutput, other, gdt and scanner flags limit
			// saving to the groups they enable. The remaining steps always run.
			if (dispSet)
			{
				string saveDisplayError = SaveDisplaySetting();
				if (saveDisplayError != string.Empty)
				{
					ErrorProcessing.ShowErrorDialog(saveDisplayError, string.Empty);
					return;
				}
			}

			//保存−所有List界面
			saveListErrorMessage = this.SaveListSettings(ref this.isNeedRestart);
			if (saveListErrorMessage != string.Empty)
			{
				ErrorProcessing.ShowErrorDialog(saveListErrorMessage, string.Empty);
				return;
			}

			//保存DICOM
			if (dicom)
			{
				// SaveDicom, SaveMPPS and SaveStorageCommitment show no message here when they
				// return false. The handler just stops.
				if (!this.SaveDicom())
				{
					return;
				}
			}
			//保存MPPS
			if (mpps)
			{
				if (!this.SaveMPPS())
				{
					return;
				}
			}
			//保存StorageCommitment
			if (storagecomitment)
			{
				if (!this.SaveStorageCommitment())
				{
					return;
				}
			}
			//保存ElectronicSignature
			if (!SaveElectronicSignature())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveElectronicSignatureFailed", "保存签名图片失败！"), string.Empty);
				return;
			}

			if (braletia)
			{
				//保存匹配方式//增加存入配置文件
				if (!this.SaveTypeFromECG())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveTypeFromECGFailed", "保存匹配方式设置失败！"), string.Empty);
					return;
				}

				//保存通讯设置
				if (!this.SaveCommunicationSetting())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveCommunicationSettingFailed", "保存通讯设置失败！"), string.Empty);
					return;
				}

				//导联顺序保存设置
				if (!this.SaveLedSeq())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveLeadSeqNameFailed", "保存导联顺序失败！"), string.Empty);
					return;
				}

				//保存批量诊断
				if (!this.SaveBatchDiagnose())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveBatchDiagnoseFailed", "保存批量诊断设置失败！"), string.Empty);
					return;
				}

				//保存传输心电数据完成后进入分析界面
				if (!this.SaveAutoAnalyse())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveAutoAnalyseFailed", "保存“数据上传后进入分析界面”设置失败！"), string.Empty);
					return;
				}

				// 保存程序调用设置
				if (!this.SaveExecuteProgram())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveExecuteProgramFailed", "保存程序调用设置失败！"), string.Empty);
					return;
				}
			}

			//保存文件名
			if (fileoutput)
			{
				if (!this.SaveFileName())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveFileNameFailed", "保存文件命名设置失败！"), string.Empty);
					return;
				}

				//保存输出文件类型
				if (!this.SaveFileOutputSetting())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveFileOutputSettingFailed", "保存文件输出设置失败！"), string.Empty);
					return;
				}
			}

			//保存Hospital Name
			if (!this.SaveHospitalName())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveHospitalNameFailed", " 保存医院名称设置失败！"), string.Empty);
				return;
			}

			if (!this.SaveHospitalReportPostil())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveHospitalReportPostilFailed", " 保存医院报告批注失败！"), string.Empty);
				return;
			}

			// 保存Custom1
			if (!this.SaveCustomFirstName())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveCustomFirstFailed", "   保存自定义1失败"), string.Empty);
				return;
			}

			// 保存Custom2
			if (!this.SaveCustomSecondName())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveCustomSecondFailed", "   保存自定义2失败"), string.Empty);
				return;
			}
			// 	保存memory1
			if (!this.SaveMemoryFirst())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveCustomMemoryFirstFailed", " 保存记忆1失败"), string.Empty);

				return;
			}
			// 	保存memory2
			if (!this.SaveMemorySecond())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveCustomMemorySecondFailed", " 保存记忆2失败"), string.Empty);

				return;
			}

			if (other)
			{
				//保存"功能&算法"设置 
				if (!this.SaveFunAndAlgorithm())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveFunAndAlgorithmFailed", " 保存功能&算法设置失败！"), string.Empty);
					return;
				}

				//保存Date Format
				if (!this.SaveDateFormat())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveDateFormateFailed", " 保存日期格式设置失败！"), string.Empty);
					return;
				}

				//保存Language
				if (!this.SaveLanguage())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveLanguageFailed", " 保存系统语言设置失败！"), string.Empty);
					return;
				}

				//保存压力
				if (!this.SavePressureUnit())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SavePressureFailed", " 保存血压单位失败！"), string.Empty);
					return;
				}

				//保存身高单位
				if (!this.SaveHeightUnit())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveHeightFailed", " 保存身高单位失败！"), string.Empty);
					return;
				}

				//保存体重单位
				if (!this.SaveWeightUnit())
				{
					ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveWeightFailed", " 保存体重单位失败！"), string.Empty);
					return;
				}

			}
			//保存ID生成方式
			if (!this.SaveBuildIDType())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveBuildIDModeFail", " 保存ID生成方式失败！"), string.Empty);
				return;
			}

			//保存工作模式
			if (!this.SaveWorkMode())
			{
				ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveBuildIDModeFail", " 保存ID生成方式失败！"), string.Empty);
				return;
			}

			if (gdt)
			{
				if (!this.SaveGDT()) return;
			}
			//保存BarCode
			if (scanner)
			{
				if (!this.SaveBarCode())
				{
					return;
				}
			}

			//保存HL7
			if (!this.SaveHL7Gateway())
			{
				return;
			}

			// A checked chkER is stored as "0" and an unchecked one as "1". The value is persisted
			// through SaveSystemSetting.
			changeStatus = chkER.Checked ? "0" : "1";
			systemSetting.ChangeStatus = changeStatus;
			systemSetting.SaveSystemSetting();

			ErrorPromptDialog prompt = new ErrorPromptDialog();
			string Notes = "";
			string ErrorDetail = null;
			// The code only reaches this point after SaveHL7Gateway has succeeded, and that sets
			// isNeedRestart. So the restart note is always added here.
			if (isNeedRestart)
			{
				string[] strArrModifySettings = new string[this.listModifySettings.Count];
				this.listModifySettings.CopyTo(strArrModifySettings);
				// Captions are joined with commas and followed by a space and the localized
				// "modified" text. For example, the captions Display and HL7 give "Display,HL7 "
				// followed by that text.
				ErrorDetail = string.Join(Convert.ToChar(44).ToString(), strArrModifySettings) + Convert.ToChar(32).ToString() + MultiLanguageSet.GetString("Modefied", "  已更改，");
				Notes = MultiLanguageSet.GetString("Restart001", "  要生效请重启软件");
				prompt.ErrorDetail = ErrorDetail;
			}
			prompt.StartPosition = FormStartPosition.CenterScreen;
			prompt.ErrorMessage = MultiLanguageSet.GetString("SaveSettingSuccess", "  保存设置成功！") + Environment.NewLine + Notes;
			prompt.ShowDialog(ErrorPromptDialog.DIALOG_TYPE.NONE);

			// The dialog closes only after every step has succeeded and the confirmation has been
			// dismissed.
			this.Close();
		}

		/// <summary>
		/// Saves the HL7 options in two places. The three store and accept flags go to the
		/// application's user settings. The gateway values are written into the setting elements of
		/// the executable's config file in the base directory. Any exception is reported with a
		/// localized message and gives false.
		/// </summary>
		private bool SaveHL7Gateway()
		{
			try
			{
				string gatewayPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + "ECG Workstation.exe.config";

				XmlDocument doc = new XmlDocument();
				doc.Load(gatewayPath);

				Properties.Settings.Default.hl7AutoAccept = this.hl7autoAccept.Checked;
				Properties.Settings.Default.hl7diagnoseStore = this.chkHL7DiagnoseStore.Checked;
				Properties.Settings.Default.hl7sampleStore = this.chkHL7sampleStore.Checked;
				// The user settings are saved before the config file is changed, so they stay
				// saved even if the XML write fails.
				Properties.Settings.Default.Save();

				XmlNodeList nodeLst = doc.GetElementsByTagName("setting");

				for (int i = 0; i < nodeLst.Count; i++)
				{
					// Each setting element is identified by the text of its first attribute. Its
					// first child node receives the new value, and elements with unrecognised keys
					// are left untouched.
					string strNodeValue = nodeLst.Item(i).Attributes.Item(0).InnerText;
					XmlNodeList xmlChildNode = nodeLst.Item(i).ChildNodes;

					switch (strNodeValue)
					{
						case "EnableHL7Gateway":
							if (ckbUseHL7Gateway.Checked)
							{
								xmlChildNode.Item(0).InnerText = "True";
								// Turning the gateway on also sets IsConnectNet to "0" on a new
								// DbType instance. Turning it off leaves that value unchanged.
								new IXSANIX.Core.Data.DbType().IsConnectNet = "0";
							}
							else
							{
								xmlChildNode.Item(0).InnerText = "False";
							}
							break;
						case "InboundHisInfor":
							xmlChildNode.Item(0).InnerText = txtHL7HisIP.Text;
							break;
						case "HisID":
							xmlChildNode.Item(0).InnerText = txtHISID.Text;
							break;
						case "HisFacility":
							xmlChildNode.Item(0).InnerText = txtHISFacility.Text;
							break;
						case "GatewayPort":
							xmlChildNode.Item(0).InnerText = txtHL7GatewayPort.Text;
							break;
						case "GatewayID":
							xmlChildNode.Item(0).InnerText = txtHL7GatewayID.Text;
							break;
						case "GatewayFacility":
							xmlChildNode.Item(0).InnerText = txtHL7GatewayFacility.Text;
							break;
						case "Encoding":
							xmlChildNode.Item(0).InnerText = comboBox_Encoding.Text;
							break;
						//查询接口请求者IP和端口
						case "QueryPatientNet":
							// The query endpoint combines the HIS IP box with the query port. An
							// IP text with port 6000 is written as that IP followed by ":6000".
							xmlChildNode.Item(0).InnerText = txtHL7HisIP.Text + ":" + textHisQueryPort.Text;
							break;
						//上传接口接收者IP和端口
						case "ReportNet":
							// The report endpoint uses the separate upload IP box together with
							// txtHISPort, not the query port.
							xmlChildNode.Item(0).InnerText = txtHL7UploadHisIP.Text + ":" + txtHISPort.Text;
							break;
					}
				}

				doc.Save(gatewayPath);
				//是否重启界面
				AddModifiedSettingNeedToRestartToValid(this.tabPageHL7Setting.Text);
				isNeedRestart = true;
			}
			catch (Exception ex)
			{
				ErrorProcessing.ProcessError(MultiLanguageSet.GetString("HL7SaveFail", "保存HL7设置失败！"), ex.ToString());
				return false;
			}

			return true;
		}
	}
}
