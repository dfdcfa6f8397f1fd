namespace IXSANIX.Core.UI
{
    partial class FormExamImport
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExamImport));
            this.txtFiles = new System.Windows.Forms.TextBox();
            this.btnOpenfiles = new System.Windows.Forms.Button();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblProgressBar = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFiles
            // 
            resources.ApplyResources(this.txtFiles, "txtFiles");
            this.txtFiles.Name = "txtFiles";
            this.txtFiles.ReadOnly = true;
            // 
            // btnOpenfiles
            // 
            this.btnOpenfiles.AutoEllipsis = true;
            resources.ApplyResources(this.btnOpenfiles, "btnOpenfiles");
            this.btnOpenfiles.Name = "btnOpenfiles";
            this.btnOpenfiles.UseVisualStyleBackColor = true;
            this.btnOpenfiles.Click += new System.EventHandler(this.btnOpenfiles_Click);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.AutoEllipsis = true;
            resources.ApplyResources(this.btnOpenFolder, "btnOpenFolder");
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // txtFolder
            // 
            resources.ApplyResources(this.txtFolder, "txtFolder");
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            // 
            // btnImport
            // 
            this.btnImport.AutoEllipsis = true;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblProgressBar);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.progressBarAll);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.txtFiles);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Controls.Add(this.btnOpenFolder);
            this.panel1.Controls.Add(this.txtFolder);
            this.panel1.Controls.Add(this.btnOpenfiles);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblProgressBar
            // 
            resources.ApplyResources(this.lblProgressBar, "lblProgressBar");
            this.lblProgressBar.Name = "lblProgressBar";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // btnCancel
            // 
            this.btnCancel.AutoEllipsis = true;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBarAll
            // 
            resources.ApplyResources(this.progressBarAll, "progressBarAll");
            this.progressBarAll.Name = "progressBarAll";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            // 
            // FormExamImport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExamImport";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExamImport_FormClosing);
            this.Load += new System.EventHandler(this.FormExamImport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox txtFiles;
        private System.Windows.Forms.Button btnOpenfiles;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblProgressBar;
        private System.Windows.Forms.ProgressBar progressBarAll;
    }
}
