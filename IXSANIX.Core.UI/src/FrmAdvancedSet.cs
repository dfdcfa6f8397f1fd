using System;
using System.Windows.Forms;
using IXSANIX.Core.CommonSettings;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The advanced settings that SettingDialog opens behind the service password
    /// (FormPcecgDemoPwd): users and roles, request departments, exam classes and items, and the
    /// product licence, one tab each (part 010's setting controls).
    /// </summary>
    public partial class FrmAdvancedSet : Form
    {
        /// <summary>
        /// flag is handed to the user and product pages. isOldPatientForm tells that the old
        /// patient form is in use; none of the pages hosted here differs between the two forms.
        /// </summary>
        public FrmAdvancedSet(bool flag, bool isOldPatientForm)
        {
            InitializeComponent();
            this.Text = MultiLanguageSet.GetString("AdvancedSetting", "高级设置");
            this.btnClose.Text = MultiLanguageSet.GetString("Btn_Close", "关闭");
            string product = Common.ModelFlag.Contains("3") ? "Release" : "viewer";
            AddPage(MultiLanguageSet.GetString("UserSetting", "用户设置"), new UserSetting(flag));
            AddPage(MultiLanguageSet.GetString("ReqDeptSetting", "申请科室"), new ReqDeptSetting());
            AddPage(MultiLanguageSet.GetString("BasicSetting", "基本设置"), new BasicSettingTwo());
            AddPage(MultiLanguageSet.GetString("ProductSetting", "产品注册"), new ProductSetting(flag, product));
        }

        private void AddPage(string title, Control page)
        {
            TabPage tab = new TabPage(title);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            tabSettings.TabPages.Add(tab);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
