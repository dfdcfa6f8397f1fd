/*
 * Registers the product, activates the exercise ECG function and edits the dual-machine hot-backup
 * settings in one WinForms user control. On Load it sets localised captions, then uses Flag,
 * Procduct and, for Release, the DbType.xml file to decide which group boxes are visible. It then
 * fills the identity code, product number and hot-backup fields. Registration and activation go
 * through the AcSystemSetting singleton, and activation also needs a connected sample box checked
 * by ExerciseCode. Hot-backup state sits in the shared HotBackeUpMonitor instance: LoadInitialize
 * reads it, and the checkbox and save button write it. The captions of btnRegister and btnActivate
 * double as state, because clicks compare them to resource strings to tell a first registration or
 * activation from a repeated one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Server.ExerciseECG;
using System.Xml;
using System.IO;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.CommonSettings
{
    public partial class ProductSetting : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Hard-disk serial passed to RegisterInfoArray. It is read on the first successful
        /// registration and then reused for later ones in the same control instance.
        /// </summary>
        private string WebPcHardDisk = "";

        private ExerciseCode ExCode = new ExerciseCode();
        private IXSANIX.Core.AccessData.AcSystemSetting acSystemSetting = IXSANIX.Core.AccessData.AcSystemSetting.GetInstance();
        /// <summary>"Release", "net" or "viewer"; read when the control loads.</summary>
        public string Procduct = "";
        /// <summary>
        /// Shared monitor instance. Its IsOpenHotBackUp, OtherServerIp and RecoverTime values carry
        /// state between LoadInitialize, the checkbox click and the save button.
        /// </summary>
        private HotBackUpMonitor.HotBackeUpMonitor hbum = HotBackUpMonitor.HotBackeUpMonitor.GetHotBackUpMonitor();
        /// <summary>
        /// The skin's font family is applied at 9 pt when it is Arial and at 8.25 pt otherwise;
        /// with no skin instance the designer font stays.
        /// </summary>
        public ProductSetting(bool flag, string procduct)
        {
            InitializeComponent();
            if (ControlsSkin.GetInstance != null)
            {

                if (ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily.Name.Trim()=="Arial")
                {
                    this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 9);
                }
                else
                {
                    this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25f);
                }

            }
            // Both values are read only in ProductSetting_Load, so they must be set before the
            // control is first shown. Passing true for flag hides the activation group whatever
            // the product is.
            Flag = flag;
            this.Procduct = procduct;
        }
        /// <summary>
        /// The settings dialog's form: the product follows the release flag, and it sets Procduct
        /// itself before showing the control.
        /// </summary>
        public ProductSetting(bool isBraletia, bool isConnectionPcecg, bool isRelease, bool isHL7, bool isGDT, bool isDicom, bool isHolterManagement, bool isGlasgow)
            : this(false, isRelease ? "Release" : "viewer")
        {
        }

        /// <summary>
        /// Shows the control in a dialog of its own (SettingDialog and FormInitializeSetting open
        /// the licence activation so).
        /// </summary>
        public DialogResult ShowDialog()
        {
            using (Form form = new Form())
            {
                form.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ProductSetting", "产品注册");
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                // The size is copied before Dock is set to Fill, so the dialog opens at the
                // control's current size. Disposing the form at the end of the using block also
                // disposes this control as its child, so one instance serves a single dialog.
                form.ClientSize = Size;
                Dock = DockStyle.Fill;
                form.Controls.Add(this);
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// This computer's hardware ID: the hard-disk serial number that the registration uses.
        /// </summary>
        public static string GetHardWareID()
        {
            // Any error written to sErr is dropped, so the caller sees only the returned string.
            string sErr = "";
            return IXSANIX.Core.AccessData.AcSystemSetting.GetInstance().GetHardDiskSN(ref sErr);
        }

        /// <summary>
        /// Both text fields must be non-empty. If the caption reads RegisterAgain, the user must
        /// confirm and CheckRegister runs. An empty result from it counts as already registered, so
        /// only HasRegister is shown. A non-empty result is logged and saving goes ahead. On a
        /// first registration the check is skipped and SaveRegister runs directly.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            string sErr = "";
            bool isRegister = false;
            if (txtIdentityCode.Text.Trim() == "")
            {
                ErrorProcessing.ShowErrorDialog(Resource.Identity);
                return;
            }
            if (txtRegisterCode.Text.Trim() == "")
            {
                ErrorProcessing.ShowErrorDialog(Resource.RegisterCanNotEmpty);
                return;
            }
            if (btnRegister.Text == Resource.RegisterAgain)
            {
                if (MessageBox.Show(Resource.ConfirmRegisterAgain, Resource.prompt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                string strRegister = acSystemSetting.CheckRegister(txtRegisterCode.Text);
                if (strRegister == "")
                {
                    isRegister = true;
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(strRegister);
                }
            }
            if (!isRegister)
            {
                // An empty return means success. "1" maps to the identity-code message, "2" to the
                // register-fail message, and any other text goes to the generic save-failure
                // handler.
                sErr = acSystemSetting.SaveRegister(txtRegisterCode.Text, txtIdentityCode.Text);
                if (sErr == "")
                {
                    string strDateInfo = "";
                    if (WebPcHardDisk == "")
                    {
                        WebPcHardDisk = acSystemSetting.GetHardDiskSN(ref sErr);
                    }
                    string[] info = acSystemSetting.RegisterInfoArray(ref sErr, WebPcHardDisk);
                    // The expiry date is added only when the array has at least three entries,
                    // taken from the first one. Otherwise the success message is shown without a
                    // date.
                    if (info != null && info.Length >= 3)
                    {
                        string date = info[0];
                        strDateInfo = Resource.ExpiringDate + date;
                    }
                    // Switching the caption sends the next click down the confirm-and-check path.
                    btnRegister.Text = Resource.RegisterAgain;
                    ErrorProcessing.ShowInfoDialog(Resource.SaveRegisterSuccess + strDateInfo);
                }
                else
                {
                    if (sErr == "1")
                    {
                        ErrorProcessing.ShowErrorDialog(Resource.IdentifyCode);
                    }
                    else if (sErr == "2")
                    {
                        ErrorProcessing.ShowErrorDialog(Resource.RegisterFail);
                    }
                    else
                    {
                        ErrorProcessing.ProcessError(Resource.SaveRegisterFail, sErr);
                    }
                }
            }
            else
            {
                ErrorProcessing.ShowInfoDialog(Resource.HasRegister);
            }
        }
        /// <summary>
        /// Loads DbType.xml from the application base directory and returns the text of the first
        /// DbType element. A missing file or element throws. From Load that exception lands in its
        /// catch, which logs it and skips the rest of the loading steps.
        /// </summary>
        string GetDbType()
        {
            string dbType = "";
            try
            {
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\DbType.xml";
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(File.ReadAllText(filePath));
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbType");
                XmlNode node = nodeList.Item(0);
                dbType = node.InnerText;
            }
            catch (Exception e)
            {
                throw e;
            }
            return dbType;
        }
        private void GetProductCode()
        {
            string sErr = "";
            string strText = acSystemSetting.GetHardDiskSN(ref sErr);
            // An empty serial is reported only when an error text came back; otherwise the product
            // number box is left unchanged.
            if (strText == "")
            {
                if (sErr != "")
                {
                    ErrorProcessing.ProcessError(Resource.ProductCode, sErr);
                }
            }
            else
            {
                //长度大于11为英文版本不进行设备号替换
                if (strText.Length > 11)
                {
                    return;
                }
                this.textBox_ProductNumber.Text = strText;
            }
        }
        /// <summary>
        /// Only the first row's IDENTITY_CODE is used. Any row at all sets the caption to
        /// RegisterAgain, which overrides the localised caption set earlier in Load.
        /// </summary>
        private void GetRegisterInfo()
        {
            string sErr = "";
            DataTable registerTable = acSystemSetting.GetRegisterInfo(ref sErr);
            if (registerTable != null && registerTable.Rows.Count > 0)
            {
                txtIdentityCode.Text = registerTable.Rows[0]["IDENTITY_CODE"].ToString();
                btnRegister.Text = Resource.RegisterAgain;
            }
            else
            {
                btnRegister.Text = Resource.Register;
            }
        }

        private void ProductSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run first, because later steps overwrite some of these captions:
                // productHint, AnewText and GetRegisterInfo. Running it afterwards would reset
                // them to the plain defaults.
                ReloadControlStringForLanguage();
                if (Flag == false)
                {
                    gbProductRegister.Text = Resource.productHint;
                    // For Release, the password field, its label and the hot-backup checkbox are
                    // hidden. With a Network database the activation box takes the registration
                    // box's place. "net" always does that, "viewer" hides activation, and any
                    // other value leaves both boxes visible without calling AnewText.
                    if (Procduct == "Release")
                    {
                        textBoxPassWord.Visible=label3.Visible = checkBoxHotBack.Visible = false;
                        if (GetDbType() == "Network")
                        {
                            gbAvtiveCode.Location = gbProductRegister.Location;
                            gbProductRegister.Visible = false;
                        }
                        AnewText();
                    }
                    else if (Procduct == "net")
                    {
                        gbAvtiveCode.Location = gbProductRegister.Location;
                        gbProductRegister.Visible = false;
                        AnewText();
                    }
                    else if (Procduct == "viewer")
                    {
                        gbAvtiveCode.Visible = false;
                    }
                }
                else
                {
                    gbAvtiveCode.Visible = false;
                }

                // These three steps run in every branch once the visibility choices are made.
                GetRegisterInfo();
                GetProductCode();
                LoadInitialize();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 获取运动心电采样盒序列号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSerialNo_Click(object sender, EventArgs e)
        {
            string errormessage = "";
            // The serial is read only from a connected box. An empty serial is treated as a
            // failure and reported with the error text the call returned.
            if (ExCode.SampleBoxIsConnection(ref errormessage))
            {               
                string sampleBoxSerialNo = ExCode.GetSampleBoxSerialNo(ref errormessage);
                if (sampleBoxSerialNo != "")
                {
                    txtExerciseECGCode.Text = sampleBoxSerialNo;
                }
                else
                {
                    ErrorProcessing.ProcessError(Resource.ExerciseECGCodeFail, errormessage);
                }
            }
            else
            {
                ErrorProcessing.ProcessError(Resource.ExerciseBox, errormessage);
            }
            
        
        }
        /// <summary>
        /// 激活码，如果没有激活过，显示激活，如果已激活，显示为重新激活
        /// </summary>
        private void AnewText()
        {
            try
            {
                DataTable dt = AcSystemSetting.GetInstance().GetExerciseCodeInfo();
                // A null table leaves the caption as it was. Otherwise the caption depends on
                // whether any row exists, and the first row's code column pre-fills the input.
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        btnActivate.Text = Resource.AnewActivate;
                        this.txtActivateCode.Text = dt.Rows[0]["code"].ToString();
                    }
                    else
                    {
                        btnActivate.Text = Resource.TxtActivate;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }
        /// <summary>
        /// 点击激活或者重新激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            try {
                string errormessage = "";
                // Confirmation is asked only when the caption equals AnewActivate, so the caption
                // text must match that resource exactly.
                if (btnActivate.Text == Resource.AnewActivate && MessageBox.Show(Resource.AnewActivateConfirm, Resource.prompt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                if (txtActivateCode.Text.Trim() == "")
                {
                    ErrorProcessing.ShowInfoDialog(Resource.ExerciseCode);
                    return;
                }
                else
                {
                    string code = txtActivateCode.Text;
                    // Order of checks: non-empty code, connected box, code accepted by
                    // ExerciseCode, then the save. A negative result from SaveExerciseCode counts
                    // as failure. Only a successful save switches the caption to re-activate.
                    if (ExCode.SampleBoxIsConnection(ref errormessage))
                    {

                        if (ExCode.CheckExerciseECGCode(code, ref errormessage))
                        {
                            try
                            {
                                int res = AcSystemSetting.GetInstance().SaveExerciseCode(code, true);
                                if (res >= 0)
                                {
                                    ErrorProcessing.ShowInfoDialog(Resource.ActivateSuccess);
                                    btnActivate.Text = Resource.AnewActivate;
                                }
                                else
                                {
                                    ErrorProcessing.ProcessError(Resource.ActivateFail, errormessage);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorProcessing.ProcessError(Resource.ActivateFail, ex);
                            }
                        }
                        else
                        {
                            ErrorProcessing.ProcessError(Resource.ActivateFail, errormessage);
                        }
                    }
                    else {
                        ErrorProcessing.ProcessError(Resource.ExerciseBox, errormessage);
                    }
                }
                    
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }


        /// <summary>
        /// 载入初始化数据
        /// </summary>
        private void LoadInitialize()
        {
            // CreatSetFile runs before ReadSetFile. Only the exact string "1" checks the box; null
            // or any other value leaves it unchecked.
            hbum.CreatSetFile();
            hbum.ReadSetFile();
            if(hbum.IsOpenHotBackUp!=null&&hbum.IsOpenHotBackUp.Equals("1"))
            {
                checkBoxHotBack.Checked = true;
            }
            else
            {
                checkBoxHotBack.Checked = false;
            }
            textBoxOtherServerIp.Text = hbum.OtherServerIp;
            // RecoverTime is held in minutes and shown in whole days using integer division. For
            // example, 4320 gives 4320/60/24 = 3, and 2000 gives 1. A non-numeric value throws
            // into Load's catch.
            string time = (Convert.ToInt32(hbum.RecoverTime) / 60 / 24).ToString();
            textBoxRecoverTime.Text = time;
        }
        private void checkBoxHotBack_Click(object sender, EventArgs e)
        {
            
            // Click fires after Checked has already toggled, so test holds the new state. A wrong
            // password restores the opposite, earlier state.
            bool test=checkBoxHotBack.Checked;
            if (textBoxPassWord.Text.Equals("<HOT_BACKUP_PASSWORD>"))
            {
                // Checking only shows the settings group, and nothing is stored until
                // buttonSaveBackUP is clicked. Unchecking writes "0" to the file at once.
                if (checkBoxHotBack.Checked)
                {
                    ViewConctrol();
                }
                else
                {
                    hbum.IsOpenHotBackUp = "0";
                    hbum.UpdateFile();
                    HideConctrol();
                }
            }
            else {
                MessageBox.Show(Resource.PassWordErro);
                checkBoxHotBack.Checked = !test;

            }
            // The password box is cleared after every click, correct or not, so each toggle needs
            // the password again.
            textBoxPassWord.Text = "";
        }
        private void HideConctrol() {
            groupBoxHotBack.Visible = false;
        }
        private void ViewConctrol()
        {
            groupBoxHotBack.Visible = true;
        }

        private void buttonSaveBackUP_Click(object sender, EventArgs e)
        {
            try
            {
                // Days are converted back to minutes, so 3 becomes 3*24*60 = 4320. Non-numeric
                // text throws before UpdateFile, after IsOpenHotBackUp is already "1" in memory,
                // and the error dialog shows the message and stack trace. When the box is
                // unchecked, only the flag changes and the IP and time are kept.
                if (checkBoxHotBack.Checked)
                {
                    hbum.IsOpenHotBackUp = "1";
                    hbum.RecoverTime = (Convert.ToInt32(textBoxRecoverTime.Text) * 24 * 60).ToString();
                    hbum.OtherServerIp = textBoxOtherServerIp.Text; ;
                }
                else
                {
                    hbum.IsOpenHotBackUp = "0";
                }
            hbum.UpdateFile();
            MessageBox.Show(Resource.SaveSuceed);

            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowErrorDialog(Resource.SaveField, ex.Message + ex.StackTrace);
            }
        }
        private void ReloadControlStringForLanguage()
        {
            // Each caption is looked up by key, with a Chinese default text as the second
            // argument.
            btnActivate.Text=MultiLanguageLibrary.MultiLanguageSet.GetString("TxtActivate","激活");
            btnRegister.Text=MultiLanguageLibrary.MultiLanguageSet.GetString("Register","注册");
            btnSerialNo.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnSerialNo", "获取序列号");
            this.buttonSaveBackUP.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSave", "保存");
            this.checkBoxHotBack.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnDymicCopy", "双机热备");
            this.gbAvtiveCode.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("gbAvtiveCode", "运动心电功能激活");
            this.gbProductRegister.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("gbProductRegister", "产品注册");
            this.groupBoxHotBack.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DymicCopySetting", "双机热备设置信息");
            this.label3.Text =MultiLanguageLibrary.MultiLanguageSet.GetString("InputPwd","请输入密码")+":";
            this.label36.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("SendProductNoToCompany", "产品序列号（将此号和客户识别码发给产品制造商或代理商）");
            this.label54.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ProductCustomerID", "客户识别码");
            this.label55.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("SoftRegistedCode", "软件注册码");
            this.label56.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("InputActivateCode", "请输入激活码");
            this.label57.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("SamplingBoxNo", "采集盒序列号");
        }
    }
}
