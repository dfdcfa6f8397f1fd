/*
 * Handles the main window's toolbar and barcode-scanner actions. These are logging out and back
 * in, opening the new-patient dialog, and quick analysis, which builds and saves a patient record
 * from locally remembered values and then opens the sample viewer. The rest show disk usage, open
 * the F1 help file, read barcode fields from the scanner control and apply the current skin. The
 * handlers share state through static flags on Common, such as IsShowECGViewer, ISclickECG,
 * IsNewPatientForm, FormNewPatientPage and registerDialog, so one handler's setting decides
 * whether another acts. Scanner events can arrive off the UI thread and are marshalled back with
 * Invoke before any form is touched.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;
using System.Xml;
using MultiLanguageLibrary;
using IXSANIX.Core.Data;
using IXSANIX.Core.UI;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Skin;
using Common = IXSANIX.Core.UI.Common;
using FormPatientInfoSetting = IXSANIX.Core.UI.Setting.FormPatientInfoSetting;

namespace IXSANIX
{
    /// <summary>
    /// 系统主窗体
    /// </summary>
    public partial class MainFrame : FormBase
    {
        /// <summary>
        /// 注销,重新登录
        /// </summary>
        private void pictureBoxLogout_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; answering No leaves the session untouched.
            string Titlestr = MultiLanguageSet.GetString(@"Hint", @"提示");
            string msg = MultiLanguageSet.GetString(@"IsLogout", @"确定要注销吗？");
            if (DialogResult.No == MessageBox.Show(msg, Titlestr, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                return;

            // A fresh login dialog is set up in re-login mode for both targets, with the demo
            // option enabled, before it is shown modally.
            LoginDialog loginDialog = new LoginDialog();
            loginDialog.LoginTarget = LoginDialog.Target.BOTH;
            Common.IsShowDemo = true;
            loginDialog.SoftwareTypeManage();
            loginDialog.InitReLogin();//重新登录

            // Cleared before the dialog opens, so the closes performed below happen without the
            // close prompt; see the "allow exit" note in the cancel branch.
            Common.showCloseDialog = false;
            if (loginDialog.ShowDialog() == DialogResult.OK)
            {
                // Logging in again as the same user keeps the current session: the close prompt is
                // re-enabled and nothing is reset or restarted.
                if (IXSANIXDataCenter.Default.User == loginDialog.LoginUser)
                {
                    Common.showCloseDialog = true;
                    return;
                }
                //重新登陆之前添加清空操作
                RightManage.MidDiagnose = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有中级诊断
                // Every permission flag goes back to RightNotInitialized, so none of the previous
                // user's rights carry over into the new user's session.
                RightManage.View = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有心电分析
                RightManage.Exam = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有新建心电
                RightManage.Regist = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有数据登记
                RightManage.ExamClassAndExamItem = (int)RightManage.RIGHT.RightNotInitialized; //检查类型和项目设置
                RightManage.IntegrationSetting = (int)RightManage.RIGHT.RightNotInitialized;//综合设置
                RightManage.DataMaintenance = (int)RightManage.RIGHT.RightNotInitialized; //数据维护
                RightManage.ProductSetting = (int)RightManage.RIGHT.RightNotInitialized;//产品设置
                RightManage.ClientInfo = (int)RightManage.RIGHT.RightNotInitialized;//客户端信息
                RightManage.ManageRole = (int)RightManage.RIGHT.RightNotInitialized;  //角色管理
                RightManage.ManageUser = (int)RightManage.RIGHT.RightNotInitialized; //用户管理
                RightManage.SearchRegisted = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有搜索已登记
                RightManage.SearchRetrieved = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有搜索已检查
                RightManage.PrintReceipt = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有打印清单
                RightManage.PrintReport = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有打印报告
                RightManage.UploadToFtp = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有上传到FTP
                RightManage.DelExamData = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有删除心电
                RightManage.Export = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有导出权限
                RightManage.Import = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有导入权限
                RightManage.DelRegistData = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有删除登记记录的权限
                RightManage.SearchCollectionData = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有搜索采集数据
                RightManage.Statistics = (int)RightManage.RIGHT.RightNotInitialized;  //权限是否有统计
                RightManage.ScientTotal = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有科室统计
                RightManage.Monitor = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有监听
                RightManage.SystemSetting = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有系统设置
                RightManage.Match = (int)RightManage.RIGHT.RightNotInitialized; //权限是否有匹配
                RightManage.ModifyRegist = (int)RightManage.RIGHT.RightNotInitialized;//权限是否有修改登记
                // The new credentials and IsRestart are stored on this form before Close, so code
                // that runs after the form closes can read them.
                LoginUser = loginDialog.LoginUser;
                LoginPwd = loginDialog.LoginPwd;
                IsRestart = true;
                Common.showCloseDialog = false;


                // The dialog is disposed before this form closes, because nothing else holds a
                // reference to it.
                loginDialog.Dispose();
                this.Close();
            }
            else
            {
                // Cancelling the re-login exits the program's main window: the data center user is
                // cleared and the form is closed and disposed.
                Common.showCloseDialog = false;//允许退出
                IXSANIXDataCenter.Default.User = "";
                this.Close();
                this.Dispose();
            }
        }

        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        private void pictureBoxLogout_MouseLeave(object sender, EventArgs e)
        {
            // Restores the logout button's normal image and dark-background text colour when the
            // pointer leaves.
            pictureBoxLogoutBg.BackgroundImage = Properties.Resources.LogoutOut_;
            labelRestart.ForeColor = this.colorForDarkBack;
        }
        /// <summary>
        /// 鼠标移入点击注销样式
        /// </summary>
        private void pictureBoxLogout_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hover image and light-background text colour while the pointer is over the
            // logout button.
            pictureBoxLogoutBg.BackgroundImage = Properties.Resources.LogoutMove;
            labelRestart.ForeColor = this.colorForLightBack;
        }

        private void pictureBox_Holter_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 新建病人
        /// </summary>
        private void btnNewPatient_Click(object sender, EventArgs e)
        {
            // New patients cannot be created while the analysis view is open.
            if (Common.IsShowECGViewer)
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                return;
            }
            // The dialog instance is kept in Common.FormNewPatientPage, which ShowFormNewPatient
            // checks before creating its own, so scanned data can be pushed into this same dialog.
            Common.IsCheckRecord = false;
            Common.FormNewPatientPage = new FormNewPatient(@"", Common.ShowPatientInfoType.Normal, false);
            Common.FormNewPatientPage.ShowDialog();
            // The register list is refreshed after the dialog closes so that it picks up the next
            // patient ID.
            if (Common.registerDialog != null)
            {
                Common.registerDialog.RefreshPatientId();
            }
        }
        /// <summary>
        /// 快捷分析
        /// </summary>
        private void pictureBox_ShortcutECG_Click(object sender, EventArgs e)
        {
            // Same guard as for a new patient: quick analysis is refused while the analysis view
            // is open.
            if (Common.IsShowECGViewer)
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                return;
            }
            // Once this flag is set, IsFocus returns false unless the new-patient form flag is
            // set, so scans are ignored; nothing in this method clears it again.
            Common.ISclickECG = true;
            PatientInformation p = new PatientInformation();

            DataTable dtECGMachineList;
            // Demo mode always uses a fixed test patient instead of a generated ID.
            if (Common.IsPcecgDemo)
            {
                p.PatientID = "DEMOTest";
                p.PatientName = "DEMOTest";
                p.PatientSex = "M";
                string demoDate = "2000-12-30";
                p.BirthDate = Convert.ToDateTime(demoDate);
                // Age is whole 365-day years: 315360000000000 ticks equals 365 × 86400 s × 10^7
                // ticks per second, and integer division truncates, so 20 years plus 100 days
                // gives 20, with leap days ignored.
                TimeSpan tm = (System.DateTime.Now - p.BirthDate.Value);
                long total = 315360000000000;
                string curYeas = (tm.Ticks / total).ToString();  //年龄
                p.Age = Convert.ToInt16(curYeas);
                p.Race = "UNKNOWN";
            }
            else
            {
                // Outside demo mode only the ID is generated here; name, sex and other fields come
                // from LoadLastOperation below or stay empty.
                p.PatientID = Common.NewPatientID("", 0);//用系统最大自动生成的ID来创建一个新的ID 标志
            }
            //PCECG功能右侧快捷分析，年龄单位需要设置为“岁”
            p.AgeUnit = "Y";
            p.ExamClass = "1";
            // The exam item comes from the PCECG XML setting and falls back to "1" when that
            // setting is empty or cannot be read.
            try
            {
                p.ExamItem = Common.ReadPcecgXmlExamItem();
                if (string.IsNullOrEmpty(p.ExamItem))
                {
                    p.ExamItem = "1";
                }
            }
            catch
            {
                p.ExamItem = "1";
            }
            // The fee is 0 whenever the item has no usable fee; see GetExamItemFee.
            p.FEE = GetExamItemFee(p.ExamItem);
            // LoadLastOperation fills in the remembered values and returns true when no diagnosing
            // physician was stored; that result is kept in the shared flag.
            Common.IsDiagnosDoctorIsNull = LoadLastOperation(ref p);
            // When no department was remembered, the user's own department is used if it appears
            // among the departments the user has rights to; otherwise department "1" is used.
            if (string.IsNullOrEmpty(p.PerformedDept))
            {
                // Assumes the user has at least one user-data row; Rows[0] throws if there is
                // none.
                string userNowDeptCode = AcSystemSetting.GetInstance().GetUserData(IXSANIXDataCenter.Default.User).Rows[0]["user_dept"].ToString();
                DataTable dt = AcRgExam.GetAcRgExam().GetRightOfDept(IXSANIXDataCenter.Default.User);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(dt.Rows[i]["dept_code"].ToString());
                    }
                }
                // The user's department code is matched against the permitted list with a
                // DataTable filter expression built from that code.
                if (dt.Select("dept_code='" + userNowDeptCode + "'").Length > 0)
                {
                    p.PerformedDept = userNowDeptCode;
                }
                else
                {
                    p.PerformedDept = "1";//检查科室
                    p.PerformedDeptName = Common.GetExamDeptNameByCode(p.PerformedDept);
                }
            }
            else
            {
                p.PerformedDeptName = Common.GetExamDeptNameByCode(p.PerformedDept);
            }
            // Display names are looked up from the stored IDs only when an ID is present.
            if (!string.IsNullOrEmpty(p.Diagnostician))  //诊断医生
            {
                p.DiagnosticianName = AcUserManagement.GetInstance().GetUserName(p.Diagnostician);
            }
            if (!string.IsNullOrEmpty(p.Technician))
            {
                p.TechnicianName = AcUserManagement.GetInstance().GetUserName(p.Technician);
            }
            // This always replaces the DeviceID that LoadLastOperation copied from local settings:
            // it takes the first device listed for the department, or "1" when the department has
            // none.
            dtECGMachineList = AcRgExam.GetAcRgExam().GetECGDevicesListTable(p.PerformedDept);
            if (dtECGMachineList.Rows.Count > 0)
            {
                p.DeviceID = dtECGMachineList.Rows[0]["device_id"].ToString();
            }
            else
            {
                p.DeviceID = "1";
            }
            // AddNewRecord returns the saved record; a null result is treated as a failed insert.
            p = Common.AddNewRecord(p);//增加病人记录
            if (Common.registerDialog != null)
            {
                // The register dialog is reset whether or not the insert succeeded.
                Common.registerDialog.ResetData();
            }

            if (p != null)
            {
                try
                {
                    // Any sample viewer that is already open is closed and cleared before the new
                    // modal one opens, so only one is tracked in Common.samleViewer.
                    if (Common.samleViewer != null)
                    {
                        Common.samleViewer.Close();
                        Common.samleViewer = null;
                    }
                    FormSampleViewer ecgForm = new FormSampleViewer(p, true);
                    Common.isSampleViewer = true;
                    ecgForm.ShowDialog();
                }
                catch (System.Exception ex)
                {
                    // Viewer failures are only logged; the method goes on to refresh the register
                    // list.
                    ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                }

            }
            else
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NewPatientInfoFail", " 新建病人记录失败！"));
            }
            // Runs on both success and failure, so the next patient ID shown is current.
            if (Common.registerDialog != null)
            {
                Common.registerDialog.RefreshPatientId();
            }
        }

        /// <summary>
        /// Returns the fee of the first matching exam-item row. The result is 0 when the code is
        /// empty, when no row is found, when the fee column is empty, or when its text cannot be
        /// converted to decimal.
        /// </summary>
        private decimal GetExamItemFee(string examItemCode)
        {
            decimal fee = 0;
            if (string.IsNullOrEmpty(examItemCode))
            {
                return fee;
            }
            DataTable dtExamItemFee = AcRgExam.GetAcRgExam().GetExamItem(examItemCode);
            if (dtExamItemFee != null && dtExamItemFee.Rows.Count > 0)
            {
                string str = dtExamItemFee.Rows[0]["exam_item_fee"].ToString();

                try
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        fee = Convert.ToDecimal(str);
                    }
                }
                catch
                {
                    fee = 0;
                }
            }
            return fee;
        }

        /// <summary>
        /// 读取本地客户变量
        /// </summary>
        private bool LoadLastOperation(ref PatientInformation patientInfo)
        {
            // Copies the last-used registration values held in the local Custom settings into the
            // patient record and returns true when no diagnosing physician was remembered.
            Custom custom = new Custom();
            //病人来源
            if (custom.RegisterPatientSource != "")
            {
                patientInfo.PatientSource = custom.RegisterPatientSource;
            }
            else
            {
                // The patient-source dictionary is loaded once and cached in DataDictionary;
                // without a remembered source, the first source code is used, and the field stays
                // unset if the table is empty.
                if (DataDictionary.PatientSourceData == null)
                {
                    DataDictionary.PatientSourceData = AcRgExam.GetAcRgExam().GetPatientSourceListTable();
                }
                if (DataDictionary.PatientSourceData.Rows.Count > 0)
                {
                    patientInfo.PatientSource = DataDictionary.PatientSourceData.Rows[0]["patient_source_code"].ToString();
                }
            }
            //检查科室

            if (custom.RegisterExamDept != "")
            {
                ArrayList listDeptID = new ArrayList();
                DataTable dtDept = AcRgExam.GetAcRgExam().GetRightOfDept(IXSANIXDataCenter.Default.User);
                if (dtDept != null)
                {
                    for (int i = 0; i < dtDept.Rows.Count; i++)
                    {
                        dtDept.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(dtDept.Rows[i]["dept_code"].ToString());
                    }
                }
                if (dtDept != null)
                {
                    for (int i = 0; i < dtDept.Rows.Count; i++)
                    {
                        string strDeptid = dtDept.Rows[i]["dept_code"].ToString();
                        // Codes are de-duplicated, so the first distinct permitted code is the
                        // fallback.
                        if (!listDeptID.Contains(strDeptid))
                        {
                            listDeptID.Add(strDeptid);
                        }
                    }
                }
                if (!listDeptID.Contains(custom.RegisterExamDept) && listDeptID.Count > 0)
                {
                    patientInfo.PerformedDept = listDeptID[0].ToString();
                }
                else
                {
                    patientInfo.PerformedDept = custom.RegisterExamDept;
                }
            }
            //ECG设备
            patientInfo.DeviceID = custom.RegisterECGMachine;
            //是否修改诊断医生
            bool b = false;
            //性别
            patientInfo.PatientSex = custom.RegisterSex;
            //诊断医生

            SystemSetting config = new SystemSetting();
            if (!string.IsNullOrEmpty(custom.DiagPhysician))
            {
                patientInfo.DiagnosticianName = custom.DiagPhysician;
                // The physician is remembered by name, so the user ID is looked up from that name.
                patientInfo.Diagnostician = AcUserManagement.GetInstance().GetUserID(custom.DiagPhysician);
            }
            else
            {
                b = true;
            }
            //技师
            if (!string.IsNullOrEmpty(custom.Technician))
            {
                patientInfo.TechnicianName = custom.Technician;
                patientInfo.Technician = AcUserManagement.GetInstance().GetUserID(custom.Technician);
            }
            // 币种赋值
            DataTable dtCurrencyUnit = AcRgExam.GetAcRgExam().GetCurrencyUnitTable(true);
            if (dtCurrencyUnit != null && dtCurrencyUnit.Rows.Count > 0)
            {
                patientInfo.CURRENCY_UNIT = dtCurrencyUnit.Rows[0]["unit_code"].ToString();
            }
            else
            {
                patientInfo.CURRENCY_UNIT = "RMB";
            }

            // The two custom fields are carried over only when the patient-info settings say to
            // remember them.
            FormPatientInfoSetting formPatientInfoSetting = new FormPatientInfoSetting();
            if (formPatientInfoSetting.Custom1Memery)
            {
                patientInfo.Custom1 = custom.Custom1;
            }

            if (formPatientInfoSetting.Custom2Memery)
            {
                patientInfo.Custom2 = custom.Custom2;
            }

            return b;
        }

        #region 显示硬盘信息

        //显示硬盘可用空间
        private void DisplayDiskInfo()
        {
            try
            {
                AccessFileSetting af = new AccessFileSetting();
                if (af.AccessModel == @"Local")
                {
                    DiskProgressBar.Visible = true;
                    DiskStatusLabel1.Visible = true;
                    DiskStatusLabel2.Visible = true;
                    DriveInfo driver = new DriveInfo(Directory.GetDirectoryRoot(af.SaveFilePath));
                    Decimal rate = Math.Round((Decimal.Parse((driver.TotalSize - driver.TotalFreeSpace).ToString())) / (Decimal)driver.TotalSize * 100, 2);
                    DiskProgressBar.Value = int.Parse(rate.ToString("0"));
                    DiskStatusLabel2.Text = rate.ToString() + "%    ";
                    if (rate >= 90)
                        DiskStatusLabel2.BackColor = Color.Red;
                }
                else
                {
                    DiskStatusLabel1.Visible = false;
                    DiskStatusLabel2.Visible = false;
                    DiskProgressBar.Visible = false;
                }
            }
            catch (Exception error)
            {
                DiskStatusLabel1.Visible = false;
                DiskStatusLabel2.Visible = false;
                DiskProgressBar.Visible = false;
                ErrorProcessing.WriteErrorLog(error.ToString());
            }
        }
        #endregion

        #region  按钮事件处理

        private void btnCall_Click(object sender, EventArgs e)
        {
        }

        //快捷键登陆
        protected override bool ProcessCmdKey(ref   Message msg, Keys   keyData)
        {
            try
            {
                // F1 opens the help file named after the current culture's LCID from the help
                // folder next to the executable; LCID 3082 uses the 1034 file instead.
                if (keyData == (Keys.F1))//判断按键
                {
                    string lcid = CurrentCultureSetting.GetInstance().LCID.ToString();//判断选中语言的编号
                    if (lcid == "3082")//判断当前是否是西班牙
                    {
                        lcid = "1034";//改用1034的帮助文档
                    }
                    string path = (AppDomain.CurrentDomain.BaseDirectory) + "\\help\\" + lcid + ".chm";
                    if (System.IO.File.Exists(path))
                    {
                        System.Diagnostics.Process.Start(path);
                    }
                    else
                    {
                        ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString(@"helperFile", @"帮助文件不存在！"), "");
                    }
                }
            }
            catch (System.Exception e)
            {
                ErrorProcessing.WriteErrorLog("ProcessCmdKey  " + e.ToString());
            }
            // The base handler always runs afterwards, so F1 and every other key still get their
            // normal processing.
            return base.ProcessCmdKey(ref msg, keyData);

        }
        #endregion

        #region 菜单按键部分
        /// <summary>
        /// 加载WorkPanel
        /// </summary>
        private void work_panel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 搜索采集数据
        /// </summary>
        private void pancelCollectionData_Click(object sender, EventArgs e)
        {
            // Creates the collection-data search control and records menu 9 as selected before
            // switching the panel, so the mouse-leave handler keeps the selected image.
            this.work_panel.NewUcSearchCollectionData();
            menuVlue = 9;
            this.ChangeMenuImage(9);
            work_panel.SwitchPanel(PANEL_TYPE.collectionList);
        }

        private void pancelCollectionData_MouseLeave(object sender, EventArgs e)
        {
            // Any tooltip that is showing is disposed when the pointer leaves.
            if (tip != null)
            {
                tip.Dispose();
            }
            if (menuVlue == 9)
            {
                // Image index 2 is the selected state, 0 the normal state and 1 the hover state;
                // the skin's images are used only after ChangeSkin has set IsChangeToolImage.
                pancelCollectionData.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[2] : Properties.Resources.MatchingIn;
                lblcollection.ForeColor = this.colorForLightBack;
            }
            else
            {
                pancelCollectionData.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0] : Properties.Resources.MatchingOut;
                lblcollection.ForeColor = this.colorForDarkBack;
            }
        }

        private void pancelCollectionData_MouseMove(object sender, MouseEventArgs e)
        {
            pancelCollectionData.BackgroundImage = IsChangeToolImage ? ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[1] : Properties.Resources.MatchingMove;
            lblcollection.ForeColor = this.colorForLightBack;
        }

        #endregion

        private void label_NewPatient_Click(object sender, EventArgs e)
        {
            // Same flow as btnNewPatient_Click, for clicks on the label instead of the button.
            if (Common.IsShowECGViewer)
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                return;
            }
            Common.IsCheckRecord = false;
            Common.FormNewPatientPage = new FormNewPatient(@"", Common.ShowPatientInfoType.Normal, false);
            Common.FormNewPatientPage.ShowDialog();
            if (Common.registerDialog != null)
            {
                Common.registerDialog.RefreshPatientId();
            }
        }

        #region 扫描仪获取数据处理

        /// <summary>
        /// 获取扫描仪数据
        /// </summary>
        private void GetAxcannerTxt()
        {

            // Reads one scanned patient using the field mapping in Scanner.xml next to the
            // executable. The first PatientInfo element's children are read by position: children
            // 0–6, 9 and 10 give a numeric "key" used to fetch that item from the scanner control,
            // and children 7 and 8 give fixed "value" strings passed through unchanged. A missing
            // file, node or attribute, or a key that is not a 16-bit number, throws; the error is
            // logged and no form is shown.
            try
            {
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\Scanner.xml";
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, DTDs and other external references in the file are not fetched
                // while loading.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(File.ReadAllText(filepath));
                XmlNode xScannerNode = xDoc.GetElementsByTagName("PatientInfo").Item(0);
                XmlNode xScannerIDNode = xScannerNode.ChildNodes[0];
                XmlNode xScannerFirstName = xScannerNode.ChildNodes[1];
                XmlNode xScannerLastName = xScannerNode.ChildNodes[2];
                XmlNode xScannerSex = xScannerNode.ChildNodes[3];
                XmlNode xScannerYear = xScannerNode.ChildNodes[4];
                XmlNode xScannerMonth = xScannerNode.ChildNodes[5];
                XmlNode xScannerDay = xScannerNode.ChildNodes[6];
                XmlNode xScannerMCode = xScannerNode.ChildNodes[7];
                XmlNode xScannerFCode = xScannerNode.ChildNodes[8];
                XmlNode xScannerCustomer1 = xScannerNode.ChildNodes[9];
                XmlNode xScannerCustomer2 = xScannerNode.ChildNodes[10];

                //病人编号
                short IDKey = Convert.ToInt16(xScannerIDNode.Attributes["key"].Value);
                //姓
                short firstNameKey = Convert.ToInt16(xScannerFirstName.Attributes["key"].Value);
                //名
                short lastNameKey = Convert.ToInt16(xScannerLastName.Attributes["key"].Value);
                //性别
                short sexKey = Convert.ToInt16(xScannerSex.Attributes["key"].Value);
                //年
                short yearKey = Convert.ToInt16(xScannerYear.Attributes["key"].Value);
                //月
                short monthKey = Convert.ToInt16(xScannerMonth.Attributes["key"].Value);
                //日
                short dayKey = Convert.ToInt16(xScannerDay.Attributes["key"].Value);
                //化验类型值
                string MCodeValue = xScannerMCode.Attributes["value"].Value;
                //化验条目值
                string FCodeValue = xScannerFCode.Attributes["value"].Value;

                //Customer1
                short xScannerCustomer1Key = Convert.ToInt16(xScannerCustomer1.Attributes["key"].Value);
                //Customer2
                short xScannerCustomer2Key = Convert.ToInt16(xScannerCustomer2.Attributes["key"].Value);

                // Each item is read in two steps: its length first, then its content of that
                // length.
                int iNLength = axScanner1.GetItemLength(IDKey);
                string txtId = axScanner1.GetItemContent(IDKey, iNLength);

                int iNLength2 = axScanner1.GetItemLength(firstNameKey);
                string FirstName = axScanner1.GetItemContent(firstNameKey, iNLength2);

                int iNLength3 = axScanner1.GetItemLength(lastNameKey);
                string LastName = axScanner1.GetItemContent(lastNameKey, iNLength3);

                int iNLength4 = axScanner1.GetItemLength(sexKey);
                string Sex = axScanner1.GetItemContent(sexKey, iNLength4);

                int iNLength5 = axScanner1.GetItemLength(yearKey);
                string Year = axScanner1.GetItemContent(yearKey, iNLength5);

                int iNLength6 = axScanner1.GetItemLength(monthKey);
                string Month = axScanner1.GetItemContent(monthKey, iNLength6);
                int iNLength7 = axScanner1.GetItemLength(dayKey);
                string Day = axScanner1.GetItemContent(dayKey, iNLength7);
                int iNLength8 = axScanner1.GetItemLength(xScannerCustomer1Key);
                string Customer1 = axScanner1.GetItemContent(xScannerCustomer1Key, iNLength8);
                int iNLength9 = axScanner1.GetItemLength(xScannerCustomer2Key);
                string Customer2 = axScanner1.GetItemContent(xScannerCustomer2Key, iNLength9);




                // Hands the values to ShowFormNewPatient on the UI thread in that method's
                // parameter order, with LastName in the second slot and FirstName in the third.
                this.Invoke(new showForm(ShowFormNewPatient), txtId, LastName, FirstName, Sex, Year, Month, Day, MCodeValue, FCodeValue, Customer1, Customer2);
            }


            catch (Exception err)
            {
                ErrorProcessing.WriteErrorLog(err.ToString());
            }
            finally
            {
                // Every read, successful or not, holds the current thread for 200 ms.
                Thread.Sleep(200);
            }
        }


        /// <summary>
        /// 获取OCX是否获取焦点
        /// </summary>
        private bool IsFocus()
        {
            // Decides whether a scan should be handled. If barcode input is disabled the answer is
            // false. With the new-patient form flag set it is true. Otherwise it is true only when
            // quick analysis has not been clicked and this form can take focus.
            BarCode barCode = new BarCode();
            if (!barCode.StartBarcode)
            {
                return false;
            }
            if (Common.IsNewPatientForm)
            {
                return true;
            }
            else if (!Common.ISclickECG)
            {
                if (this.CanFocus)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// 扫描仪的数据
        /// </summary>
        private void axScanner1_BarcodeArrive(object sender, System.EventArgs e)
        {
            // Barcode events may arrive off the UI thread, so IsFocus is run through Invoke in
            // that case. Scans are also dropped while the HIS view, the ECG viewer or the page
            // comparison is shown. An exception during these checks is swallowed and the scan is
            // still read.
            bool canFocused = false;
            try
            {
                if (this.InvokeRequired)
                {
                    canFocused = Convert.ToBoolean(this.Invoke(new GetFocused(IsFocus)));
                    if (!canFocused)
                        return;
                }
                else
                {
                    if (!IsFocus())
                    {
                        return;
                    }
                }
                if (Common.IsShowHis || Common.IsShowECGViewer || Common.IsEcgViewPageComparison)
                {
                    return;
                }
            }
            catch { }

            // The read is marshalled to the scanner control's thread when needed, so
            // GetAxcannerTxt always talks to the control on the thread that owns it.
            if (axScanner1.InvokeRequired)
            {

                axScanner1.Invoke(new GetScannerTxt(this.GetAxcannerTxt));
                return;
            }
            GetAxcannerTxt();
        }
        #endregion
        #region 跟基层条形码扫描添加新病人对接
        /// <summary>
        /// Routes scanned data. The new-patient dialog is used when the new-patient form flag is
        /// set, or when SelectPage returns false. If that dialog is not open yet, it is created,
        /// filled and shown modally, and this call blocks until it closes. If it is already open,
        /// it is only refilled and brought forward. Otherwise the work panel receives the data
        /// directly. SelectPage is always called first, even when its result is not needed.
        /// </summary>
        private void ShowFormNewPatient(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2)
        {
            //待检窗体中进行条码扫描分析
            bool b = work_panel.SelectPage();
            if (Common.IsNewPatientForm)
            {
                if (Common.FormNewPatientPage == null)
                {
                    Common.IsCheckRecord = false;
                    Common.FormNewPatientPage = new FormNewPatient(@"", Common.ShowPatientInfoType.Normal, false);
                    Common.FormNewPatientPage.GetBarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
                    Common.FormNewPatientPage.BringToFront();
                    Common.FormNewPatientPage.ShowDialog();
                    this.Focus();
                }
                else
                {
                    Common.FormNewPatientPage.GetBarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
                    Common.FormNewPatientPage.BringToFront();
                }
            }
            else if (!b)//PCECG不是此窗体 "待分析"整形用的无法跨线程进去窗体（查询分析功能还是整形）
            {
                if (Common.FormNewPatientPage == null)
                {
                    Common.FormNewPatientPage = new FormNewPatient(@"", Common.ShowPatientInfoType.Normal, false);
                    Common.FormNewPatientPage.GetBarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
                    Common.FormNewPatientPage.BringToFront();
                    Common.FormNewPatientPage.ShowDialog();
                    this.Focus();
                }
                else
                {
                    Common.FormNewPatientPage.GetBarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
                    Common.FormNewPatientPage.BringToFront();
                }
            }
            else
            {
                work_panel.BarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
            }
        }
        #endregion


        #region 换肤

        private void ChangeSkin()
        {
            // Returns without changes when no skin is loaded.
            if (ControlsSkin.GetInstance == null)
            {
                return;
            }
            Bitmap mainmenu = ControlsSkin.GetInstance.ImageSourceSkin.ToolstripBgImage;
            Font skinFont = ControlsSkin.GetInstance.CommonSkin.FontEx;
            this.BackColor = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
            // Skin "1" uses white text; every other skin uses black text and the plain separator
            // image for all the toolbar separators.
            if (PcecgXml.CurrentSkin == "1")
            {
                this.ForeColor = Color.White;
            }
            else
            {
                this.labelRestart.ForeColor = this.colorForDarkBack;
                this.ForeColor = Color.Black;
                systemLogout.BackgroundImage = picsystem.BackgroundImage = piccollection.BackgroundImage = picStatistics.BackgroundImage = picSearch.BackgroundImage = picRegister.BackgroundImage = picShortcutECG.BackgroundImage = picNewPatient.BackgroundImage = Properties.Resources.toolSplit;
            }
            work_panel.BackColor = this.BackColor;
            work_panel.Margin = new System.Windows.Forms.Padding(0);
            panel4.Margin = new System.Windows.Forms.Padding(0);
            statusStripListening.BackColor = this.BackColor;
            statusStripListening.ForeColor = ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
            // All toolbar backgrounds share one bitmap from the skin, and each button starts on
            // its normal image at index 0.
            panel5.BackgroundImage = mainmenu;
            pictureBox_NewPatientBg.BackgroundImage = mainmenu;
            pictureBox_ShortcutECGBG.BackgroundImage = mainmenu;
            pictureBox_Register.BackgroundImage = mainmenu;
            pictureBox_Search.BackgroundImage = mainmenu;
            pictureBox_Statistics.BackgroundImage = mainmenu;
            pictureBox_SportsECGBG.BackgroundImage = mainmenu;
            pictureBox_HolterManagementBG.BackgroundImage = mainmenu;
            pictureBox_Holter.BackgroundImage = mainmenu;
            panelcollection.BackgroundImage = mainmenu;
            pictureBox_Setting.BackgroundImage = mainmenu;
            pictureBoxLogout.BackgroundImage = mainmenu;
            panelcollection.BackgroundImage = mainmenu;
            pictureBox_NewPatient.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.NewPatientBox[0];
            pictureBox_ShortcutECG.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.ShortcutECGBox[0];
            pictureBox_RegisterBg.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.RegisterBox[0];
            pictureBox_SearchBg.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.SearchBox[0];
            pictureBox_StatisticsBg.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.StatisticsBox[0];
            pancelCollectionData.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.CollectionDataBox[0];
            pictureBox_SettingBg.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.SettingBox[0];
            pictureBox_SportsECG.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.SportsECGBox[0];
            pictureBox_HolterManagement.BackgroundImage = ControlsSkin.GetInstance.ToolStripImage.HolterManagementBox[0];

            // From here on, the hover and leave handlers take their images from the skin instead
            // of the built-in resources.
            IsChangeToolImage = true;
            // Only top-level controls that have children are passed on, so the top-level controls
            // themselves keep their own font and only their descendants change.
            if (this.Controls.Count > 0)
            {
                foreach (Control c in this.Controls)
                {
                    if (c.Controls.Count > 0)
                    {
                        SetControlFont(c, skinFont);
                    }
                }
            }
        }


        /// <summary>
        /// Applies the font to every descendant of the control except the four named types, which
        /// are compared by full type name; their children still get the font, because the recursion
        /// continues through them.
        /// </summary>
        private void SetControlFont(Control control, Font font)
        {
            foreach (Control con in control.Controls)
            {
                if (con.GetType().ToString() != "IXSANIX.Core.UI.UcSearchRegister" && con.GetType().ToString() != "IXSANIX.Core.UI.UcSearchRetrieve"
                    && (con.GetType().ToString() != "IXSANIX.Core.UI.FormConsultationList")
                    && (con.GetType().ToString() != "IXSANIX.Core.UI.WorkPanel"))
                {
                    con.Font = font;
                }
                if (con.Controls.Count > 0)
                {
                    SetControlFont(con, font);
                }
            }
        }

        #endregion


    }
}
