namespace IXSANIX.Core.UI
{
    partial class FormAssign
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAssign));
            this.dataGridView_Assign = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Col_APPOINT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_SOURCE_NAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_CLASS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_ITEM_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_PHYSICIAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ORDER_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.buttonAssign = new IXSANIX.Core.Controls.IXSANIXButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelExam_ID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Assign)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Assign
            // 
            this.dataGridView_Assign.AllowUserToAddRows = false;
            this.dataGridView_Assign.AllowUserToDeleteRows = false;
            this.dataGridView_Assign.AllowUserToOrderColumns = true;
            this.dataGridView_Assign.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Assign.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_APPOINT_ID,
            this.EXAM_IDColumn,
            this.PATIENT_IDColumn,
            this.VISIT_IDColumn,
            this.PATIENT_SOURCE_NAMEColumn,
            this.Col_PATIENT_NAME,
            this.Col_SEX,
            this.Col_AGE,
            this.Col_DEPT_NAME,
            this.Col_EXAM_CLASS_NAME,
            this.Col_EXAM_ITEM_NAME,
            this.Col_REQ_DEPT_NAME,
            this.Col_REQ_PHYSICIAN,
            this.ORDER_DATE_TIME});
            resources.ApplyResources(this.dataGridView_Assign, "dataGridView_Assign");
            this.dataGridView_Assign.IsShowCellmeasure = false;
            this.dataGridView_Assign.IsShowColumnDisableDoctor = false;
            this.dataGridView_Assign.IsShowColumnDisableTime = false;
            this.dataGridView_Assign.IsShowColumnHeader = true;
            this.dataGridView_Assign.IsShowColumnReason = false;
            this.dataGridView_Assign.IsShowConsultationStatus = false;
            this.dataGridView_Assign.IsShowSerialNo = false;
            this.dataGridView_Assign.MultiSelect = false;
            this.dataGridView_Assign.Name = "dataGridView_Assign";
            this.dataGridView_Assign.ReadOnly = true;
            this.dataGridView_Assign.RowHeadersVisible = false;
            this.dataGridView_Assign.RowStatusPropertyName = null;
            this.dataGridView_Assign.RowTemplate.Height = 23;
            this.dataGridView_Assign.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Assign.Settings = null;
            this.dataGridView_Assign.SelectionChanged += new System.EventHandler(this.dataGridView_Assign_SelectionChanged);
            // 
            // Col_APPOINT_ID
            // 
            this.Col_APPOINT_ID.DataPropertyName = "APPOINT_ID";
            resources.ApplyResources(this.Col_APPOINT_ID, "Col_APPOINT_ID");
            this.Col_APPOINT_ID.Name = "Col_APPOINT_ID";
            this.Col_APPOINT_ID.ReadOnly = true;
            // 
            // EXAM_IDColumn
            // 
            this.EXAM_IDColumn.DataPropertyName = "EXAM_ID";
            resources.ApplyResources(this.EXAM_IDColumn, "EXAM_IDColumn");
            this.EXAM_IDColumn.Name = "EXAM_IDColumn";
            this.EXAM_IDColumn.ReadOnly = true;
            // 
            // PATIENT_IDColumn
            // 
            this.PATIENT_IDColumn.DataPropertyName = "PATIENT_ID";
            resources.ApplyResources(this.PATIENT_IDColumn, "PATIENT_IDColumn");
            this.PATIENT_IDColumn.Name = "PATIENT_IDColumn";
            this.PATIENT_IDColumn.ReadOnly = true;
            // 
            // VISIT_IDColumn
            // 
            this.VISIT_IDColumn.DataPropertyName = "VISIT_ID";
            resources.ApplyResources(this.VISIT_IDColumn, "VISIT_IDColumn");
            this.VISIT_IDColumn.Name = "VISIT_IDColumn";
            this.VISIT_IDColumn.ReadOnly = true;
            // 
            // PATIENT_SOURCE_NAMEColumn
            // 
            this.PATIENT_SOURCE_NAMEColumn.DataPropertyName = "PATIENT_SOURCE_NAME";
            resources.ApplyResources(this.PATIENT_SOURCE_NAMEColumn, "PATIENT_SOURCE_NAMEColumn");
            this.PATIENT_SOURCE_NAMEColumn.Name = "PATIENT_SOURCE_NAMEColumn";
            this.PATIENT_SOURCE_NAMEColumn.ReadOnly = true;
            // 
            // Col_PATIENT_NAME
            // 
            this.Col_PATIENT_NAME.DataPropertyName = "PATIENT_NAME";
            resources.ApplyResources(this.Col_PATIENT_NAME, "Col_PATIENT_NAME");
            this.Col_PATIENT_NAME.Name = "Col_PATIENT_NAME";
            this.Col_PATIENT_NAME.ReadOnly = true;
            // 
            // Col_SEX
            // 
            this.Col_SEX.DataPropertyName = "SEX";
            resources.ApplyResources(this.Col_SEX, "Col_SEX");
            this.Col_SEX.Name = "Col_SEX";
            this.Col_SEX.ReadOnly = true;
            // 
            // Col_AGE
            // 
            this.Col_AGE.DataPropertyName = "age_unit";
            resources.ApplyResources(this.Col_AGE, "Col_AGE");
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            // 
            // Col_DEPT_NAME
            // 
            this.Col_DEPT_NAME.DataPropertyName = "DEPT_NAME";
            resources.ApplyResources(this.Col_DEPT_NAME, "Col_DEPT_NAME");
            this.Col_DEPT_NAME.Name = "Col_DEPT_NAME";
            this.Col_DEPT_NAME.ReadOnly = true;
            // 
            // Col_EXAM_CLASS_NAME
            // 
            this.Col_EXAM_CLASS_NAME.DataPropertyName = "EXAM_CLASS_NAME";
            resources.ApplyResources(this.Col_EXAM_CLASS_NAME, "Col_EXAM_CLASS_NAME");
            this.Col_EXAM_CLASS_NAME.Name = "Col_EXAM_CLASS_NAME";
            this.Col_EXAM_CLASS_NAME.ReadOnly = true;
            // 
            // Col_EXAM_ITEM_NAME
            // 
            this.Col_EXAM_ITEM_NAME.DataPropertyName = "EXAM_ITEM_NAME";
            resources.ApplyResources(this.Col_EXAM_ITEM_NAME, "Col_EXAM_ITEM_NAME");
            this.Col_EXAM_ITEM_NAME.Name = "Col_EXAM_ITEM_NAME";
            this.Col_EXAM_ITEM_NAME.ReadOnly = true;
            // 
            // Col_REQ_DEPT_NAME
            // 
            this.Col_REQ_DEPT_NAME.DataPropertyName = "REQ_DEPT_NAME";
            resources.ApplyResources(this.Col_REQ_DEPT_NAME, "Col_REQ_DEPT_NAME");
            this.Col_REQ_DEPT_NAME.Name = "Col_REQ_DEPT_NAME";
            this.Col_REQ_DEPT_NAME.ReadOnly = true;
            // 
            // Col_REQ_PHYSICIAN
            // 
            this.Col_REQ_PHYSICIAN.DataPropertyName = "REQ_PHYSICIAN";
            resources.ApplyResources(this.Col_REQ_PHYSICIAN, "Col_REQ_PHYSICIAN");
            this.Col_REQ_PHYSICIAN.Name = "Col_REQ_PHYSICIAN";
            this.Col_REQ_PHYSICIAN.ReadOnly = true;
            // 
            // ORDER_DATE_TIME
            // 
            this.ORDER_DATE_TIME.DataPropertyName = "ORDER_DATE_TIME";
            resources.ApplyResources(this.ORDER_DATE_TIME, "ORDER_DATE_TIME");
            this.ORDER_DATE_TIME.Name = "ORDER_DATE_TIME";
            this.ORDER_DATE_TIME.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.dataGridView_Assign, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonAssign);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.FocusImage = null;
            this.buttonCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.IsPaintImage = false;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalImage = null;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAssign
            // 
            resources.ApplyResources(this.buttonAssign, "buttonAssign");
            this.buttonAssign.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonAssign.FocusImage = null;
            this.buttonAssign.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonAssign.IsPaintImage = false;
            this.buttonAssign.Name = "buttonAssign";
            this.buttonAssign.NormalImage = null;
            this.buttonAssign.Click += new System.EventHandler(this.buttonAssign_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelExam_ID);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // labelExam_ID
            // 
            resources.ApplyResources(this.labelExam_ID, "labelExam_ID");
            this.labelExam_ID.Name = "labelExam_ID";
            // 
            // FormAssign
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAssign";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormAssign_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Assign)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXDataGridView dataGridView_Assign;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private IXSANIX.Core.Controls.IXSANIXButton buttonCancel;
        private IXSANIX.Core.Controls.IXSANIXButton buttonAssign;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelExam_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_APPOINT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_SOURCE_NAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_CLASS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_ITEM_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_PHYSICIAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ORDER_DATE_TIME;
    }
}
