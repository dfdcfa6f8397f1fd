namespace IXSANIX.Core.UI
{
    partial class UcStatistic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatistic));
            this.tabControl_statistic = new IXSANIX.Core.Controls.IXSANIXTabControl();
            this.tabPage_ConsultationTotal = new System.Windows.Forms.TabPage();
            this.tabPage_department = new System.Windows.Forms.TabPage();
            this.tabPage_StatisticReqDept = new System.Windows.Forms.TabPage();
            this.tabPage_ReqPhysician = new System.Windows.Forms.TabPage();
            this.tabPage_staff = new System.Windows.Forms.TabPage();
            this.tabPage_Device = new System.Windows.Forms.TabPage();
            this.tabPage_RateTotal = new System.Windows.Forms.TabPage();
            this.tabPage_measureTotal = new System.Windows.Forms.TabPage();
            this.SuspendLayout();
            // 
            // tabControl_statistic
            // 
            resources.ApplyResources(this.tabControl_statistic, "tabControl_statistic");
            this.tabControl_statistic.IsPaint = false;
            this.tabControl_statistic.Name = "tabControl_statistic";
            this.tabControl_statistic.SelectedIndex = 0;
            this.tabControl_statistic.SelectedIndexChanged += new System.EventHandler(this.tabControl_statistic_SelectedIndexChanged);
            // 
            // tabPage_ConsultationTotal
            // 
            this.tabPage_ConsultationTotal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_ConsultationTotal, "tabPage_ConsultationTotal");
            this.tabPage_ConsultationTotal.Name = "tabPage_ConsultationTotal";
            // 
            // tabPage_department
            // 
            this.tabPage_department.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_department, "tabPage_department");
            this.tabPage_department.Name = "tabPage_department";
            // 
            // tabPage_StatisticReqDept
            // 
            this.tabPage_StatisticReqDept.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_StatisticReqDept, "tabPage_StatisticReqDept");
            this.tabPage_StatisticReqDept.Name = "tabPage_StatisticReqDept";
            // 
            // tabPage_ReqPhysician
            // 
            this.tabPage_ReqPhysician.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_ReqPhysician, "tabPage_ReqPhysician");
            this.tabPage_ReqPhysician.Name = "tabPage_ReqPhysician";
            // 
            // tabPage_staff
            // 
            this.tabPage_staff.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_staff, "tabPage_staff");
            this.tabPage_staff.Name = "tabPage_staff";
            // 
            // tabPage_Device
            // 
            this.tabPage_Device.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_Device, "tabPage_Device");
            this.tabPage_Device.Name = "tabPage_Device";
            // 
            // tabPage_RateTotal
            // 
            this.tabPage_RateTotal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_RateTotal, "tabPage_RateTotal");
            this.tabPage_RateTotal.Name = "tabPage_RateTotal";
            // 
            // tabPage_measureTotal
            // 
            this.tabPage_measureTotal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPage_measureTotal, "tabPage_measureTotal");
            this.tabPage_measureTotal.Name = "tabPage_measureTotal";
            // 
            // UcStatistic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl_statistic);
            this.Name = "UcStatistic";
            this.Load += new System.EventHandler(this.UserControlStatistic_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabPage tabPage_Device;
        private System.Windows.Forms.TabPage tabPage_staff;
        private System.Windows.Forms.TabPage tabPage_ReqPhysician;
        private System.Windows.Forms.TabPage tabPage_StatisticReqDept;
        private System.Windows.Forms.TabPage tabPage_department;
        private IXSANIX.Core.Controls.IXSANIXTabControl tabControl_statistic;
        private System.Windows.Forms.TabPage tabPage_RateTotal;
        private System.Windows.Forms.TabPage tabPage_measureTotal;
        private System.Windows.Forms.TabPage tabPage_ConsultationTotal;
    }
}
