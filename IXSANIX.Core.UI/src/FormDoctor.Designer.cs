namespace IXSANIX.Core.UI
{
    partial class FormDoctor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbldoctor;
        private System.Windows.Forms.TextBox txtdoctor;
        private IXSANIX.Core.Controls.IXSANIXButton btnsearch;
        private System.Windows.Forms.DataGridView dgDoctor;
        private System.Windows.Forms.Label lbldoctorList;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellname;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButton1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDoctor));
            this.lbldoctor = new System.Windows.Forms.Label();
            this.txtdoctor = new System.Windows.Forms.TextBox();
            this.dgDoctor = new System.Windows.Forms.DataGridView();
            this.cellid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbldoctorList = new System.Windows.Forms.Label();
            this.ixsanixButton1 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnsearch = new IXSANIX.Core.Controls.IXSANIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgDoctor)).BeginInit();
            this.SuspendLayout();
            // 
            // lbldoctor
            // 
            resources.ApplyResources(this.lbldoctor, "lbldoctor");
            this.lbldoctor.Name = "lbldoctor";
            // 
            // txtdoctor
            // 
            resources.ApplyResources(this.txtdoctor, "txtdoctor");
            this.txtdoctor.Name = "txtdoctor";
            // 
            // dgDoctor
            // 
            this.dgDoctor.AllowUserToAddRows = false;
            this.dgDoctor.AllowUserToDeleteRows = false;
            this.dgDoctor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDoctor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellid,
            this.cellname});
            resources.ApplyResources(this.dgDoctor, "dgDoctor");
            this.dgDoctor.Name = "dgDoctor";
            this.dgDoctor.ReadOnly = true;
            this.dgDoctor.RowHeadersVisible = false;
            this.dgDoctor.RowTemplate.Height = 23;
            this.dgDoctor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDoctor.DoubleClick += new System.EventHandler(this.dgDoctor_DoubleClick);
            // 
            // cellid
            // 
            this.cellid.DataPropertyName = "user_id";
            resources.ApplyResources(this.cellid, "cellid");
            this.cellid.Name = "cellid";
            this.cellid.ReadOnly = true;
            // 
            // cellname
            // 
            this.cellname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cellname.DataPropertyName = "user_name";
            resources.ApplyResources(this.cellname, "cellname");
            this.cellname.Name = "cellname";
            this.cellname.ReadOnly = true;
            // 
            // lbldoctorList
            // 
            resources.ApplyResources(this.lbldoctorList, "lbldoctorList");
            this.lbldoctorList.Name = "lbldoctorList";
            // 
            // ixsanixButton1
            // 
            this.ixsanixButton1.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton1.FocusImage = null;
            resources.ApplyResources(this.ixsanixButton1, "ixsanixButton1");
            this.ixsanixButton1.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton1.IsPaintImage = false;
            this.ixsanixButton1.Name = "ixsanixButton1";
            this.ixsanixButton1.NormalImage = null;
            this.ixsanixButton1.Click += new System.EventHandler(this.ixsanixButton1_Click);
            // 
            // btnsearch
            // 
            this.btnsearch.BackgroundColor = System.Drawing.Color.Empty;
            this.btnsearch.FocusImage = null;
            resources.ApplyResources(this.btnsearch, "btnsearch");
            this.btnsearch.ForegroundColor = System.Drawing.Color.Empty;
            this.btnsearch.IsPaintImage = false;
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.NormalImage = null;
            this.btnsearch.Click += new System.EventHandler(this.btnsearch_Click);
            // 
            // FormDoctor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.ixsanixButton1);
            this.Controls.Add(this.lbldoctorList);
            this.Controls.Add(this.dgDoctor);
            this.Controls.Add(this.btnsearch);
            this.Controls.Add(this.txtdoctor);
            this.Controls.Add(this.lbldoctor);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDoctor";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.dgDoctor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
