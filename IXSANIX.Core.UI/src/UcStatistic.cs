/*
 * Hosts a tab control of statistics pages and builds each page's content only the first time that
 * page is selected. The designer creates the tab pages but attaches none of them. Load attaches
 * them in a fixed order, leaving out some pages depending on the database type and the current
 * culture. Each child statistics control is kept in a field, and a null field marks a page that
 * has not been opened yet. The request-department, request-doctor and rate pages also hook their
 * child's init method to a static EventData event on the child's type. That event can later reload
 * them from elsewhere.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using IXSANIX.Core.AccessData;
using IXSANIX.Core.Skin;
using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;

namespace IXSANIX.Core.UI
{
    public partial class UcStatistic : UserControl
    {
        /// <summary>
        /// These stay null until their tab is first selected; RefreshReqDept and the selection
        /// handler test for null.
        /// </summary>
        UcStatisticDevice statisticDevice;
        UcStatisticStaff statisticStaff;
        UcStatisticReqDoctor ucStatisticReqDoctor1;
        UcStatisticReqDept ucStatisticReqDept1;
        UcStatisticExamDept statisticDept;
        UcStatisticAllRateTotal ucStatisticAllRateTotal1;
        UcStatisticMeasureTotal ucStatisticMeasureTotal1;

        public UcStatistic()
        {
            InitializeComponent();
            // The skin is applied only when a skin instance exists; otherwise the tab control
            // keeps IsPaint false, as set in the designer.
            if (ControlsSkin.GetInstance != null)
            {
                tabControl_statistic.IsPaint = true;
                Common.SetControlFont(tabControl_statistic, ControlsSkin.GetInstance.CommonSkin.FontEx);
            }
        }

        private void UserControlStatistic_Load(object sender, EventArgs e)
        {
            // Captions are set before any page is attached, so every tab shows its translated text
            // from the start.
            ReloadControlStringForLanguage();

            IXSANIXDataCenter dao = IXSANIXDataCenter.Default;

            // The order of these Add calls is the tab order. The department page is always first,
            // so it becomes index 0 and is the page opened on load.
            tabControl_statistic.Controls.Add(tabPage_department);
            // The consultation page is left out when the database type is "Local".
            if (DbType.GetDbType() != "Local")
            {
                tabControl_statistic.Controls.Add(tabPage_ConsultationTotal);
            }
            tabControl_statistic.Controls.Add(tabPage_StatisticReqDept);
            tabControl_statistic.Controls.Add(tabPage_ReqPhysician);
            tabControl_statistic.Controls.Add(tabPage_staff);
            tabControl_statistic.Controls.Add(tabPage_Device);

            string CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // The rate page is added only for exactly zh-CN or en-US. A culture such as en-GB
            // leaves it out.
            if (CurrentCulture.Equals("zh-CN") || CurrentCulture.Equals("en-US"))
            {
                tabControl_statistic.Controls.Add(tabPage_RateTotal);
            }
            tabControl_statistic.Controls.Add(tabPage_measureTotal);

            //If there any TabPage, select the first TabPage
            if (tabControl_statistic.Controls.Count > 0)
            {
                // The handler is also called directly, because index 0 may already be selected,
                // and then setting it might not raise SelectedIndexChanged. Without this call the
                // first page would stay empty.
                tabControl_statistic.SelectedIndex = 0;
                tabControl_statistic_SelectedIndexChanged(null, null);
            }

        }

        private void NewDepartment()
        {
            statisticDept = new UcStatisticExamDept();
            // Every child control gets the same light blue-grey background, 242/248/251 RGB.
            statisticDept.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            statisticDept.Name = "statisticDept";
            this.tabPage_department.Controls.Add(statisticDept);
        }

        private void NewRequestDept()
        {
            ucStatisticReqDept1 = new IXSANIX.Core.UI.UcStatisticReqDept();
            ucStatisticReqDept1.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            ucStatisticReqDept1.Name = "ucStatisticReqDept1";
            this.tabPage_StatisticReqDept.Controls.Add(ucStatisticReqDept1);

            // The subscription goes on the type's static event, so any raiser of
            // UcStatisticReqDept.EventData re-runs InitReqDept on this instance. The direct call
            // right after fills the page the first time.
            UcStatisticReqDept.EventData += new UcStatisticReqDept.DgInitData(ucStatisticReqDept1.InitReqDept);
            ucStatisticReqDept1.InitReqDept();
        }

        private void NewRequestDoctor()
        {
            ucStatisticReqDoctor1 = new IXSANIX.Core.UI.UcStatisticReqDoctor();
            ucStatisticReqDoctor1.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            ucStatisticReqDoctor1.Name = "ucStatisticReqDoctor1";
            this.tabPage_ReqPhysician.Controls.Add(ucStatisticReqDoctor1);

            // Same pattern as the request department page: static event hookup, then an immediate
            // first load.
            UcStatisticReqDoctor.EventData += new UcStatisticReqDoctor.DgInitData(ucStatisticReqDoctor1.InitReqDoctor);
            ucStatisticReqDoctor1.InitReqDoctor();
        }

        /// <summary>
        /// Does nothing until the request department tab has been opened once, because only then
        /// does the control exist.
        /// </summary>
        public void RefreshReqDept()
        {
            if (ucStatisticReqDept1 != null)
            {
                ucStatisticReqDept1.InitReqDept();
            }
        }

        private void NewDevice()
        {
            statisticDevice = new UcStatisticDevice();
            statisticDevice.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            statisticDevice.Name = "statisticDevice";
            this.tabPage_Device.Controls.Add(statisticDevice);
        }

        private void NewStatisticStaff()
        {
            statisticStaff = new UcStatisticStaff();
            statisticStaff.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            statisticStaff.Name = "statisticStaff";
            this.tabPage_staff.Controls.Add(statisticStaff);
        }

        private void NewRateTotal()
        {
            ucStatisticAllRateTotal1 = new IXSANIX.Core.UI.UcStatisticAllRateTotal();
            ucStatisticAllRateTotal1.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            ucStatisticAllRateTotal1.Name = "ucStatisticAllRateTotal1";
            this.tabPage_RateTotal.Controls.Add(ucStatisticAllRateTotal1);

            // Hooks InitReqDept on UcStatisticAllRateTotal, the same way as the request department
            // page, and loads it once now.
            UcStatisticAllRateTotal.EventData += new UcStatisticAllRateTotal.DgInitData(ucStatisticAllRateTotal1.InitReqDept);
            ucStatisticAllRateTotal1.InitReqDept();
        }

        private void NewMeasureTotal()
        {
            ucStatisticMeasureTotal1 = new IXSANIX.Core.UI.UcStatisticMeasureTotal();
            ucStatisticMeasureTotal1.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            ucStatisticMeasureTotal1.Name = "ucStatisticMeasureTotal1";
            // This is the only child set to fill its page; the others keep their own size and
            // position.
            this.ucStatisticMeasureTotal1.Dock = DockStyle.Fill;
            this.tabPage_measureTotal.Controls.Add(ucStatisticMeasureTotal1);
        }

        //TabPage cach method
        private void tabControl_statistic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The switch keys on the page's Name set in the designer. Renaming a page breaks its
            // lazy creation, and names with no case, such as the consultation page, create
            // nothing.
            string TabPageName = tabControl_statistic.SelectedTab.Name;
            switch (TabPageName)
            {
                case "tabPage_department":
                    // The null check makes creation happen once per page. Switching back to a tab
                    // reuses the existing control and its data.
                    if (statisticDept == null)
                    {
                        NewDepartment();
                    }
                    break;

                case "tabPage_StatisticReqDept":
                    if (ucStatisticReqDept1 == null)
                    {
                        NewRequestDept();
                    }
                    break;

                case "tabPage_ReqPhysician":
                    if (ucStatisticReqDoctor1 == null)
                    {
                        NewRequestDoctor();
                    }
                    break;
                case "tabPage_Device":
                    if (statisticDevice == null)
                    {
                        NewDevice();
                    }
                    break;
                case "tabPage_staff":
                    if (statisticStaff == null)
                    {
                        NewStatisticStaff();
                    }
                    break;

                case "tabPage_RateTotal":
                    if (ucStatisticAllRateTotal1 == null)
                    {
                        NewRateTotal();
                    }
                    break;
                case "tabPage_measureTotal":
                    if (ucStatisticMeasureTotal1 == null)
                    {
                        NewMeasureTotal();
                    }
                    break;
            }
        }

        #region "ReloadControlStringForLanguage"

        private void ReloadControlStringForLanguage()
        {
            // Each caption comes from MultiLanguageSet.GetString, given a resource key and a
            // Chinese text as the second argument. Captions are set even for pages that Load later
            // leaves out.
            this.tabPage_ConsultationTotal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ConsultationStatistic", "会诊统计"); //会诊统计
            this.tabPage_department.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DepartmentStatistic", "检查科室统计"); //科室统计
            this.tabPage_Device.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("DeviceStatistic", "检查设备统计");// 设备统计
            this.tabPage_measureTotal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("MeasureStatistic", "测量分析统计");//测量分析统计
            this.tabPage_RateTotal.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RateStatistic", "费用统计"); //费用统计
            this.tabPage_ReqPhysician.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ReqPhysicianStatistic", "申请医生统计");
            this.tabPage_staff.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("StaffStatistic", "人员工作量统计");// 工作量统计
            this.tabPage_StatisticReqDept.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ReqDeptStatistic", "申请科室统计");//申请科室统计
        }


        #endregion
    }
}
