/*
 * Sets the visible captions on each page of the settings dialog and handles a few control events
 * on those pages. Each Load method covers one page or group: it assigns every group box, label,
 * check box, button or tab the string returned by MultiLanguageSet.GetString for a key, passing a
 * Chinese caption as the second argument. Each Load method runs its assignments inside one try
 * block and hands any exception to ErrorProcessing.ProcessError. The event handlers enable the
 * port selector, dispose the shared tip object when the pointer leaves certain labels, and keep
 * the exam-order numeric box within its limits.
 */
namespace IXSANIX.Core.UI
{
    using IXSANIX.Core.AccessData;
    using IXSANIX.Core.Controls;
    using IXSANIX.Core.CommonSettings;
    using IXSANIX.Core.Data;
    using IXSANIX.Core.Error;
    using IXSANIX.Core.Skin;
    using MultiLanguageLibrary;
    using System;
    using System.Windows.Forms;

    public partial class SettingDialog : Form
    {
        /// <summary>
        /// Captions the system-maintenance and regional-settings groups, plus the blood pressure,
        /// height and weight labels and the option that clears the urgent flag after printing. If
        /// any assignment throws, the catch block ends the method at that point, so the controls
        /// after the failing line keep their previous text.
        /// </summary>
        private void LoadOtherSetting()
        {
            try
            {
                // This is a chained assignment. The import button's Visible is set to false first,
                // and that same false value is then assigned to the export button. Both buttons
                // still get their captions below, even though they are hidden.
                this.btnSettingExport.Visible = (this.btnSettingImport.Visible = false);
                this.groupBox1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("groupBox153", "系统维护");
                this.btnActive.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnActive154", "产品激活");
                this.btnSettingPassword.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnSettingPassword155", "设置系统密码");
                this.btnadvancedSet.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnadvancedSet156", "高级设置");
                this.btnPrintSetting.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnPrintSetting157", "打印系统设置");
                this.btnSettingImport.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnSettingImport158", "导入系统设置");
                this.btnSettingExport.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnSettingExport159", "导出系统设置");
                this.groupBox_DateTimeSetting.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("groupBox_DateTimeSetting160", "区域设置");
                this.label2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label161", "系统语言");
                this.label_Date.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_Date162", "日期格式");
                this.label_Time.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_Time163", "时间格式");
                // These three labels use the same field keys (Pressure, BodyHeight, BodyWeight)
                // that LoadDisplaySetting uses for its check boxes. A translation entered for one
                // of these keys therefore changes both pages.
                this.label40.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Pressure", "血压");
                this.label41.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyHeight", "身高");
                this.label52.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyWeight", "体重");
                this.chkER.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkER169", "打印后自动置为不紧急");
            }
            catch (Exception exception)
            {
                // Both the message and the full exception go to the shared error handler. Captions
                // that were assigned before the failure stay in place, and nothing is rolled back.
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the barcode-scanner page: the start switch, the field labels with their
        /// start/end address columns, the device port, the birth-date parts and the scanner-init
        /// button. The two custom field labels are an exception. Their text comes from configured
        /// titles when those are set, and the key lookup is used only when they are not.
        /// </summary>
        private void LoadPageBarCode()
        {
            try
            {
                this.chkStartBarcode.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkStartBarcode", "开启条码扫描");
                this.label50.Text = (this.label45.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label120", "子项"));
                this.label49.Text = (this.label46.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label122", "终止地址"));
                this.label48.Text = (this.label47.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label121", "起始地址"));
                this.label29.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
                this.label28.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblName", "名字");
                this.label27.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label125", "姓氏");
                this.label26.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Sex", "性别");
                this.label25.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MaleCode", "男编码");
                this.label30.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("FemaleCode", "女编码");
                this.label35.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label129", "设备端口");
                this.label39.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblBirthYear", "出生年");
                this.label38.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblBirthMonth", "出生月");
                this.label37.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblBirthDay", "出生日");
                this.btninit.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btninit133", "初始化扫描枪");
                // The title configured in Common takes priority over the language key. For
                // example, if Custom1Title is "Ward", the label shows "Ward". If it is null or "",
                // IsNullOrEmpty sends the code to the else branch, which uses the Custom_1 lookup.
                string custom1Title = Common.Custom1Title;
                if (!string.IsNullOrEmpty(custom1Title))
                {
                    this.lblcusotmer1.Text = custom1Title;
                }
                else
                {
                    this.lblcusotmer1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_1", "自定义1");
                }
                // This follows the same rule as the first custom title, applied to Custom2Title
                // and lblcustomer2. Only the barcode page consults these configured titles; the
                // other pages caption their custom fields straight from the Custom_1 and Custom_2
                // keys.
                string custom2Title = Common.Custom2Title;
                if (!string.IsNullOrEmpty(custom2Title))
                {
                    this.lblcustomer2.Text = custom2Title;
                }
                else
                {
                    this.lblcustomer2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_2", "自定义2");
                }
            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the DICOM worklist group (server address, port, AE titles, refresh interval,
        /// download limit, auto download) and the DICOM store group (three store triggers, its own
        /// server address, port and AE titles, and the structured-report option).
        /// </summary>
        private void LoadPageDicomWorklist()
        {
            try
            {
                // The key ixsanixGroupBox_dicom is looked up again in LoadPageFileOutput for a
                // different group box, with a different second argument there. Editing that key's
                // translation renames both group boxes.
                this.ixsanixGroupBox3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox_dicom", "DICOM Worklist 设置");
                this.ckbUseDicomWorklist.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbUseDicomWorklist", "启用 DICOM Worklist");
                this.lblrefresh.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblrefresh", "刷新间隔");
                // labelmin is also used for the minute label on the communication page, so the
                // same translation serves both.
                this.label14.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelmin", "分钟");
                this.label19.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverip", "服务端 IP");
                this.label15.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverport", "服务端端口");
                this.lblclient_S.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_S", "服务端 AE");
                this.lblclient_c.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_c", "客户端 AE");
                this.label16.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labeldownloadcount", "最大下载条数");
                this.chkautoworklist.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkautoworklist", "自动下载");
                this.ixsanixGroupBox1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBoxdiocm", "DICOM 回传设置");
                this.chkstore.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkstore", "手动回传");
                this.chkDiagnoseStore.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkDiagnoseStore", "诊断后回传");
                this.chksampleStore.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chksampleStore", "接收后回传");
                // The store group reuses the worklist group's server IP, port and AE keys
                // (labelserverip, labelserverport, lblclient_S, lblclient_c). As a result, the two
                // groups always show identical captions for these fields in any language.
                this.label10.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverip", "服务端 IP");
                this.label9.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelserverport", "服务端端口");
                this.lblservice_s.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_S", "服务端 AE");
                this.lblservice_c.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblclient_c", "客户端 AE");
                this.ckbCreateECGSR.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbCreateECGSR", "回传结构化报告");
            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the GDT page: the enable switch, the output group, the transfer path, the input
        /// and output file names, the two name abbreviations, the output triggers, the browse
        /// button, and the suffix and encoding groups.
        /// </summary>
        private void LoadPageGdt()
        {
            try
            {
                this.chkStartGDT.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkStartGDT", "开启GDT");
                this.gbGDToutputSet.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("gbGDToutputSet", "输出设置");
                this.label20.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelgdtpath", "GDT传输路径");
                this.label21.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelinputfilename", "输入文件名");
                this.label22.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labeloutputfilename", "输出文件名");
                this.label23.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_ecg", "ECG名称缩写");
                this.label24.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_edp", "EDP名称缩写");
                // The two GDT output triggers borrow the SCP keys ckbSCPOutputAfterSample and
                // ckbSCPOutputWhenDiagnose. The file-output page uses the same keys for its four
                // format groups, so all six check boxes share two translations.
                this.chkOutputSample.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputAfterSample", "数据采集后自动输出");
                this.chkOutputdiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputWhenDiagnose", "确认诊断时输出");
                // btnBrowse2 is shared with the output-path browse button in LoadPageFileOutput.
                this.btnGdtBrowse.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnBrowse2", "浏览");
                this.ixsanixGroupBox14.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox_001", "后缀名");
                this.ixsanixGroupBox2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox2", "编码格式");
            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the file-output page: the file-naming group, one group each for SCP,
        /// PDF/JPG/BMP, FDA-XML and DICOM with their output triggers, the output path and browse
        /// button, and the auto-print option.
        /// </summary>
        private void LoadPageFileOutput()
        {
            try
            {
                this.groupBox_FileName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("groupBox_FileName", "文件命名方式设置");
                this.label3.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelfilename", "文件名");
                this.ixsanixGroupBox7.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox_scp", "SCP设置");
                // Each of the four format groups has its own after-sample and on-diagnose check
                // boxes, but all of them look up the same two keys. To give one format a different
                // wording, that format's line needs a key of its own.
                this.ckbSCPOutputAfterSample.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputAfterSample", "数据采集后自动输出");
                this.ckbSCPOutputWhenDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputWhenDiagnose", "确认诊断时输出");
                this.ckbCompress.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbCompress", "压缩");
                this.ixsanixGroupBox8.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox_jpg", "PDF/JPG/BMP设置");
                this.label36.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labeloutputFormat", "输出格式");
                this.ckbPDFOutputAfterSample.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputAfterSample", "数据采集后自动输出");
                this.ckbPDFOutputWhenDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputWhenDiagnose", "确认诊断时输出");
                this.ixsanixGroupBox9.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox_fda", "FDA-XML设置");
                this.ckbFDAXMLOutputAfterSample.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputAfterSample", "数据采集后自动输出");
                this.ckbFDAXMLOutputWhenDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputWhenDiagnose", "确认诊断时输出");
                this.ixsanixGroupBox10.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox_dicom", "DICOM设置");
                // The DICOM report-type label uses the general ReportFormat key rather than a key
                // specific to this page.
                this.labelDicomReportType.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ReportFormat", "报告设置");
                this.ckbDICOMOutputAfterSample.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputAfterSample", "数据采集后自动输出");
                this.ckbDICOMOutputWhenDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbSCPOutputWhenDiagnose", "确认诊断时输出");
                this.lblOutputPath.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblOutputPath100", "输出路径");
                this.btnOutputPath.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnBrowse2", "浏览");
                this.chkAutoPrintAfterSample.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("AutoPrintAfterSampleFinish", "自动打印");
            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the message-reminder group (reminder types, voice, interval, flashing, active
        /// time window, pop-up, SMS and MMS), the communication group (port, lead order, matching
        /// mode, exam device, data-source and matching switches) and the remaining delivery, sync,
        /// analysis, batch-diagnosis and exam-order options.
        /// </summary>
        private void LoadCommunicationSetting()
        {
            try
            {
                this.groupBoxVoiceSetting.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("groupBoxVoiceSetting73", "消息提醒设置");
                this.chkRegister.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkRegister75", "已预约提醒");
                this.chkExam.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkExam76", "已检查提醒");
                this.chkok.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkok79", "已确认提醒");
                this.chkSound.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkSound81", "语音");
                this.labelPromptVoiceType.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelPromptVoiceType82", "提示音");
                this.labelPromptSpan.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelPromptSpan83", "提示音间隔");
                this.chkFlash.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkFlash84", "闪烁");
                // labela through labele_min together read as a time window: a start hour and
                // minute, then an end hour and minute.
                this.labela.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labela85", "连续提示有效时段");
                // The key labelb86 appears twice, once here and once for labeld, so the start hour
                // and end hour always carry the same unit text.
                this.labelb.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelb86", "时");
                this.labelc.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelc87", "分至");
                this.labeld.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelb86", "时");
                this.labele_min.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelmin", "分");
                this.chkMsgBox.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkMsgBox89", "提示框");
                this.chkSendSms.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkSendSms90", "短信提醒");
                this.checkBox4.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox91", "发送彩信");
                this.ixsanixGroupBoxCommunicationSetting.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBoxCommunicationSetting", "通讯设置");
                // label_CommunicationPort is written without this. It still refers to the same
                // form field, just like the this-qualified assignments around it.
                label_CommunicationPort.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_CommunicationPort","通讯端口");
                this.lblLeadSquence.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblLeadSquence", "导联顺序");
                this.label_TypeFromECG.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_TypeFromECG", "匹配方式");
                this.labelExamDevice.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
                this.ckbIsDistinguishDataSource.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbIsDistinguishDataSource", "区分数据来源");
                this.ckbAlwaysMatch.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbAlwaysMatch", "总是匹配");
                this.ixsanixGroupBox13.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox192", "预约下发自定义");
                // Unlike LoadPageBarCode, these custom labels ignore Common.Custom1Title and
                // Common.Custom2Title and always show the language-key text.
                this.label61.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_1", "自定义1");
                this.label62.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_2", "自定义2");
                this.label_com.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("userCom", "串口通讯");
                this.ckSynEcgTime.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("userSynTime", "同步ECG时间");
                this.checkBox_AutoAnalyse.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox_AutoAnalyse", "上传后进入分析");
                this.ckbDeliveryWhenDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbDeliveryWhenDiagnose","确认诊断后下发");
                this.checkBox_BatchDiagnose.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox_BatchDiagnose", "批量诊断");
                checkBox_ExamOrd.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox_ExamOrd", "保留已登记预约");
                // The hour unit is taken from the shared unit_code_H key.
                label12.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("unit_code_H", "小时");
            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the basic page: the hospital name, the custom fields, the logo link, the
        /// remember boxes, the ID generation options, the work mode, the settings button, the list
        /// group with its refresh time, and the seconds units.
        /// </summary>
        private void LoadBasic()
        {
            try
            {
                this.lblCustomTitle.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblCustomTitle11", "医院名称");
                this.lblCustom1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_1", "自定义1");
                this.lblCustom2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_2", "自定义2");
                this.linkLabel_AddLogo.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("linkLabel_AddLogo14", "设置医院LOGO");
                // checkBox1 and checkBox2 share the checkBox15 key, so both remember boxes always
                // show the same word.
                this.checkBox1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox15", "记忆");
                this.checkBox2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox15", "记忆");
                this.ixsanixGroupBox11.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox117", "ID生成方式");
                this.rdoBuildIDAuto.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rdoBuildIDAuto18", "自动");
                this.rdoBuildIDManual.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rdoBuildIDManual19", "手动输入");
                this.rdoBuildIDAccumulative.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rdoBuildIDAccumulative20", "累加");
                this.ixsanixGroupBox12.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox121", "工作模式");
                this.rdoLocal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("rdoLocal22", "本地模式");
                this.butBasicSet.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSetting", "设置");
                this.gbSort.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("gbSort25", "列表设置");
                this.label59.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label26", "列表名称");
                this.label1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label27", "定时刷新时间");
                this.chkRegisterEnable.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkRegisterEnable29", "显示已预约列表");
                this.chkAllEnable.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkAllEnable32", "显示所有列表");
                // Both seconds labels use label_requestMinute33. Despite its name, this key is
                // paired here with a seconds caption, so translations of it appear as a seconds
                // unit on both labels.
                this.label_registedMinute.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_requestMinute33", "秒");
                this.label53.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("label_requestMinute33", "秒");
            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the check boxes that pick which patient fields appear on the new-patient and
        /// appointment screens. These use the same field keys as other screens (Visit_ID,
        /// Exam_Device_Name, BodyHeight and so on), so changing a field's translation also renames
        /// its check box here. The method also captions the appointment group's automatic print,
        /// register, exam and prompt options.
        /// </summary>
        private void LoadDisplaySetting()
        {
            try
            {
                this.ixsanixGroupBox15.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox40", "请勾选在新病人和预约界面需要输入的病人信息项");
                // The second argument contains an escaped backslash. The C# literal produces a
                // single backslash between the two characters.
                this.chkFirstLastName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("FirstLastName", "姓\\名");
                this.chkVisitID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Visit_ID", "门诊/住院/体检号");
                this.chkDevice.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
                this.chkDiseaseHistory.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DiseaseHistory", "病史");
                this.chkBirthday.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BirthDate", "出生日期");
                this.chkPatientSource.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientSource", "病人来源");
                this.chkPerformedBy.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
                this.chkMailingAddress.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MailingAddress", "联系地址");
                this.chkBodyHeight.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyHeight", "身高");
                this.chkExamReason.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ExamReason", "检查目的");
                this.chkReporter.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
                this.chkClinDiag.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ClinicalDiag", "临床诊断");
                this.chkWardNo.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Ward_No", "病区");
                this.chkReqDeptName.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
                this.chkSickBedNo.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Sickbed_No", "病床号");
                this.chkPacemake.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Pacemake", "起搏器");
                this.chkAppointID.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_ID", "申请号");
                this.chkTechnician.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Technician", "检查医生");
                this.chkPhoneNumber.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("PhoneNumber", "联系电话");
                this.chkPressure.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Pressure", "血压");
                this.chkMedicineHistory.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MedicineHistory", "用药");
                this.chkRace.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Race", "种族");
                this.chkReqPhysician.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RequestDoctor", "申请医生");
                this.chkBodyWeight.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BodyWeight", "体重");
                this.chkDOCTORADVICE.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
                this.chkPRIORITY2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Priority", "优先级");
                this.chkRate.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Fee", "费用");
                // The custom field check boxes use the plain Custom_1 and Custom_2 keys.
                // Configured custom titles are not applied on this page.
                this.chkCustom1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_1", "自定义1");
                this.chkCustom2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Custom_2", "自定义2");
                this.ixsanixGroupBox16.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ixsanixGroupBox69", "预约设置");
                this.checkBox_autoPrint.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox_autoPrint70", "预约后自动打印回执单");
                this.checkBox_AuotoRegister.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox_AuotoRegister70", "提取后自动预约");
                this.checkBox_AutoExamination.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("checkBox_AutoExamination71", "预约后开始检查");
                this.ckb_ShowRegisterBeforeExam.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckb_ShowRegisterBeforeExam72", "检查前进入预约界面");
                this.ckcheckmsg.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckcheckmsg", "检查描述");
            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }

        /// <summary>
        /// Captions the HL7 tab itself, the gateway group with its HIS address, ports, IDs, device
        /// names and encoding, the auto-accept option, the store group with its triggers, and the
        /// download and HIS sub-groups.
        /// </summary>
        private void LoadHL7Text()
        {
            try
            {
                this.tabPageHL7Setting.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tabPageHL7Setting", "HL7设置");
                this.groupBoxHL7Gateway.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("groupBoxHL7Gateway", "启用 HL7 网关");
                this.ckbUseHL7Gateway.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ckbUseHL7Gateway", "HIS系统IP");
                this.lblhl7hisip.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7hisip", "HIS系统IP");
                this.lblhl7port.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7port", "HIS系统监听端口");
                this.lblhl7hisid.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7hisid", "HIS系统ID");
                this.hl7hisname.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("hl7hisname", "HIS系统设备名称");
                this.lblhl7gatewayport.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7gatewayport", "HL7网关监听端口");
                this.lblhl7useid.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7useid", "应用ID");
                this.lblhl7userdevicename.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7userdevicename", "应用设备名称");
                this.lblhl7codeType.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7codeType", "编码方式");
                this.hl7autoAccept.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("autoaceeptdata", "自动接收数据");
                // The upload HIS IP label reuses lblhl7hisip, so it matches the gateway's HIS IP
                // label in every language.
                this.lblHL7UploadHisIp.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7hisip", "HIS系统IP");
                this.hl7store.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("HL7store", "HL7回传设置");
                // The HL7 store triggers reuse the DICOM store keys chksampleStore and
                // chkDiagnoseStore. All four check boxes therefore share two translations.
                this.chkHL7sampleStore.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chksampleStore", "接收后回传");
                this.chkHL7DiagnoseStore.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("chkDiagnoseStore", "诊断后回传");
                this.ixsanixGroupBox4.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("groupBoxHL7DownloadSet", "HL7下载设置");
                this.ixsanixGroupBox5.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("groupBoxHL7HISSet", "HIS设置");
                this.lblHL7QueryPort.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblHL7QueryPort", "HIS系统查询端口");
                // lblhl7port is assigned again with the same key and argument as earlier in this
                // method, so it ends with the same text.
                this.lblhl7port.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblhl7port", "HIS系统监听端口");

            }
            catch (Exception exception)
            {
                ErrorProcessing.ProcessError(exception.Message, exception);
            }
        }


        private void chkhl7other_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void comboBox_ParserType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-evaluates whether the port selector can be used. The port combo is enabled unless the
        /// serial-communication combo shows the localized "closed" text.
        /// </summary>
        private void chkUseCom_CheckedChanged(object sender, EventArgs e)
        {
            // The comparison is against GetString's result for FuncClosed, not a fixed literal. It
            // therefore works in any language as long as the combo's "off" entry was filled from
            // the same key. For example, if comboBox_com.Text equals that lookup result, the
            // comparison yields false and the port combo is disabled; any other selection enables
            // it.
            comboBox_CommunicationPort.Enabled = this.comboBox_com.Text != MultiLanguageLibrary.MultiLanguageSet.GetString("FuncClosed","关闭");
        }

        private void ckbxmlUseMllp_MouseEnter(object sender, EventArgs e)
        {
        }

        private void ckbxmlUseMllp_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the object currently held in the tip field when the pointer leaves this label.
        /// The field keeps its reference after disposal, so the null check only skips the call when
        /// tip has never been assigned.
        /// </summary>
        private void lblhl7patientinfo_MouseLeave(object sender, EventArgs e)
        {
            if (this.tip != null)
            {
                this.tip.Dispose();
            }
        }

        private void lblhl7patientinfo_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lblencodeversions_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the same dispose-on-leave step to the encode-versions label. Every label that
        /// uses it works through the one shared tip field.
        /// </summary>
        private void lblencodeversions_MouseLeave(object sender, EventArgs e)
        {
            if (this.tip != null)
            {
                this.tip.Dispose();
            }
        }

        private void lbloruVisions_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the same dispose-on-leave step, for the ORU versions label.
        /// </summary>
        private void lbloruVisions_MouseLeave(object sender, EventArgs e)
        {
            if (this.tip != null)
            {
                this.tip.Dispose();
            }
        }

        private void lblhl7wo1_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the same dispose-on-leave step, for the hl7wo1 label.
        /// </summary>
        private void lblhl7wo1_MouseLeave(object sender, EventArgs e)
        {
            if (this.tip != null)
            {
                this.tip.Dispose();
            }
        }

        /// <summary>
        /// Runs after each key release in the exam-order box. It checks three cases in order: the
        /// value is above Maximum, the value is below Minimum, or the text is empty. Only the first
        /// case that matches is acted on.
        /// </summary>
        private void nudExamOrd_KeyUp(object sender, KeyEventArgs e)
        {
            // This clamps to the upper limit. For example, with Maximum 72, a Value of 80 becomes
            // 72. Because of the else-if chain, an empty-text check is not reached on that
            // keystroke.
            if (this.nudExamOrd.Value > this.nudExamOrd.Maximum)
            {
                this.nudExamOrd.Value = this.nudExamOrd.Maximum;
            }
            else if (this.nudExamOrd.Value < this.nudExamOrd.Minimum)
            {
                // This clamps to the lower limit. For example, with Minimum 1, a Value of 0
                // becomes 1.
                this.nudExamOrd.Value = this.nudExamOrd.Minimum;
            }
            else if (string.IsNullOrEmpty(this.nudExamOrd.Text))
            {
                // When the user has cleared the box, the text is rewritten from the current Value.
                // For example, if Value is 24 and the text was deleted, the box shows "24" again,
                // so the box never stays blank while its Value is unchanged.
                this.nudExamOrd.Text = this.nudExamOrd.Value.ToString();
            }
        }
    }
}
