namespace IXSANIX.Core.UI
{
    partial class QuickSearchExam
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickSearchExam));
            this.sEQ_EXAM_LISTENSDataGridView = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.sEQ_EXAM_LISTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ButtonOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ButtonCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.sEQ_EXAM_LISTENSDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sEQ_EXAM_LISTBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // sEQ_EXAM_LISTENSDataGridView
            // 
            resources.ApplyResources(this.sEQ_EXAM_LISTENSDataGridView, "sEQ_EXAM_LISTENSDataGridView");
            this.sEQ_EXAM_LISTENSDataGridView.AllowUserToAddRows = false;
            this.sEQ_EXAM_LISTENSDataGridView.AllowUserToDeleteRows = false;
            this.sEQ_EXAM_LISTENSDataGridView.AutoGenerateColumns = false;
            this.sEQ_EXAM_LISTENSDataGridView.DataSource = this.sEQ_EXAM_LISTBindingSource;
            this.sEQ_EXAM_LISTENSDataGridView.IsShowCellmeasure = false;
            this.sEQ_EXAM_LISTENSDataGridView.IsShowColumnDisableDoctor = false;
            this.sEQ_EXAM_LISTENSDataGridView.IsShowColumnDisableTime = false;
            this.sEQ_EXAM_LISTENSDataGridView.IsShowColumnHeader = true;
            this.sEQ_EXAM_LISTENSDataGridView.IsShowColumnReason = false;
            this.sEQ_EXAM_LISTENSDataGridView.IsShowConsultationStatus = false;
            this.sEQ_EXAM_LISTENSDataGridView.IsShowSerialNo = false;
            this.sEQ_EXAM_LISTENSDataGridView.MultiSelect = false;
            this.sEQ_EXAM_LISTENSDataGridView.Name = "sEQ_EXAM_LISTENSDataGridView";
            this.sEQ_EXAM_LISTENSDataGridView.ReadOnly = true;
            this.sEQ_EXAM_LISTENSDataGridView.RowHeadersVisible = false;
            this.sEQ_EXAM_LISTENSDataGridView.RowStatusPropertyName = null;
            this.sEQ_EXAM_LISTENSDataGridView.RowTemplate.Height = 23;
            this.sEQ_EXAM_LISTENSDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sEQ_EXAM_LISTENSDataGridView.Settings = null;
            this.sEQ_EXAM_LISTENSDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.sEQ_EXAM_LISTENSDataGridView_CellMouseDoubleClick);
            this.sEQ_EXAM_LISTENSDataGridView.SelectionChanged += new System.EventHandler(this.sEQ_EXAM_LISTENSDataGridView_SelectionChanged);
            // 
            // sEQ_EXAM_LISTBindingSource
            // 
            this.sEQ_EXAM_LISTBindingSource.DataMember = "SEQ_EXAM_LIST";
            // 
            // ButtonOK
            // 
            resources.ApplyResources(this.ButtonOK, "ButtonOK");
            this.ButtonOK.BackgroundColor = System.Drawing.Color.Empty;
            this.ButtonOK.FocusImage = null;
            this.ButtonOK.ForegroundColor = System.Drawing.Color.Empty;
            this.ButtonOK.IsPaintImage = false;
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.NormalImage = null;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.ButtonCancel.FocusImage = null;
            this.ButtonCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.ButtonCancel.IsPaintImage = false;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.NormalImage = null;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // QuickSearchExam
            // 
            this.AcceptButton = this.ButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.sEQ_EXAM_LISTENSDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickSearchExam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.QuickSearchExam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sEQ_EXAM_LISTENSDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sEQ_EXAM_LISTBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXDataGridView sEQ_EXAM_LISTENSDataGridView;
        private System.Windows.Forms.BindingSource sEQ_EXAM_LISTBindingSource;
        private IXSANIX.Core.Controls.IXSANIXButton ButtonOK;
        private IXSANIX.Core.Controls.IXSANIXButton ButtonCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExamID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExamDateTime;
    }
}
