namespace IXSANIX
{
    partial class MainFrame
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The main window: the tool bar across the top (image buttons: an outer panel with the tool-bar
        /// background, the image panel, its caption and a split line), the work panel filling the rest,
        /// the status strip at the bottom, the error-folder refresh timer, and the broker and scanner
        /// ActiveX controls, which have no window of their own to show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_ToolBar = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox_NewPatientBg = new System.Windows.Forms.Panel();
            this.pictureBox_NewPatient = new System.Windows.Forms.Panel();
            this.label_RestingECG = new System.Windows.Forms.Label();
            this.picNewPatient = new System.Windows.Forms.PictureBox();
            this.pictureBox_ShortcutECGBG = new System.Windows.Forms.Panel();
            this.pictureBox_ShortcutECG = new System.Windows.Forms.Panel();
            this.label_ShortcutECG = new System.Windows.Forms.Label();
            this.picShortcutECG = new System.Windows.Forms.PictureBox();
            this.pictureBox_SportsECGBG = new System.Windows.Forms.Panel();
            this.pictureBox_SportsECG = new System.Windows.Forms.Panel();
            this.label_SportsECG = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_HolterManagementBG = new System.Windows.Forms.Panel();
            this.pictureBox_HolterManagement = new System.Windows.Forms.Panel();
            this.label_HolterManagement = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Register = new System.Windows.Forms.Panel();
            this.pictureBox_RegisterBg = new System.Windows.Forms.Panel();
            this.label_Register = new System.Windows.Forms.Label();
            this.picRegister = new System.Windows.Forms.PictureBox();
            this.pictureBox_Search = new System.Windows.Forms.Panel();
            this.pictureBox_SearchBg = new System.Windows.Forms.Panel();
            this.label_Search = new System.Windows.Forms.Label();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.pictureBox_Statistics = new System.Windows.Forms.Panel();
            this.pictureBox_StatisticsBg = new System.Windows.Forms.Panel();
            this.label_Statistics = new System.Windows.Forms.Label();
            this.picStatistics = new System.Windows.Forms.PictureBox();
            this.panelcollection = new System.Windows.Forms.Panel();
            this.pancelCollectionData = new System.Windows.Forms.Panel();
            this.lblcollection = new System.Windows.Forms.Label();
            this.piccollection = new System.Windows.Forms.PictureBox();
            this.pictureBox_Holter = new System.Windows.Forms.Panel();
            this.pictureBox_HolterBg = new System.Windows.Forms.Panel();
            this.lblholter = new System.Windows.Forms.Label();
            this.picHolter = new System.Windows.Forms.PictureBox();
            this.pictureBox_Setting = new System.Windows.Forms.Panel();
            this.pictureBox_SettingBg = new System.Windows.Forms.Panel();
            this.label_Setting = new System.Windows.Forms.Label();
            this.picsystem = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogout = new System.Windows.Forms.Panel();
            this.pictureBoxLogoutBg = new System.Windows.Forms.Panel();
            this.labelRestart = new System.Windows.Forms.Label();
            this.systemLogout = new System.Windows.Forms.PictureBox();
            this.axECGBrokerOCXMain = new AxECGBrokerOCXLib.AxECGBrokerOCX();
            this.axScanner1 = new AxSCANNERLib.AxScanner();
            this.work_panel = new IXSANIX.Core.UI.WorkPanel();
            this.statusStripListening = new System.Windows.Forms.StatusStrip();
            this.StatusLabelExplain = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmserror = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPhoto = new System.Windows.Forms.ToolStripStatusLabel();
            this.DiskStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.DiskProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.DiskStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.trRefreshCall = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel_ToolBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pictureBox_NewPatientBg.SuspendLayout();
            this.pictureBox_NewPatient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPatient)).BeginInit();
            this.pictureBox_ShortcutECGBG.SuspendLayout();
            this.pictureBox_ShortcutECG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShortcutECG)).BeginInit();
            this.pictureBox_SportsECGBG.SuspendLayout();
            this.pictureBox_SportsECG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pictureBox_HolterManagementBG.SuspendLayout();
            this.pictureBox_HolterManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pictureBox_Register.SuspendLayout();
            this.pictureBox_RegisterBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegister)).BeginInit();
            this.pictureBox_Search.SuspendLayout();
            this.pictureBox_SearchBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.pictureBox_Statistics.SuspendLayout();
            this.pictureBox_StatisticsBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatistics)).BeginInit();
            this.panelcollection.SuspendLayout();
            this.pancelCollectionData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.piccollection)).BeginInit();
            this.pictureBox_Holter.SuspendLayout();
            this.pictureBox_HolterBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHolter)).BeginInit();
            this.pictureBox_Setting.SuspendLayout();
            this.pictureBox_SettingBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picsystem)).BeginInit();
            this.pictureBoxLogout.SuspendLayout();
            this.pictureBoxLogoutBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.systemLogout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axECGBrokerOCXMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axScanner1)).BeginInit();
            this.statusStripListening.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.work_panel, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1024, 678);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1024, 76);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.axScanner1);
            this.panel5.Controls.Add(this.axECGBrokerOCXMain);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.panel_ToolBar);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1024, 76);
            this.panel5.TabIndex = 0;
            // 
            // panel_ToolBar
            // 
            this.panel_ToolBar.BackColor = System.Drawing.Color.Transparent;
            this.panel_ToolBar.Controls.Add(this.pictureBox_Holter);
            this.panel_ToolBar.Controls.Add(this.panelcollection);
            this.panel_ToolBar.Controls.Add(this.pictureBox_Statistics);
            this.panel_ToolBar.Controls.Add(this.pictureBox_Search);
            this.panel_ToolBar.Controls.Add(this.pictureBox_Register);
            this.panel_ToolBar.Controls.Add(this.pictureBox_HolterManagementBG);
            this.panel_ToolBar.Controls.Add(this.pictureBox_SportsECGBG);
            this.panel_ToolBar.Controls.Add(this.pictureBox_ShortcutECGBG);
            this.panel_ToolBar.Controls.Add(this.pictureBox_NewPatientBg);
            this.panel_ToolBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_ToolBar.Location = new System.Drawing.Point(0, 0);
            this.panel_ToolBar.Name = "panel_ToolBar";
            this.panel_ToolBar.Size = new System.Drawing.Size(756, 76);
            this.panel_ToolBar.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.pictureBoxLogout);
            this.panel1.Controls.Add(this.pictureBox_Setting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(856, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(168, 76);
            this.panel1.TabIndex = 1;
            // 
            // pictureBox_NewPatientBg
            // 
            this.pictureBox_NewPatientBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_NewPatientBg.Controls.Add(this.label_RestingECG);
            this.pictureBox_NewPatientBg.Controls.Add(this.pictureBox_NewPatient);
            this.pictureBox_NewPatientBg.Controls.Add(this.picNewPatient);
            this.pictureBox_NewPatientBg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_NewPatientBg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_NewPatientBg.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_NewPatientBg.Name = "pictureBox_NewPatientBg";
            this.pictureBox_NewPatientBg.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_NewPatientBg.TabIndex = 0;
            this.pictureBox_NewPatientBg.Click += new System.EventHandler(this.btnNewPatient_Click);
            this.pictureBox_NewPatientBg.MouseLeave += new System.EventHandler(this.pictureBox_NewPatient_MouseLeave);
            this.pictureBox_NewPatientBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_NewPatient_MouseMove);
            // 
            // pictureBox_NewPatient
            // 
            this.pictureBox_NewPatient.BackgroundImage = global::IXSANIX.Properties.Resources.NewPatientOut;
            this.pictureBox_NewPatient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_NewPatient.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_NewPatient.Name = "pictureBox_NewPatient";
            this.pictureBox_NewPatient.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_NewPatient.TabIndex = 0;
            this.pictureBox_NewPatient.Click += new System.EventHandler(this.btnNewPatient_Click);
            this.pictureBox_NewPatient.MouseEnter += new System.EventHandler(this.pictureBox_NewPatient_MouseEnter);
            this.pictureBox_NewPatient.MouseLeave += new System.EventHandler(this.pictureBox_NewPatient_MouseLeave);
            this.pictureBox_NewPatient.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_NewPatient_MouseMove);
            // 
            // label_RestingECG
            // 
            this.label_RestingECG.BackColor = System.Drawing.Color.Transparent;
            this.label_RestingECG.Location = new System.Drawing.Point(0, 56);
            this.label_RestingECG.Name = "label_RestingECG";
            this.label_RestingECG.Size = new System.Drawing.Size(82, 18);
            this.label_RestingECG.TabIndex = 1;
            this.label_RestingECG.Text = "静态心电";
            this.label_RestingECG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_RestingECG.Click += new System.EventHandler(this.label_NewPatient_Click);
            this.label_RestingECG.MouseEnter += new System.EventHandler(this.label_NewPatient_MouseEnter);
            this.label_RestingECG.MouseLeave += new System.EventHandler(this.pictureBox_NewPatient_MouseLeave);
            this.label_RestingECG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_NewPatient_MouseMove);
            // 
            // picNewPatient
            // 
            this.picNewPatient.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.picNewPatient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNewPatient.Dock = System.Windows.Forms.DockStyle.Right;
            this.picNewPatient.Location = new System.Drawing.Point(82, 0);
            this.picNewPatient.Name = "picNewPatient";
            this.picNewPatient.Size = new System.Drawing.Size(2, 76);
            this.picNewPatient.TabIndex = 2;
            this.picNewPatient.TabStop = false;
            // 
            // pictureBox_ShortcutECGBG
            // 
            this.pictureBox_ShortcutECGBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_ShortcutECGBG.Controls.Add(this.label_ShortcutECG);
            this.pictureBox_ShortcutECGBG.Controls.Add(this.pictureBox_ShortcutECG);
            this.pictureBox_ShortcutECGBG.Controls.Add(this.picShortcutECG);
            this.pictureBox_ShortcutECGBG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_ShortcutECGBG.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_ShortcutECGBG.Location = new System.Drawing.Point(84, 0);
            this.pictureBox_ShortcutECGBG.Name = "pictureBox_ShortcutECGBG";
            this.pictureBox_ShortcutECGBG.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_ShortcutECGBG.TabIndex = 1;
            this.pictureBox_ShortcutECGBG.Click += new System.EventHandler(this.pictureBox_ShortcutECG_Click);
            this.pictureBox_ShortcutECGBG.MouseLeave += new System.EventHandler(this.pictureBox_ShortcutECG_MouseLeave);
            this.pictureBox_ShortcutECGBG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ShortcutECG_MouseMove);
            // 
            // pictureBox_ShortcutECG
            // 
            this.pictureBox_ShortcutECG.BackgroundImage = global::IXSANIX.Properties.Resources.ShortcutECGOut;
            this.pictureBox_ShortcutECG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_ShortcutECG.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_ShortcutECG.Name = "pictureBox_ShortcutECG";
            this.pictureBox_ShortcutECG.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_ShortcutECG.TabIndex = 0;
            this.pictureBox_ShortcutECG.Click += new System.EventHandler(this.pictureBox_ShortcutECG_Click);
            this.pictureBox_ShortcutECG.MouseEnter += new System.EventHandler(this.pictureBox_ShortcutECG_MouseEnter);
            this.pictureBox_ShortcutECG.MouseLeave += new System.EventHandler(this.pictureBox_ShortcutECG_MouseLeave);
            this.pictureBox_ShortcutECG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ShortcutECG_MouseMove);
            // 
            // label_ShortcutECG
            // 
            this.label_ShortcutECG.BackColor = System.Drawing.Color.Transparent;
            this.label_ShortcutECG.Location = new System.Drawing.Point(0, 56);
            this.label_ShortcutECG.Name = "label_ShortcutECG";
            this.label_ShortcutECG.Size = new System.Drawing.Size(82, 18);
            this.label_ShortcutECG.TabIndex = 1;
            this.label_ShortcutECG.Text = "快捷心电图";
            this.label_ShortcutECG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_ShortcutECG.Click += new System.EventHandler(this.pictureBox_ShortcutECG_Click);
            this.label_ShortcutECG.MouseEnter += new System.EventHandler(this.label_ShortcutECG_MouseEnter);
            this.label_ShortcutECG.MouseLeave += new System.EventHandler(this.pictureBox_ShortcutECG_MouseLeave);
            this.label_ShortcutECG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ShortcutECG_MouseMove);
            // 
            // picShortcutECG
            // 
            this.picShortcutECG.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.picShortcutECG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picShortcutECG.Dock = System.Windows.Forms.DockStyle.Right;
            this.picShortcutECG.Location = new System.Drawing.Point(82, 0);
            this.picShortcutECG.Name = "picShortcutECG";
            this.picShortcutECG.Size = new System.Drawing.Size(2, 76);
            this.picShortcutECG.TabIndex = 2;
            this.picShortcutECG.TabStop = false;
            // 
            // pictureBox_SportsECGBG
            // 
            this.pictureBox_SportsECGBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_SportsECGBG.Controls.Add(this.label_SportsECG);
            this.pictureBox_SportsECGBG.Controls.Add(this.pictureBox_SportsECG);
            this.pictureBox_SportsECGBG.Controls.Add(this.pictureBox2);
            this.pictureBox_SportsECGBG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_SportsECGBG.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_SportsECGBG.Location = new System.Drawing.Point(168, 0);
            this.pictureBox_SportsECGBG.Name = "pictureBox_SportsECGBG";
            this.pictureBox_SportsECGBG.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_SportsECGBG.TabIndex = 2;
            this.pictureBox_SportsECGBG.Click += new System.EventHandler(this.pictureBox_SportsECG_Click);
            this.pictureBox_SportsECGBG.MouseLeave += new System.EventHandler(this.pictureBox_SportsECG_MouseLeave);
            this.pictureBox_SportsECGBG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SportsECG_MouseMove);
            // 
            // pictureBox_SportsECG
            // 
            this.pictureBox_SportsECG.BackgroundImage = global::IXSANIX.Properties.Resources.ShortcutECGOut;
            this.pictureBox_SportsECG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_SportsECG.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_SportsECG.Name = "pictureBox_SportsECG";
            this.pictureBox_SportsECG.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_SportsECG.TabIndex = 0;
            this.pictureBox_SportsECG.Click += new System.EventHandler(this.pictureBox_SportsECG_Click);
            this.pictureBox_SportsECG.MouseEnter += new System.EventHandler(this.pictureBox_SportsECG_MouseEnter);
            this.pictureBox_SportsECG.MouseLeave += new System.EventHandler(this.pictureBox_SportsECG_MouseLeave);
            this.pictureBox_SportsECG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SportsECG_MouseMove);
            // 
            // label_SportsECG
            // 
            this.label_SportsECG.BackColor = System.Drawing.Color.Transparent;
            this.label_SportsECG.Location = new System.Drawing.Point(0, 56);
            this.label_SportsECG.Name = "label_SportsECG";
            this.label_SportsECG.Size = new System.Drawing.Size(82, 18);
            this.label_SportsECG.TabIndex = 1;
            this.label_SportsECG.Text = "运动心电";
            this.label_SportsECG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_SportsECG.Click += new System.EventHandler(this.pictureBox_SportsECG_Click);
            this.label_SportsECG.MouseEnter += new System.EventHandler(this.label_SportsECG_MouseEnter);
            this.label_SportsECG.MouseLeave += new System.EventHandler(this.pictureBox_SportsECG_MouseLeave);
            this.label_SportsECG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SportsECG_MouseMove);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Location = new System.Drawing.Point(82, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(2, 76);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox_HolterManagementBG
            // 
            this.pictureBox_HolterManagementBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_HolterManagementBG.Controls.Add(this.label_HolterManagement);
            this.pictureBox_HolterManagementBG.Controls.Add(this.pictureBox_HolterManagement);
            this.pictureBox_HolterManagementBG.Controls.Add(this.pictureBox3);
            this.pictureBox_HolterManagementBG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_HolterManagementBG.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_HolterManagementBG.Location = new System.Drawing.Point(252, 0);
            this.pictureBox_HolterManagementBG.Name = "pictureBox_HolterManagementBG";
            this.pictureBox_HolterManagementBG.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_HolterManagementBG.TabIndex = 3;
            this.pictureBox_HolterManagementBG.Click += new System.EventHandler(this.pictureBox_HolterManagement_Click);
            this.pictureBox_HolterManagementBG.MouseLeave += new System.EventHandler(this.pictureBox_HolterManagement_MouseLeave);
            this.pictureBox_HolterManagementBG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_HolterManagement_MouseMove);
            // 
            // pictureBox_HolterManagement
            // 
            this.pictureBox_HolterManagement.BackgroundImage = global::IXSANIX.Properties.Resources.ShortcutECGOut;
            this.pictureBox_HolterManagement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_HolterManagement.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_HolterManagement.Name = "pictureBox_HolterManagement";
            this.pictureBox_HolterManagement.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_HolterManagement.TabIndex = 0;
            this.pictureBox_HolterManagement.Click += new System.EventHandler(this.pictureBox_HolterManagement_Click);
            this.pictureBox_HolterManagement.MouseEnter += new System.EventHandler(this.pictureBox_HolterManagement_MouseEnter);
            this.pictureBox_HolterManagement.MouseLeave += new System.EventHandler(this.pictureBox_HolterManagement_MouseLeave);
            this.pictureBox_HolterManagement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_HolterManagement_MouseMove);
            // 
            // label_HolterManagement
            // 
            this.label_HolterManagement.BackColor = System.Drawing.Color.Transparent;
            this.label_HolterManagement.Location = new System.Drawing.Point(0, 56);
            this.label_HolterManagement.Name = "label_HolterManagement";
            this.label_HolterManagement.Size = new System.Drawing.Size(82, 18);
            this.label_HolterManagement.TabIndex = 1;
            this.label_HolterManagement.Text = "动态心电";
            this.label_HolterManagement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_HolterManagement.Click += new System.EventHandler(this.pictureBox_HolterManagement_Click);
            this.label_HolterManagement.MouseEnter += new System.EventHandler(this.label_HolterManagement_MouseEnter);
            this.label_HolterManagement.MouseLeave += new System.EventHandler(this.pictureBox_HolterManagement_MouseLeave);
            this.label_HolterManagement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_HolterManagement_MouseMove);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox3.Location = new System.Drawing.Point(82, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(2, 76);
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox_Register
            // 
            this.pictureBox_Register.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Register.Controls.Add(this.label_Register);
            this.pictureBox_Register.Controls.Add(this.pictureBox_RegisterBg);
            this.pictureBox_Register.Controls.Add(this.picRegister);
            this.pictureBox_Register.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Register.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_Register.Location = new System.Drawing.Point(336, 0);
            this.pictureBox_Register.Name = "pictureBox_Register";
            this.pictureBox_Register.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_Register.TabIndex = 4;
            this.pictureBox_Register.Click += new System.EventHandler(this.button_register_Click);
            this.pictureBox_Register.MouseLeave += new System.EventHandler(this.pictureBox_Register_MouseLeave);
            this.pictureBox_Register.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Register_MouseMove);
            // 
            // pictureBox_RegisterBg
            // 
            this.pictureBox_RegisterBg.BackgroundImage = global::IXSANIX.Properties.Resources.RegisterOut;
            this.pictureBox_RegisterBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_RegisterBg.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_RegisterBg.Name = "pictureBox_RegisterBg";
            this.pictureBox_RegisterBg.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_RegisterBg.TabIndex = 0;
            this.pictureBox_RegisterBg.Click += new System.EventHandler(this.button_register_Click);
            this.pictureBox_RegisterBg.MouseLeave += new System.EventHandler(this.pictureBox_Register_MouseLeave);
            this.pictureBox_RegisterBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Register_MouseMove);
            // 
            // label_Register
            // 
            this.label_Register.BackColor = System.Drawing.Color.Transparent;
            this.label_Register.Location = new System.Drawing.Point(0, 56);
            this.label_Register.Name = "label_Register";
            this.label_Register.Size = new System.Drawing.Size(82, 18);
            this.label_Register.TabIndex = 1;
            this.label_Register.Text = "预约";
            this.label_Register.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Register.Click += new System.EventHandler(this.button_register_Click);
            this.label_Register.MouseLeave += new System.EventHandler(this.pictureBox_Register_MouseLeave);
            this.label_Register.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Register_MouseMove);
            // 
            // picRegister
            // 
            this.picRegister.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.picRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picRegister.Dock = System.Windows.Forms.DockStyle.Right;
            this.picRegister.Location = new System.Drawing.Point(82, 0);
            this.picRegister.Name = "picRegister";
            this.picRegister.Size = new System.Drawing.Size(2, 76);
            this.picRegister.TabIndex = 2;
            this.picRegister.TabStop = false;
            // 
            // pictureBox_Search
            // 
            this.pictureBox_Search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Search.Controls.Add(this.label_Search);
            this.pictureBox_Search.Controls.Add(this.pictureBox_SearchBg);
            this.pictureBox_Search.Controls.Add(this.picSearch);
            this.pictureBox_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Search.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_Search.Location = new System.Drawing.Point(420, 0);
            this.pictureBox_Search.Name = "pictureBox_Search";
            this.pictureBox_Search.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_Search.TabIndex = 5;
            this.pictureBox_Search.Click += new System.EventHandler(this.button_search_Click);
            this.pictureBox_Search.MouseLeave += new System.EventHandler(this.pictureBox_Search_MouseLeave);
            this.pictureBox_Search.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Search_MouseMove);
            // 
            // pictureBox_SearchBg
            // 
            this.pictureBox_SearchBg.BackgroundImage = global::IXSANIX.Properties.Resources.SearchOut;
            this.pictureBox_SearchBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_SearchBg.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_SearchBg.Name = "pictureBox_SearchBg";
            this.pictureBox_SearchBg.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_SearchBg.TabIndex = 0;
            this.pictureBox_SearchBg.Click += new System.EventHandler(this.button_search_Click);
            this.pictureBox_SearchBg.MouseEnter += new System.EventHandler(this.pictureBox_SearchBg_MouseEnter);
            this.pictureBox_SearchBg.MouseLeave += new System.EventHandler(this.pictureBox_Search_MouseLeave);
            this.pictureBox_SearchBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Search_MouseMove);
            // 
            // label_Search
            // 
            this.label_Search.BackColor = System.Drawing.Color.Transparent;
            this.label_Search.Location = new System.Drawing.Point(0, 56);
            this.label_Search.Name = "label_Search";
            this.label_Search.Size = new System.Drawing.Size(82, 18);
            this.label_Search.TabIndex = 1;
            this.label_Search.Text = "数据管理";
            this.label_Search.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Search.Click += new System.EventHandler(this.button_search_Click);
            this.label_Search.MouseEnter += new System.EventHandler(this.label_Search_MouseEnter);
            this.label_Search.MouseLeave += new System.EventHandler(this.pictureBox_Search_MouseLeave);
            this.label_Search.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Search_MouseMove);
            // 
            // picSearch
            // 
            this.picSearch.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.picSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.picSearch.Location = new System.Drawing.Point(82, 0);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(2, 76);
            this.picSearch.TabIndex = 2;
            this.picSearch.TabStop = false;
            // 
            // pictureBox_Statistics
            // 
            this.pictureBox_Statistics.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Statistics.Controls.Add(this.label_Statistics);
            this.pictureBox_Statistics.Controls.Add(this.pictureBox_StatisticsBg);
            this.pictureBox_Statistics.Controls.Add(this.picStatistics);
            this.pictureBox_Statistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Statistics.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_Statistics.Location = new System.Drawing.Point(504, 0);
            this.pictureBox_Statistics.Name = "pictureBox_Statistics";
            this.pictureBox_Statistics.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_Statistics.TabIndex = 6;
            this.pictureBox_Statistics.Click += new System.EventHandler(this.button_statistics_Click);
            this.pictureBox_Statistics.MouseLeave += new System.EventHandler(this.pictureBox_Statistics_MouseLeave);
            this.pictureBox_Statistics.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Statistics_MouseMove);
            // 
            // pictureBox_StatisticsBg
            // 
            this.pictureBox_StatisticsBg.BackgroundImage = global::IXSANIX.Properties.Resources.StatisticsOut;
            this.pictureBox_StatisticsBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_StatisticsBg.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_StatisticsBg.Name = "pictureBox_StatisticsBg";
            this.pictureBox_StatisticsBg.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_StatisticsBg.TabIndex = 0;
            this.pictureBox_StatisticsBg.Click += new System.EventHandler(this.button_statistics_Click);
            this.pictureBox_StatisticsBg.MouseEnter += new System.EventHandler(this.pictureBox_StatisticsBg_MouseEnter);
            this.pictureBox_StatisticsBg.MouseLeave += new System.EventHandler(this.pictureBox_Statistics_MouseLeave);
            this.pictureBox_StatisticsBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Statistics_MouseMove);
            // 
            // label_Statistics
            // 
            this.label_Statistics.BackColor = System.Drawing.Color.Transparent;
            this.label_Statistics.Location = new System.Drawing.Point(0, 56);
            this.label_Statistics.Name = "label_Statistics";
            this.label_Statistics.Size = new System.Drawing.Size(82, 18);
            this.label_Statistics.TabIndex = 1;
            this.label_Statistics.Text = "统计";
            this.label_Statistics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Statistics.Click += new System.EventHandler(this.button_statistics_Click);
            this.label_Statistics.MouseEnter += new System.EventHandler(this.label_Statistics_MouseEnter);
            this.label_Statistics.MouseLeave += new System.EventHandler(this.pictureBox_Statistics_MouseLeave);
            this.label_Statistics.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Statistics_MouseMove);
            // 
            // picStatistics
            // 
            this.picStatistics.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.picStatistics.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picStatistics.Dock = System.Windows.Forms.DockStyle.Right;
            this.picStatistics.Location = new System.Drawing.Point(82, 0);
            this.picStatistics.Name = "picStatistics";
            this.picStatistics.Size = new System.Drawing.Size(2, 76);
            this.picStatistics.TabIndex = 2;
            this.picStatistics.TabStop = false;
            // 
            // panelcollection
            // 
            this.panelcollection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelcollection.Controls.Add(this.lblcollection);
            this.panelcollection.Controls.Add(this.pancelCollectionData);
            this.panelcollection.Controls.Add(this.piccollection);
            this.panelcollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelcollection.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelcollection.Location = new System.Drawing.Point(588, 0);
            this.panelcollection.Name = "panelcollection";
            this.panelcollection.Size = new System.Drawing.Size(84, 76);
            this.panelcollection.TabIndex = 7;
            this.panelcollection.Click += new System.EventHandler(this.pancelCollectionData_Click);
            this.panelcollection.MouseLeave += new System.EventHandler(this.pancelCollectionData_MouseLeave);
            this.panelcollection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pancelCollectionData_MouseMove);
            // 
            // pancelCollectionData
            // 
            this.pancelCollectionData.BackgroundImage = global::IXSANIX.Properties.Resources.MatchingOut;
            this.pancelCollectionData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pancelCollectionData.Location = new System.Drawing.Point(17, 6);
            this.pancelCollectionData.Name = "pancelCollectionData";
            this.pancelCollectionData.Size = new System.Drawing.Size(48, 48);
            this.pancelCollectionData.TabIndex = 0;
            this.pancelCollectionData.Click += new System.EventHandler(this.pancelCollectionData_Click);
            this.pancelCollectionData.MouseEnter += new System.EventHandler(this.pancelCollectionData_MouseEnter);
            this.pancelCollectionData.MouseLeave += new System.EventHandler(this.pancelCollectionData_MouseLeave);
            this.pancelCollectionData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pancelCollectionData_MouseMove);
            // 
            // lblcollection
            // 
            this.lblcollection.BackColor = System.Drawing.Color.Transparent;
            this.lblcollection.Location = new System.Drawing.Point(0, 56);
            this.lblcollection.Name = "lblcollection";
            this.lblcollection.Size = new System.Drawing.Size(82, 18);
            this.lblcollection.TabIndex = 1;
            this.lblcollection.Text = "教学病历";
            this.lblcollection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblcollection.Click += new System.EventHandler(this.pancelCollectionData_Click);
            this.lblcollection.MouseEnter += new System.EventHandler(this.lblcollection_MouseEnter);
            this.lblcollection.MouseLeave += new System.EventHandler(this.pancelCollectionData_MouseLeave);
            this.lblcollection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pancelCollectionData_MouseMove);
            // 
            // piccollection
            // 
            this.piccollection.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.piccollection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.piccollection.Dock = System.Windows.Forms.DockStyle.Right;
            this.piccollection.Location = new System.Drawing.Point(82, 0);
            this.piccollection.Name = "piccollection";
            this.piccollection.Size = new System.Drawing.Size(2, 76);
            this.piccollection.TabIndex = 2;
            this.piccollection.TabStop = false;
            // 
            // pictureBox_Holter
            // 
            this.pictureBox_Holter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Holter.Controls.Add(this.lblholter);
            this.pictureBox_Holter.Controls.Add(this.pictureBox_HolterBg);
            this.pictureBox_Holter.Controls.Add(this.picHolter);
            this.pictureBox_Holter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Holter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_Holter.Location = new System.Drawing.Point(672, 0);
            this.pictureBox_Holter.Name = "pictureBox_Holter";
            this.pictureBox_Holter.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_Holter.TabIndex = 8;
            this.pictureBox_Holter.Click += new System.EventHandler(this.button_Holter_Click);
            this.pictureBox_Holter.MouseLeave += new System.EventHandler(this.pictureBox_Holter_MouseLeave);
            this.pictureBox_Holter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Holter_MouseMove);
            this.pictureBox_Holter.VisibleChanged += new System.EventHandler(this.pictureBox_Holter_VisibleChanged);
            // 
            // pictureBox_HolterBg
            // 
            this.pictureBox_HolterBg.BackgroundImage = global::IXSANIX.Properties.Resources.HolterOut;
            this.pictureBox_HolterBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_HolterBg.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_HolterBg.Name = "pictureBox_HolterBg";
            this.pictureBox_HolterBg.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_HolterBg.TabIndex = 0;
            this.pictureBox_HolterBg.Click += new System.EventHandler(this.button_Holter_Click);
            this.pictureBox_HolterBg.MouseLeave += new System.EventHandler(this.pictureBox_Holter_MouseLeave);
            this.pictureBox_HolterBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Holter_MouseMove);
            // 
            // lblholter
            // 
            this.lblholter.BackColor = System.Drawing.Color.Transparent;
            this.lblholter.Location = new System.Drawing.Point(0, 56);
            this.lblholter.Name = "lblholter";
            this.lblholter.Size = new System.Drawing.Size(82, 18);
            this.lblholter.TabIndex = 1;
            this.lblholter.Text = "Holter分析";
            this.lblholter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblholter.Click += new System.EventHandler(this.button_Holter_Click);
            this.lblholter.MouseLeave += new System.EventHandler(this.pictureBox_Holter_MouseLeave);
            this.lblholter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Holter_MouseMove);
            // 
            // picHolter
            // 
            this.picHolter.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.picHolter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picHolter.Dock = System.Windows.Forms.DockStyle.Right;
            this.picHolter.Location = new System.Drawing.Point(82, 0);
            this.picHolter.Name = "picHolter";
            this.picHolter.Size = new System.Drawing.Size(2, 76);
            this.picHolter.TabIndex = 2;
            this.picHolter.TabStop = false;
            // 
            // pictureBox_Setting
            // 
            this.pictureBox_Setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Setting.Controls.Add(this.label_Setting);
            this.pictureBox_Setting.Controls.Add(this.pictureBox_SettingBg);
            this.pictureBox_Setting.Controls.Add(this.picsystem);
            this.pictureBox_Setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Setting.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_Setting.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Setting.Name = "pictureBox_Setting";
            this.pictureBox_Setting.Size = new System.Drawing.Size(84, 76);
            this.pictureBox_Setting.TabIndex = 0;
            this.pictureBox_Setting.Click += new System.EventHandler(this.button_setting_Click);
            this.pictureBox_Setting.MouseLeave += new System.EventHandler(this.pictureBox_Setting_MouseLeave);
            this.pictureBox_Setting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Setting_MouseMove);
            // 
            // pictureBox_SettingBg
            // 
            this.pictureBox_SettingBg.BackgroundImage = global::IXSANIX.Properties.Resources.SettingOut;
            this.pictureBox_SettingBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_SettingBg.Location = new System.Drawing.Point(17, 6);
            this.pictureBox_SettingBg.Name = "pictureBox_SettingBg";
            this.pictureBox_SettingBg.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_SettingBg.TabIndex = 0;
            this.pictureBox_SettingBg.Click += new System.EventHandler(this.button_setting_Click);
            this.pictureBox_SettingBg.MouseEnter += new System.EventHandler(this.pictureBox_SettingBg_MouseEnter);
            this.pictureBox_SettingBg.MouseLeave += new System.EventHandler(this.pictureBox_Setting_MouseLeave);
            this.pictureBox_SettingBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Setting_MouseMove);
            // 
            // label_Setting
            // 
            this.label_Setting.BackColor = System.Drawing.Color.Transparent;
            this.label_Setting.Location = new System.Drawing.Point(0, 56);
            this.label_Setting.Name = "label_Setting";
            this.label_Setting.Size = new System.Drawing.Size(82, 18);
            this.label_Setting.TabIndex = 1;
            this.label_Setting.Text = "系统设置";
            this.label_Setting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Setting.Click += new System.EventHandler(this.button_setting_Click);
            this.label_Setting.MouseEnter += new System.EventHandler(this.label_Setting_MouseEnter);
            this.label_Setting.MouseLeave += new System.EventHandler(this.pictureBox_Setting_MouseLeave);
            this.label_Setting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Setting_MouseMove);
            // 
            // picsystem
            // 
            this.picsystem.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.picsystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picsystem.Dock = System.Windows.Forms.DockStyle.Right;
            this.picsystem.Location = new System.Drawing.Point(82, 0);
            this.picsystem.Name = "picsystem";
            this.picsystem.Size = new System.Drawing.Size(2, 76);
            this.picsystem.TabIndex = 2;
            this.picsystem.TabStop = false;
            // 
            // pictureBoxLogout
            // 
            this.pictureBoxLogout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxLogout.Controls.Add(this.labelRestart);
            this.pictureBoxLogout.Controls.Add(this.pictureBoxLogoutBg);
            this.pictureBoxLogout.Controls.Add(this.systemLogout);
            this.pictureBoxLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxLogout.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxLogout.Location = new System.Drawing.Point(84, 0);
            this.pictureBoxLogout.Name = "pictureBoxLogout";
            this.pictureBoxLogout.Size = new System.Drawing.Size(84, 76);
            this.pictureBoxLogout.TabIndex = 1;
            this.pictureBoxLogout.Click += new System.EventHandler(this.pictureBoxLogout_Click);
            this.pictureBoxLogout.MouseLeave += new System.EventHandler(this.pictureBoxLogout_MouseLeave);
            this.pictureBoxLogout.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLogout_MouseMove);
            // 
            // pictureBoxLogoutBg
            // 
            this.pictureBoxLogoutBg.BackgroundImage = global::IXSANIX.Properties.Resources.LogoutOut_;
            this.pictureBoxLogoutBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxLogoutBg.Location = new System.Drawing.Point(17, 6);
            this.pictureBoxLogoutBg.Name = "pictureBoxLogoutBg";
            this.pictureBoxLogoutBg.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxLogoutBg.TabIndex = 0;
            this.pictureBoxLogoutBg.Click += new System.EventHandler(this.pictureBoxLogout_Click);
            this.pictureBoxLogoutBg.MouseEnter += new System.EventHandler(this.pictureBoxLogoutBg_MouseEnter);
            this.pictureBoxLogoutBg.MouseLeave += new System.EventHandler(this.pictureBoxLogout_MouseLeave);
            this.pictureBoxLogoutBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLogout_MouseMove);
            // 
            // labelRestart
            // 
            this.labelRestart.BackColor = System.Drawing.Color.Transparent;
            this.labelRestart.Location = new System.Drawing.Point(0, 56);
            this.labelRestart.Name = "labelRestart";
            this.labelRestart.Size = new System.Drawing.Size(82, 18);
            this.labelRestart.TabIndex = 1;
            this.labelRestart.Text = "注销";
            this.labelRestart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRestart.Click += new System.EventHandler(this.pictureBoxLogout_Click);
            this.labelRestart.MouseEnter += new System.EventHandler(this.labelRestart_MouseEnter);
            this.labelRestart.MouseLeave += new System.EventHandler(this.pictureBoxLogout_MouseLeave);
            this.labelRestart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLogout_MouseMove);
            // 
            // systemLogout
            // 
            this.systemLogout.BackgroundImage = global::IXSANIX.Properties.Resources.toolSplit;
            this.systemLogout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.systemLogout.Dock = System.Windows.Forms.DockStyle.Right;
            this.systemLogout.Location = new System.Drawing.Point(82, 0);
            this.systemLogout.Name = "systemLogout";
            this.systemLogout.Size = new System.Drawing.Size(2, 76);
            this.systemLogout.TabIndex = 2;
            this.systemLogout.TabStop = false;
            // 
            // axECGBrokerOCXMain
            // 
            this.axECGBrokerOCXMain.Enabled = true;
            this.axECGBrokerOCXMain.Location = new System.Drawing.Point(770, 22);
            this.axECGBrokerOCXMain.Name = "axECGBrokerOCXMain";
            this.axECGBrokerOCXMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axECGBrokerOCXMain.OcxState")));
            this.axECGBrokerOCXMain.Size = new System.Drawing.Size(32, 32);
            this.axECGBrokerOCXMain.TabIndex = 2;
            // 
            // axScanner1
            // 
            this.axScanner1.Enabled = true;
            this.axScanner1.Location = new System.Drawing.Point(810, 22);
            this.axScanner1.Name = "axScanner1";
            this.axScanner1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axScanner1.OcxState")));
            this.axScanner1.Size = new System.Drawing.Size(32, 32);
            this.axScanner1.TabIndex = 3;
            this.axScanner1.BarcodeArrive += new System.EventHandler(this.axScanner1_BarcodeArrive);
            // 
            // work_panel
            // 
            this.work_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.work_panel.Location = new System.Drawing.Point(0, 76);
            this.work_panel.Margin = new System.Windows.Forms.Padding(0);
            this.work_panel.Name = "work_panel";
            this.work_panel.Size = new System.Drawing.Size(1024, 602);
            this.work_panel.TabIndex = 1;
            this.work_panel.Load += new System.EventHandler(this.work_panel_Load);
            // 
            // statusStripListening
            // 
            this.statusStripListening.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelExplain,
            this.StatusProgressBar,
            this.toolStripStatusLabel1,
            this.tmserror,
            this.StatusLabelPhoto,
            this.DiskStatusLabel1,
            this.DiskProgressBar,
            this.DiskStatusLabel2});
            this.statusStripListening.Location = new System.Drawing.Point(0, 678);
            this.statusStripListening.Name = "statusStripListening";
            this.statusStripListening.Size = new System.Drawing.Size(1024, 22);
            this.statusStripListening.TabIndex = 1;
            // 
            // StatusLabelExplain
            // 
            this.StatusLabelExplain.Name = "StatusLabelExplain";
            this.StatusLabelExplain.Size = new System.Drawing.Size(29, 17);
            this.StatusLabelExplain.Text = "就绪";
            // 
            // StatusProgressBar
            // 
            this.StatusProgressBar.Name = "StatusProgressBar";
            this.StatusProgressBar.Size = new System.Drawing.Size(150, 16);
            this.StatusProgressBar.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(600, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // tmserror
            // 
            this.tmserror.Name = "tmserror";
            this.tmserror.IsLink = true;
            this.tmserror.Size = new System.Drawing.Size(77, 17);
            this.tmserror.Text = "匹配错误数据";
            this.tmserror.Visible = false;
            this.tmserror.Click += new System.EventHandler(this.tmserror_Click);
            // 
            // StatusLabelPhoto
            // 
            this.StatusLabelPhoto.Name = "StatusLabelPhoto";
            this.StatusLabelPhoto.IsLink = true;
            this.StatusLabelPhoto.Size = new System.Drawing.Size(100, 17);
            this.StatusLabelPhoto.Visible = false;
            this.StatusLabelPhoto.Click += new System.EventHandler(this.pStatusLabelPhoto_Click);
            // 
            // DiskStatusLabel1
            // 
            this.DiskStatusLabel1.Name = "DiskStatusLabel1";
            this.DiskStatusLabel1.Size = new System.Drawing.Size(101, 17);
            this.DiskStatusLabel1.Text = "数据存储已用空间";
            // 
            // DiskProgressBar
            // 
            this.DiskProgressBar.Name = "DiskProgressBar";
            this.DiskProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // DiskStatusLabel2
            // 
            this.DiskStatusLabel2.Name = "DiskStatusLabel2";
            this.DiskStatusLabel2.Size = new System.Drawing.Size(40, 17);
            // 
            // trRefreshCall
            // 
            this.trRefreshCall.Enabled = true;
            this.trRefreshCall.Interval = 10000;
            this.trRefreshCall.Tick += new System.EventHandler(this.trRefreshCall_Tick);
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.statusStripListening);
            this.Name = "MainFrame";
            this.Text = "MainFrame";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
            this.Load += new System.EventHandler(this.IXSANIX_Load);
            // The work area is docked last, inside the caption and borders of FormBase.
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel_ToolBar.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pictureBox_NewPatientBg.ResumeLayout(false);
            this.pictureBox_NewPatient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNewPatient)).EndInit();
            this.pictureBox_ShortcutECGBG.ResumeLayout(false);
            this.pictureBox_ShortcutECG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picShortcutECG)).EndInit();
            this.pictureBox_SportsECGBG.ResumeLayout(false);
            this.pictureBox_SportsECG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pictureBox_HolterManagementBG.ResumeLayout(false);
            this.pictureBox_HolterManagement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pictureBox_Register.ResumeLayout(false);
            this.pictureBox_RegisterBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRegister)).EndInit();
            this.pictureBox_Search.ResumeLayout(false);
            this.pictureBox_SearchBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.pictureBox_Statistics.ResumeLayout(false);
            this.pictureBox_StatisticsBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatistics)).EndInit();
            this.panelcollection.ResumeLayout(false);
            this.pancelCollectionData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.piccollection)).EndInit();
            this.pictureBox_Holter.ResumeLayout(false);
            this.pictureBox_HolterBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHolter)).EndInit();
            this.pictureBox_Setting.ResumeLayout(false);
            this.pictureBox_SettingBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picsystem)).EndInit();
            this.pictureBoxLogout.ResumeLayout(false);
            this.pictureBoxLogoutBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.systemLogout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axECGBrokerOCXMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axScanner1)).EndInit();
            this.statusStripListening.ResumeLayout(false);
            this.statusStripListening.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
