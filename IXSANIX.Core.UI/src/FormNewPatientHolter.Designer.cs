namespace IXSANIX.Core.UI
{
    partial class FormNewPatientHolter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewPatientHolter));
            this.textBoxRegex_FirstName = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tabPageCardReading = new System.Windows.Forms.TabPage();
            this.panelReadSingleRecord = new System.Windows.Forms.Panel();
            this.tabPageCheckIn = new System.Windows.Forms.TabPage();
            this.panelRegister = new System.Windows.Forms.Panel();
            this.ixsanixTabControl1 = new IXSANIX.Core.Controls.IXSANIXTabControl();
            this.tabPageMulCardReading = new System.Windows.Forms.TabPage();
            this.panelReadMulRecord = new System.Windows.Forms.Panel();
            this.readMulRecordTabPage = new IXSANIX.Core.UI.UcReadMulRecord();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ixsanixButtonGDT = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnOkAndOpen = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnSave = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnOk = new IXSANIX.Core.Controls.IXSANIXButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tabPageCardReading.SuspendLayout();
            this.tabPageCheckIn.SuspendLayout();
            this.ixsanixTabControl1.SuspendLayout();
            this.tabPageMulCardReading.SuspendLayout();
            this.panelReadMulRecord.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxRegex_FirstName
            // 
            this.textBoxRegex_FirstName.AllowEmpty = true;
            this.textBoxRegex_FirstName.BackColor = System.Drawing.Color.White;
            this.textBoxRegex_FirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRegex_FirstName, "textBoxRegex_FirstName");
            this.textBoxRegex_FirstName.InputLength = 22;
            this.textBoxRegex_FirstName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRegex_FirstName.Name = "textBoxRegex_FirstName";
            this.textBoxRegex_FirstName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.FirstName;
            this.textBoxRegex_FirstName.PatternString = "";
            this.textBoxRegex_FirstName.UseColors = true;
            this.textBoxRegex_FirstName.UseInvalidTextException = true;
            this.textBoxRegex_FirstName.UseTooltip = true;
            this.textBoxRegex_FirstName.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tabPageCardReading
            // 
            this.tabPageCardReading.Controls.Add(this.panelReadSingleRecord);
            resources.ApplyResources(this.tabPageCardReading, "tabPageCardReading");
            this.tabPageCardReading.Name = "tabPageCardReading";
            this.tabPageCardReading.UseVisualStyleBackColor = true;
            // 
            // panelReadSingleRecord
            // 
            resources.ApplyResources(this.panelReadSingleRecord, "panelReadSingleRecord");
            this.panelReadSingleRecord.Name = "panelReadSingleRecord";
            // 
            // tabPageCheckIn
            // 
            this.tabPageCheckIn.Controls.Add(this.panelRegister);
            resources.ApplyResources(this.tabPageCheckIn, "tabPageCheckIn");
            this.tabPageCheckIn.Name = "tabPageCheckIn";
            this.tabPageCheckIn.UseVisualStyleBackColor = true;
            // 
            // panelRegister
            // 
            resources.ApplyResources(this.panelRegister, "panelRegister");
            this.panelRegister.Name = "panelRegister";
            // 
            // ixsanixTabControl1
            // 
            this.ixsanixTabControl1.Controls.Add(this.tabPageCheckIn);
            this.ixsanixTabControl1.Controls.Add(this.tabPageCardReading);
            this.ixsanixTabControl1.Controls.Add(this.tabPageMulCardReading);
            this.ixsanixTabControl1.IsPaint = false;
            resources.ApplyResources(this.ixsanixTabControl1, "ixsanixTabControl1");
            this.ixsanixTabControl1.Name = "ixsanixTabControl1";
            this.ixsanixTabControl1.SelectedIndex = 0;
            this.ixsanixTabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.ixsanixTabControl1_Selected);
            // 
            // tabPageMulCardReading
            // 
            this.tabPageMulCardReading.Controls.Add(this.panelReadMulRecord);
            resources.ApplyResources(this.tabPageMulCardReading, "tabPageMulCardReading");
            this.tabPageMulCardReading.Name = "tabPageMulCardReading";
            this.tabPageMulCardReading.UseVisualStyleBackColor = true;
            // 
            // panelReadMulRecord
            // 
            this.panelReadMulRecord.Controls.Add(this.readMulRecordTabPage);
            resources.ApplyResources(this.panelReadMulRecord, "panelReadMulRecord");
            this.panelReadMulRecord.Name = "panelReadMulRecord";
            // 
            // readMulRecordTabPage
            // 
            resources.ApplyResources(this.readMulRecordTabPage, "readMulRecordTabPage");
            this.readMulRecordTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.readMulRecordTabPage.Name = "readMulRecordTabPage";
            this.readMulRecordTabPage.ScanInfoList = null;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ixsanixButtonGDT);
            this.panel3.Controls.Add(this.btnOkAndOpen);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // ixsanixButtonGDT
            // 
            this.ixsanixButtonGDT.AutoEllipsis = true;
            this.ixsanixButtonGDT.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButtonGDT.FocusImage = null;
            resources.ApplyResources(this.ixsanixButtonGDT, "ixsanixButtonGDT");
            this.ixsanixButtonGDT.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButtonGDT.IsPaintImage = false;
            this.ixsanixButtonGDT.Name = "ixsanixButtonGDT";
            this.ixsanixButtonGDT.NormalImage = null;
            this.ixsanixButtonGDT.Click += new System.EventHandler(this.ixsanixButtonGDT_Click);
            // 
            // btnOkAndOpen
            // 
            this.btnOkAndOpen.AutoEllipsis = true;
            this.btnOkAndOpen.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOkAndOpen.FocusImage = null;
            resources.ApplyResources(this.btnOkAndOpen, "btnOkAndOpen");
            this.btnOkAndOpen.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOkAndOpen.IsPaintImage = false;
            this.btnOkAndOpen.Name = "btnOkAndOpen";
            this.btnOkAndOpen.NormalImage = null;
            this.btnOkAndOpen.Click += new System.EventHandler(this.btnOkAndOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.FocusImage = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btnCancel.IsPaintImage = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoEllipsis = true;
            this.btnSave.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSave.FocusImage = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSave.IsPaintImage = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = null;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOk
            // 
            this.btnOk.AutoEllipsis = true;
            this.btnOk.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOk.FocusImage = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOk.IsPaintImage = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // FormNewPatientHolter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.tableLayoutPanel6);
            this.Controls.Add(this.ixsanixTabControl1);
            this.Controls.Add(this.textBoxRegex_FirstName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewPatientHolter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNewPatientHolter_FormClosed);
            this.Load += new System.EventHandler(this.FormNewPatientHolter_Load);
            this.tabPageCardReading.ResumeLayout(false);
            this.tabPageCheckIn.ResumeLayout(false);
            this.ixsanixTabControl1.ResumeLayout(false);
            this.tabPageMulCardReading.ResumeLayout(false);
            this.panelReadMulRecord.ResumeLayout(false);
            this.panelReadMulRecord.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private IXSANIX.Core.Controls.TextBoxRegex textBoxRegex_FirstName;
        private System.Windows.Forms.TabPage tabPageCardReading;
        private System.Windows.Forms.TabPage tabPageCheckIn;
        private IXSANIX.Core.Controls.IXSANIXTabControl ixsanixTabControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panelReadSingleRecord;
        private System.Windows.Forms.Panel panelRegister;
        private UcNewPatientHolterCR regPatientTabPage;
        private UcNewPatientHolterCR readSingleRecordTabPage;

        private System.Windows.Forms.Panel panel3;

        private Core.Controls.IXSANIXButton btnCancel;
        private Core.Controls.IXSANIXButton btnOk;
        private Core.Controls.IXSANIXButton btnOkAndOpen;
        private System.Windows.Forms.ProgressBar progressBar;
        private Core.Controls.IXSANIXButton ixsanixButtonGDT;
        private System.Windows.Forms.TabPage tabPageMulCardReading;
        private System.Windows.Forms.Panel panelReadMulRecord;
        private UcReadMulRecord readMulRecordTabPage;
        private Core.Controls.IXSANIXButton btnSave;
    }
}
