namespace IXSANIX.Core.UI
{
    partial class UcSearchCollectionData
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSearchCollectionData));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgCollectionData = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellBorthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellBedNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REQ_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_CLASS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_ITEM_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celldiagnoseResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celldiseaseHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellmedicineHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellclin_diag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCollectionTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.turnPage = new IXSANIX.Core.Controls.TurnPageControl();
            this.label_total = new System.Windows.Forms.Label();
            this.btnDelete = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picType = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.picdt = new System.Windows.Forms.PictureBox();
            this.lblBasic = new System.Windows.Forms.Label();
            this.tvType = new System.Windows.Forms.TreeView();
            this.panelBasic = new System.Windows.Forms.Panel();
            this.TrunPagePanel = new IXSANIX.Core.Controls.TurnPageControl();
            this.dtSearch = new IXSANIX.Core.Controls.DateSelector();
            this.btnSearch = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelLeft = new System.Windows.Forms.TableLayoutPanel();
            this.pnlleft = new IXSANIX.Core.Controls.ENSpanel(this.components);
            this.panel30 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.picMove = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCollectionData)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).BeginInit();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picdt)).BeginInit();
            this.panelBasic.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.pnlleft.SuspendLayout();
            this.panel30.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.dgCollectionData);
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // dgCollectionData
            // 
            this.dgCollectionData.AllowUserToAddRows = false;
            this.dgCollectionData.AllowUserToDeleteRows = false;
            this.dgCollectionData.AllowUserToOrderColumns = true;
            this.dgCollectionData.AllowUserToResizeRows = false;
            this.dgCollectionData.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.dgCollectionData, "dgCollectionData");
            this.dgCollectionData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgCollectionData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PATIENT_IDColumn,
            this.Col_PATIENT_NAME,
            this.Col_SEX,
            this.cellBorthday,
            this.Col_AGE,
            this.Col_REQ_DEPT_NAME,
            this.cellBedNo,
            this.REQ_DATE_TIME,
            this.Col_EXAM_CLASS_NAME,
            this.Col_EXAM_ITEM_NAME,
            this.cellok,
            this.celldiagnoseResult,
            this.celldiseaseHis,
            this.cellmedicineHis,
            this.cellclin_diag,
            this.cellCollectionTime,
            this.cellType});
            this.dgCollectionData.IsShowCellmeasure = false;
            this.dgCollectionData.IsShowColumnDisableDoctor = false;
            this.dgCollectionData.IsShowColumnDisableTime = false;
            this.dgCollectionData.IsShowColumnHeader = false;
            this.dgCollectionData.IsShowColumnReason = false;
            this.dgCollectionData.IsShowConsultationStatus = false;
            this.dgCollectionData.IsShowSerialNo = false;
            this.dgCollectionData.Name = "dgCollectionData";
            this.dgCollectionData.ReadOnly = true;
            this.dgCollectionData.RowHeadersVisible = false;
            this.dgCollectionData.RowStatusPropertyName = null;
            this.dgCollectionData.RowTemplate.Height = 23;
            this.dgCollectionData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCollectionData.Settings = null;
            this.dgCollectionData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCollectionData_CellDoubleClick);
            this.dgCollectionData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCollectionData_ColumnHeaderMouseClick);
            this.dgCollectionData.SelectionChanged += new System.EventHandler(this.dgCollectionData_SelectionChanged);
            // 
            // PATIENT_IDColumn
            // 
            this.PATIENT_IDColumn.DataPropertyName = "exam_id";
            resources.ApplyResources(this.PATIENT_IDColumn, "PATIENT_IDColumn");
            this.PATIENT_IDColumn.Name = "PATIENT_IDColumn";
            this.PATIENT_IDColumn.ReadOnly = true;
            // 
            // Col_PATIENT_NAME
            // 
            this.Col_PATIENT_NAME.DataPropertyName = "patient_name";
            resources.ApplyResources(this.Col_PATIENT_NAME, "Col_PATIENT_NAME");
            this.Col_PATIENT_NAME.Name = "Col_PATIENT_NAME";
            this.Col_PATIENT_NAME.ReadOnly = true;
            // 
            // Col_SEX
            // 
            this.Col_SEX.DataPropertyName = "sex";
            resources.ApplyResources(this.Col_SEX, "Col_SEX");
            this.Col_SEX.Name = "Col_SEX";
            this.Col_SEX.ReadOnly = true;
            // 
            // cellBorthday
            // 
            this.cellBorthday.DataPropertyName = "date_of_birth";
            resources.ApplyResources(this.cellBorthday, "cellBorthday");
            this.cellBorthday.Name = "cellBorthday";
            this.cellBorthday.ReadOnly = true;
            // 
            // Col_AGE
            // 
            this.Col_AGE.DataPropertyName = "age_unit";
            resources.ApplyResources(this.Col_AGE, "Col_AGE");
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            // 
            // Col_REQ_DEPT_NAME
            // 
            this.Col_REQ_DEPT_NAME.DataPropertyName = "req_dept_name";
            resources.ApplyResources(this.Col_REQ_DEPT_NAME, "Col_REQ_DEPT_NAME");
            this.Col_REQ_DEPT_NAME.Name = "Col_REQ_DEPT_NAME";
            this.Col_REQ_DEPT_NAME.ReadOnly = true;
            // 
            // cellBedNo
            // 
            this.cellBedNo.DataPropertyName = "sickbed_no";
            resources.ApplyResources(this.cellBedNo, "cellBedNo");
            this.cellBedNo.Name = "cellBedNo";
            this.cellBedNo.ReadOnly = true;
            // 
            // REQ_DATE_TIME
            // 
            this.REQ_DATE_TIME.DataPropertyName = "exam_date_time";
            resources.ApplyResources(this.REQ_DATE_TIME, "REQ_DATE_TIME");
            this.REQ_DATE_TIME.Name = "REQ_DATE_TIME";
            this.REQ_DATE_TIME.ReadOnly = true;
            // 
            // Col_EXAM_CLASS_NAME
            // 
            this.Col_EXAM_CLASS_NAME.DataPropertyName = "exam_class";
            resources.ApplyResources(this.Col_EXAM_CLASS_NAME, "Col_EXAM_CLASS_NAME");
            this.Col_EXAM_CLASS_NAME.Name = "Col_EXAM_CLASS_NAME";
            this.Col_EXAM_CLASS_NAME.ReadOnly = true;
            // 
            // Col_EXAM_ITEM_NAME
            // 
            this.Col_EXAM_ITEM_NAME.DataPropertyName = "exam_item";
            resources.ApplyResources(this.Col_EXAM_ITEM_NAME, "Col_EXAM_ITEM_NAME");
            this.Col_EXAM_ITEM_NAME.Name = "Col_EXAM_ITEM_NAME";
            this.Col_EXAM_ITEM_NAME.ReadOnly = true;
            // 
            // cellok
            // 
            this.cellok.DataPropertyName = "result_status";
            resources.ApplyResources(this.cellok, "cellok");
            this.cellok.Name = "cellok";
            this.cellok.ReadOnly = true;
            // 
            // celldiagnoseResult
            // 
            this.celldiagnoseResult.DataPropertyName = "diag_result";
            resources.ApplyResources(this.celldiagnoseResult, "celldiagnoseResult");
            this.celldiagnoseResult.Name = "celldiagnoseResult";
            this.celldiagnoseResult.ReadOnly = true;
            // 
            // celldiseaseHis
            // 
            this.celldiseaseHis.DataPropertyName = "disease_history";
            resources.ApplyResources(this.celldiseaseHis, "celldiseaseHis");
            this.celldiseaseHis.Name = "celldiseaseHis";
            this.celldiseaseHis.ReadOnly = true;
            // 
            // cellmedicineHis
            // 
            this.cellmedicineHis.DataPropertyName = "medicine_history";
            resources.ApplyResources(this.cellmedicineHis, "cellmedicineHis");
            this.cellmedicineHis.Name = "cellmedicineHis";
            this.cellmedicineHis.ReadOnly = true;
            // 
            // cellclin_diag
            // 
            this.cellclin_diag.DataPropertyName = "clin_diag";
            resources.ApplyResources(this.cellclin_diag, "cellclin_diag");
            this.cellclin_diag.Name = "cellclin_diag";
            this.cellclin_diag.ReadOnly = true;
            // 
            // cellCollectionTime
            // 
            this.cellCollectionTime.DataPropertyName = "collect_time";
            resources.ApplyResources(this.cellCollectionTime, "cellCollectionTime");
            this.cellCollectionTime.Name = "cellCollectionTime";
            this.cellCollectionTime.ReadOnly = true;
            // 
            // cellType
            // 
            this.cellType.DataPropertyName = "collecttype";
            resources.ApplyResources(this.cellType, "cellType");
            this.cellType.Name = "cellType";
            this.cellType.ReadOnly = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.turnPage, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_total, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDelete, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // turnPage
            // 
            resources.ApplyResources(this.turnPage, "turnPage");
            this.turnPage.CurPageNumber = 1;
            this.turnPage.DataRecords = 0;
            this.turnPage.Name = "turnPage";
            this.turnPage.TotalPageNumber = 1;
            this.turnPage.PageTurned += new System.EventHandler(this.turnPage_PageTurned);
            // 
            // label_total
            // 
            resources.ApplyResources(this.label_total, "label_total");
            this.label_total.Name = "label_total";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.AutoEllipsis = true;
            this.btnDelete.BackgroundColor = System.Drawing.Color.Empty;
            this.btnDelete.FocusImage = null;
            this.btnDelete.ForegroundColor = System.Drawing.Color.Empty;
            this.btnDelete.IsPaintImage = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = null;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.panel27, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.tvType, 0, 7);
            this.tableLayoutPanel11.Controls.Add(this.panelBasic, 0, 1);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.picType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // picType
            // 
            this.picType.BackColor = System.Drawing.Color.Transparent;
            this.picType.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.picType, "picType");
            this.picType.Name = "picType";
            this.picType.TabStop = false;
            this.picType.Click += new System.EventHandler(this.picType_Click);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.Transparent;
            this.panel27.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Controls.Add(this.picdt);
            this.panel27.Controls.Add(this.lblBasic);
            this.panel27.Name = "panel27";
            this.panel27.Click += new System.EventHandler(this.panel27_Click);
            // 
            // picdt
            // 
            this.picdt.BackColor = System.Drawing.Color.Transparent;
            this.picdt.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.picdt, "picdt");
            this.picdt.Name = "picdt";
            this.picdt.TabStop = false;
            this.picdt.Click += new System.EventHandler(this.picdt_Click);
            // 
            // lblBasic
            // 
            this.lblBasic.AutoEllipsis = true;
            this.lblBasic.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblBasic, "lblBasic");
            this.lblBasic.Name = "lblBasic";
            this.lblBasic.Click += new System.EventHandler(this.lblBasic_Click);
            // 
            // tvType
            // 
            this.tvType.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.tvType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tvType, "tvType");
            this.tvType.ItemHeight = 25;
            this.tvType.Name = "tvType";
            this.tvType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvType_AfterSelect);
            this.tvType.Click += new System.EventHandler(this.tvType_Click);
            this.tvType.Leave += new System.EventHandler(this.tvType_Leave);
            // 
            // panelBasic
            // 
            this.panelBasic.Controls.Add(this.TrunPagePanel);
            this.panelBasic.Controls.Add(this.dtSearch);
            resources.ApplyResources(this.panelBasic, "panelBasic");
            this.panelBasic.Name = "panelBasic";
            // 
            // TrunPagePanel
            // 
            resources.ApplyResources(this.TrunPagePanel, "TrunPagePanel");
            this.TrunPagePanel.CurPageNumber = 1;
            this.TrunPagePanel.DataRecords = 0;
            this.TrunPagePanel.Name = "TrunPagePanel";
            this.TrunPagePanel.TotalPageNumber = 1;
            // 
            // dtSearch
            // 
            resources.ApplyResources(this.dtSearch, "dtSearch");
            this.dtSearch.CurrentItem = "指定";
            this.dtSearch.CustomFormate = null;
            this.dtSearch.DefaultButtonTitle = "指定";
            this.dtSearch.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dtSearch.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtSearch.Name = "dtSearch";
            this.dtSearch.Title = "";
            this.dtSearch.ToolTipMessage = "指定";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.AutoEllipsis = true;
            this.btnSearch.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSearch.FocusImage = null;
            this.btnSearch.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSearch.IsPaintImage = false;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = null;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.panelLeft, 0, 0);
            this.tlpMain.Controls.Add(this.splitContainer2, 2, 0);
            this.tlpMain.Controls.Add(this.picMove, 1, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Controls.Add(this.pnlleft, 0, 0);
            this.panelLeft.Controls.Add(this.tableLayoutPanel15, 0, 1);
            this.panelLeft.Name = "panelLeft";
            // 
            // pnlleft
            // 
            this.pnlleft.Back = System.Drawing.Color.FromArgb(185, 185, 185);
            this.pnlleft.Controls.Add(this.panel30);
            resources.ApplyResources(this.pnlleft, "pnlleft");
            this.pnlleft.MatrixRound = 18;
            this.pnlleft.Name = "pnlleft";
            // 
            // panel30
            // 
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.Controls.Add(this.tableLayoutPanel11);
            this.panel30.Name = "panel30";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.btnSearch, 1, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // picMove
            // 
            resources.ApplyResources(this.picMove, "picMove");
            this.picMove.BackColor = System.Drawing.Color.Transparent;
            this.picMove.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.select;
            this.picMove.InitialImage = global::IXSANIX.Core.UI.Properties.Resources.select;
            this.picMove.Name = "picMove";
            this.picMove.TabStop = false;
            this.picMove.Click += new System.EventHandler(this.picMove_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tlpMain);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // UcSearchCollectionData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.panel2);
            this.Name = "UcSearchCollectionData";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.UcSearchCollectionData_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCollectionData)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picType)).EndInit();
            this.panel27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picdt)).EndInit();
            this.panelBasic.ResumeLayout(false);
            this.panelBasic.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.pnlleft.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private IXSANIX.Core.Controls.IXSANIXDataGridView dgCollectionData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private IXSANIX.Core.Controls.TurnPageControl turnPage;
        private System.Windows.Forms.Label label_total;
        private System.Windows.Forms.PictureBox picMove;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Label lblBasic;
        private System.Windows.Forms.Panel panelBasic;
        private IXSANIX.Core.Controls.TurnPageControl TrunPagePanel;
        private IXSANIX.Core.Controls.DateSelector dtSearch;
        private IXSANIX.Core.Controls.IXSANIXButton btnSearch;
        private System.Windows.Forms.TreeView tvType;
        private IXSANIX.Core.Controls.IXSANIXButton btnDelete;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picdt;
        private System.Windows.Forms.PictureBox picType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel panelLeft;
        private IXSANIX.Core.Controls.ENSpanel pnlleft;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellBorthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellBedNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn REQ_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_CLASS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_ITEM_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellok;
        private System.Windows.Forms.DataGridViewTextBoxColumn celldiagnoseResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn celldiseaseHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellmedicineHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellclin_diag;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCollectionTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellType;
    }
}
