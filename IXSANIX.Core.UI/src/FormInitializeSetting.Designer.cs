namespace IXSANIX.Core.UI
{
    partial class FormInitializeSetting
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInitializeSetting));
            this.txtSaveDataPath = new System.Windows.Forms.TextBox();
            this.lblSaveDataPath = new System.Windows.Forms.Label();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnExerciseEcgEnable = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.gboAreaSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblACFilter = new System.Windows.Forms.Label();
            this.cboDateFormat = new System.Windows.Forms.ComboBox();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.cboACFilter = new System.Windows.Forms.ComboBox();
            this.lblHeighWeight = new System.Windows.Forms.Label();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.cboHeighWeightUnit = new System.Windows.Forms.ComboBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.gbpPrintSetting = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPrintViewMode = new System.Windows.Forms.Label();
            this.cboPaperOrient = new System.Windows.Forms.ComboBox();
            this.lblPrintSequence = new System.Windows.Forms.Label();
            this.cboPrintSequence = new System.Windows.Forms.ComboBox();
            this.lblPaperOrient = new System.Windows.Forms.Label();
            this.cboPrintViewMode = new System.Windows.Forms.ComboBox();
            this.btnViewer = new IXSANIX.Core.Controls.IXSANIXButton();
            this.gboExportFormat = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.cboExportFormat = new System.Windows.Forms.ComboBox();
            this.chkAutoExport = new System.Windows.Forms.CheckBox();
            this.gboLeadMode = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.cboLeadSquence = new System.Windows.Forms.ComboBox();
            this.lblLeadSquence = new System.Windows.Forms.Label();
            this.cboLeadMode = new System.Windows.Forms.ComboBox();
            this.lblLeadMode = new System.Windows.Forms.Label();
            this.gboHospitalName = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.txtHospitalName = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSaveBrowse = new IXSANIX.Core.Controls.IXSANIXButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gboAreaSetting.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbpPrintSetting.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gboExportFormat.SuspendLayout();
            this.gboLeadMode.SuspendLayout();
            this.gboHospitalName.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSaveDataPath
            // 
            resources.ApplyResources(this.txtSaveDataPath, "txtSaveDataPath");
            this.txtSaveDataPath.Name = "txtSaveDataPath";
            // 
            // lblSaveDataPath
            // 
            resources.ApplyResources(this.lblSaveDataPath, "lblSaveDataPath");
            this.lblSaveDataPath.Name = "lblSaveDataPath";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.FocusImage = null;
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btnCancel.IsPaintImage = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExerciseEcgEnable
            // 
            resources.ApplyResources(this.btnExerciseEcgEnable, "btnExerciseEcgEnable");
            this.btnExerciseEcgEnable.AutoEllipsis = true;
            this.btnExerciseEcgEnable.BackgroundColor = System.Drawing.Color.Empty;
            this.btnExerciseEcgEnable.FocusImage = null;
            this.btnExerciseEcgEnable.ForegroundColor = System.Drawing.Color.Empty;
            this.btnExerciseEcgEnable.IsPaintImage = false;
            this.btnExerciseEcgEnable.Name = "btnExerciseEcgEnable";
            this.btnExerciseEcgEnable.NormalImage = null;
            this.btnExerciseEcgEnable.Click += new System.EventHandler(this.btnExerciseEcgEnable_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutoEllipsis = true;
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOK.IsPaintImage = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gboAreaSetting
            // 
            this.gboAreaSetting.BackColor = System.Drawing.Color.Transparent;
            this.gboAreaSetting.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.gboAreaSetting.Controls.Add(this.tableLayoutPanel2);
            this.gboAreaSetting.FontColor = System.Drawing.SystemColors.ControlText;
            this.gboAreaSetting.IsPaintBorder = true;
            resources.ApplyResources(this.gboAreaSetting, "gboAreaSetting");
            this.gboAreaSetting.Name = "gboAreaSetting";
            this.gboAreaSetting.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblACFilter, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboDateFormat, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboTimeFormat, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboACFilter, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblHeighWeight, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTimeFormat, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboHeighWeightUnit, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblDateFormat, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblACFilter
            // 
            resources.ApplyResources(this.lblACFilter, "lblACFilter");
            this.lblACFilter.Name = "lblACFilter";
            // 
            // cboDateFormat
            // 
            this.cboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFormat.DropDownWidth = 120;
            this.cboDateFormat.FormattingEnabled = true;
            resources.ApplyResources(this.cboDateFormat, "cboDateFormat");
            this.cboDateFormat.Name = "cboDateFormat";
            // 
            // cboTimeFormat
            // 
            this.cboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFormat.DropDownWidth = 120;
            this.cboTimeFormat.FormattingEnabled = true;
            resources.ApplyResources(this.cboTimeFormat, "cboTimeFormat");
            this.cboTimeFormat.Name = "cboTimeFormat";
            // 
            // cboACFilter
            // 
            this.cboACFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboACFilter.DropDownWidth = 120;
            this.cboACFilter.FormattingEnabled = true;
            resources.ApplyResources(this.cboACFilter, "cboACFilter");
            this.cboACFilter.Name = "cboACFilter";
            // 
            // lblHeighWeight
            // 
            resources.ApplyResources(this.lblHeighWeight, "lblHeighWeight");
            this.lblHeighWeight.Name = "lblHeighWeight";
            // 
            // lblTimeFormat
            // 
            resources.ApplyResources(this.lblTimeFormat, "lblTimeFormat");
            this.lblTimeFormat.Name = "lblTimeFormat";
            // 
            // cboHeighWeightUnit
            // 
            this.cboHeighWeightUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHeighWeightUnit.DropDownWidth = 120;
            this.cboHeighWeightUnit.FormattingEnabled = true;
            this.cboHeighWeightUnit.Items.AddRange(new object[] {
            resources.GetString("cboHeighWeightUnit.Items"),
            resources.GetString("cboHeighWeightUnit.Items1")});
            resources.ApplyResources(this.cboHeighWeightUnit, "cboHeighWeightUnit");
            this.cboHeighWeightUnit.Name = "cboHeighWeightUnit";
            // 
            // lblDateFormat
            // 
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.Name = "lblDateFormat";
            // 
            // gbpPrintSetting
            // 
            this.gbpPrintSetting.BackColor = System.Drawing.Color.Transparent;
            this.gbpPrintSetting.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.gbpPrintSetting.Controls.Add(this.tableLayoutPanel1);
            this.gbpPrintSetting.FontColor = System.Drawing.SystemColors.ControlText;
            this.gbpPrintSetting.IsPaintBorder = true;
            resources.ApplyResources(this.gbpPrintSetting, "gbpPrintSetting");
            this.gbpPrintSetting.Name = "gbpPrintSetting";
            this.gbpPrintSetting.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblPrintViewMode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboPaperOrient, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPrintSequence, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboPrintSequence, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPaperOrient, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboPrintViewMode, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblPrintViewMode
            // 
            resources.ApplyResources(this.lblPrintViewMode, "lblPrintViewMode");
            this.lblPrintViewMode.Name = "lblPrintViewMode";
            // 
            // cboPaperOrient
            // 
            this.cboPaperOrient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperOrient.DropDownWidth = 120;
            this.cboPaperOrient.FormattingEnabled = true;
            resources.ApplyResources(this.cboPaperOrient, "cboPaperOrient");
            this.cboPaperOrient.Name = "cboPaperOrient";
            // 
            // lblPrintSequence
            // 
            resources.ApplyResources(this.lblPrintSequence, "lblPrintSequence");
            this.lblPrintSequence.Name = "lblPrintSequence";
            // 
            // cboPrintSequence
            // 
            this.cboPrintSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintSequence.DropDownWidth = 120;
            this.cboPrintSequence.FormattingEnabled = true;
            resources.ApplyResources(this.cboPrintSequence, "cboPrintSequence");
            this.cboPrintSequence.Name = "cboPrintSequence";
            // 
            // lblPaperOrient
            // 
            resources.ApplyResources(this.lblPaperOrient, "lblPaperOrient");
            this.lblPaperOrient.Name = "lblPaperOrient";
            // 
            // cboPrintViewMode
            // 
            this.cboPrintViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintViewMode.DropDownWidth = 120;
            this.cboPrintViewMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboPrintViewMode, "cboPrintViewMode");
            this.cboPrintViewMode.Name = "cboPrintViewMode";
            this.cboPrintViewMode.SelectedIndexChanged += new System.EventHandler(this.cboPrintViewMode_SelectedIndexChanged);
            // 
            // btnViewer
            // 
            resources.ApplyResources(this.btnViewer, "btnViewer");
            this.btnViewer.AutoEllipsis = true;
            this.btnViewer.BackgroundColor = System.Drawing.Color.Empty;
            this.btnViewer.FocusImage = null;
            this.btnViewer.ForegroundColor = System.Drawing.Color.Empty;
            this.btnViewer.IsPaintImage = false;
            this.btnViewer.Name = "btnViewer";
            this.btnViewer.NormalImage = null;
            this.btnViewer.Click += new System.EventHandler(this.btnViewer_Click);
            // 
            // gboExportFormat
            // 
            this.gboExportFormat.BackColor = System.Drawing.Color.Transparent;
            this.gboExportFormat.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.gboExportFormat.Controls.Add(this.cboExportFormat);
            this.gboExportFormat.Controls.Add(this.chkAutoExport);
            this.gboExportFormat.FontColor = System.Drawing.SystemColors.ControlText;
            this.gboExportFormat.IsPaintBorder = true;
            resources.ApplyResources(this.gboExportFormat, "gboExportFormat");
            this.gboExportFormat.Name = "gboExportFormat";
            this.gboExportFormat.TabStop = false;
            // 
            // cboExportFormat
            // 
            this.cboExportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboExportFormat, "cboExportFormat");
            this.cboExportFormat.FormattingEnabled = true;
            this.cboExportFormat.Name = "cboExportFormat";
            // 
            // chkAutoExport
            // 
            resources.ApplyResources(this.chkAutoExport, "chkAutoExport");
            this.chkAutoExport.Name = "chkAutoExport";
            this.chkAutoExport.UseVisualStyleBackColor = true;
            this.chkAutoExport.CheckedChanged += new System.EventHandler(this.chkAutoExport_CheckedChanged);
            // 
            // gboLeadMode
            // 
            this.gboLeadMode.BackColor = System.Drawing.Color.Transparent;
            this.gboLeadMode.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.gboLeadMode.Controls.Add(this.cboLeadSquence);
            this.gboLeadMode.Controls.Add(this.lblLeadSquence);
            this.gboLeadMode.Controls.Add(this.cboLeadMode);
            this.gboLeadMode.Controls.Add(this.lblLeadMode);
            this.gboLeadMode.FontColor = System.Drawing.SystemColors.ControlText;
            this.gboLeadMode.IsPaintBorder = true;
            resources.ApplyResources(this.gboLeadMode, "gboLeadMode");
            this.gboLeadMode.Name = "gboLeadMode";
            this.gboLeadMode.TabStop = false;
            // 
            // cboLeadSquence
            // 
            this.cboLeadSquence.FormattingEnabled = true;
            resources.ApplyResources(this.cboLeadSquence, "cboLeadSquence");
            this.cboLeadSquence.Name = "cboLeadSquence";
            // 
            // lblLeadSquence
            // 
            resources.ApplyResources(this.lblLeadSquence, "lblLeadSquence");
            this.lblLeadSquence.Name = "lblLeadSquence";
            // 
            // cboLeadMode
            // 
            this.cboLeadMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboLeadMode, "cboLeadMode");
            this.cboLeadMode.Name = "cboLeadMode";
            this.cboLeadMode.SelectedValueChanged += new System.EventHandler(this.cboLeadMode_SelectedValueChanged);
            // 
            // lblLeadMode
            // 
            resources.ApplyResources(this.lblLeadMode, "lblLeadMode");
            this.lblLeadMode.Name = "lblLeadMode";
            // 
            // gboHospitalName
            // 
            this.gboHospitalName.BackColor = System.Drawing.Color.Transparent;
            this.gboHospitalName.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.gboHospitalName.Controls.Add(this.txtHospitalName);
            this.gboHospitalName.FontColor = System.Drawing.SystemColors.ControlText;
            this.gboHospitalName.IsPaintBorder = true;
            resources.ApplyResources(this.gboHospitalName, "gboHospitalName");
            this.gboHospitalName.Name = "gboHospitalName";
            this.gboHospitalName.TabStop = false;
            // 
            // txtHospitalName
            // 
            this.txtHospitalName.AllowEmpty = true;
            this.txtHospitalName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtHospitalName, "txtHospitalName");
            this.txtHospitalName.InputLength = 40;
            this.txtHospitalName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtHospitalName.Name = "txtHospitalName";
            this.txtHospitalName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.txtHospitalName.PatternString = "";
            this.txtHospitalName.UseColors = true;
            this.txtHospitalName.UseInvalidTextException = true;
            this.txtHospitalName.UseTooltip = true;
            this.txtHospitalName.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.gboHospitalName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gboLeadMode, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.gboExportFormat, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.gbpPrintSetting, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gboAreaSetting, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSaveBrowse);
            this.panel1.Controls.Add(this.lblSaveDataPath);
            this.panel1.Controls.Add(this.txtSaveDataPath);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnSaveBrowse
            // 
            this.btnSaveBrowse.AutoEllipsis = true;
            this.btnSaveBrowse.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSaveBrowse.FocusImage = null;
            this.btnSaveBrowse.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnSaveBrowse, "btnSaveBrowse");
            this.btnSaveBrowse.IsPaintImage = false;
            this.btnSaveBrowse.Name = "btnSaveBrowse";
            this.btnSaveBrowse.NormalImage = null;
            this.btnSaveBrowse.Click += new System.EventHandler(this.btnSaveBrowse_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExerciseEcgEnable);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnViewer);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // FormInitializeSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "FormInitializeSetting";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormInitializeSetting_FormClosed);
            this.Load += new System.EventHandler(this.FormInitializeSetting_Load);
            this.gboAreaSetting.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbpPrintSetting.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gboExportFormat.ResumeLayout(false);
            this.gboLeadMode.ResumeLayout(false);
            this.gboHospitalName.ResumeLayout(false);
            this.gboHospitalName.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXGroupBox gboHospitalName;
        private IXSANIX.Core.Controls.TextBoxRegex txtHospitalName;
        private IXSANIX.Core.Controls.IXSANIXGroupBox gbpPrintSetting;
        private IXSANIX.Core.Controls.IXSANIXButton btnViewer;
        private IXSANIX.Core.Controls.IXSANIXGroupBox gboLeadMode;
        private System.Windows.Forms.ComboBox cboLeadMode;
        private System.Windows.Forms.ComboBox cboLeadSquence;
        private System.Windows.Forms.Label lblLeadSquence;
        private System.Windows.Forms.Label lblLeadMode;
        private IXSANIX.Core.Controls.IXSANIXGroupBox gboExportFormat;
        private System.Windows.Forms.ComboBox cboExportFormat;
        private System.Windows.Forms.CheckBox chkAutoExport;
        private System.Windows.Forms.ComboBox cboPrintViewMode;
        private IXSANIX.Core.Controls.IXSANIXGroupBox gboAreaSetting;
        private System.Windows.Forms.TextBox txtSaveDataPath;
        private System.Windows.Forms.Label lblSaveDataPath;
        private System.Windows.Forms.ComboBox cboPaperOrient;
        private System.Windows.Forms.Label lblPaperOrient;
        private System.Windows.Forms.ComboBox cboPrintSequence;
        private System.Windows.Forms.Label lblPrintSequence;
        private System.Windows.Forms.Label lblPrintViewMode;
        private System.Windows.Forms.ComboBox cboTimeFormat;
        private System.Windows.Forms.ComboBox cboDateFormat;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.ComboBox cboACFilter;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Label lblACFilter;
        private System.Windows.Forms.ComboBox cboHeighWeightUnit;
        private System.Windows.Forms.Label lblHeighWeight;
        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private IXSANIX.Core.Controls.IXSANIXButton btnCancel;
        private IXSANIX.Core.Controls.IXSANIXButton btnExerciseEcgEnable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private IXSANIX.Core.Controls.IXSANIXButton btnSaveBrowse;
    }
}
