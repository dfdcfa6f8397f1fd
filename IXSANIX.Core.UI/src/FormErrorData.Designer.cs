namespace IXSANIX.Core.UI
{
    partial class FormErrorData
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgErrorData;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellname;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellsex;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellpatientid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamclass;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamitem;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellpath;
        private IXSANIX.Core.Controls.IXSANIXButton btndelete;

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
            this.dgErrorData = new System.Windows.Forms.DataGridView();
            this.cellname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellsex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellpatientid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamclass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamitem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellpath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btndelete = new IXSANIX.Core.Controls.IXSANIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgErrorData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgErrorData
            // 
            this.dgErrorData.AllowUserToAddRows = false;
            this.dgErrorData.AllowUserToDeleteRows = false;
            this.dgErrorData.AllowUserToResizeColumns = false;
            this.dgErrorData.AllowUserToResizeRows = false;
            this.dgErrorData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.dgErrorData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgErrorData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellname,
            this.cellsex,
            this.cellpatientid,
            this.cellexamid,
            this.cellexamclass,
            this.cellexamitem,
            this.cellpath});
            this.dgErrorData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.dgErrorData.Location = new System.Drawing.Point(12, 2);
            this.dgErrorData.Name = "dgErrorData";
            this.dgErrorData.ReadOnly = true;
            this.dgErrorData.RowTemplate.Height = 23;
            this.dgErrorData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgErrorData.Size = new System.Drawing.Size(800, 420);
            this.dgErrorData.TabIndex = 0;
            // 
            // cellname
            // 
            this.cellname.FillWeight = 120F;
            this.cellname.HeaderText = "姓名";
            this.cellname.Name = "cellname";
            this.cellname.ReadOnly = true;
            this.cellname.Width = 120;
            // 
            // cellsex
            // 
            this.cellsex.FillWeight = 80F;
            this.cellsex.HeaderText = "性别";
            this.cellsex.Name = "cellsex";
            this.cellsex.ReadOnly = true;
            this.cellsex.Width = 80;
            // 
            // cellpatientid
            // 
            this.cellpatientid.FillWeight = 120F;
            this.cellpatientid.HeaderText = "病人ID";
            this.cellpatientid.Name = "cellpatientid";
            this.cellpatientid.ReadOnly = true;
            this.cellpatientid.Width = 120;
            // 
            // cellexamid
            // 
            this.cellexamid.FillWeight = 120F;
            this.cellexamid.HeaderText = "检查号";
            this.cellexamid.Name = "cellexamid";
            this.cellexamid.ReadOnly = true;
            this.cellexamid.Width = 120;
            // 
            // cellexamclass
            // 
            this.cellexamclass.FillWeight = 120F;
            this.cellexamclass.HeaderText = "检查类别";
            this.cellexamclass.Name = "cellexamclass";
            this.cellexamclass.ReadOnly = true;
            this.cellexamclass.Width = 120;
            // 
            // cellexamitem
            // 
            this.cellexamitem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cellexamitem.HeaderText = "检查项目";
            this.cellexamitem.Name = "cellexamitem";
            this.cellexamitem.ReadOnly = true;
            // 
            // cellpath
            // 
            this.cellpath.HeaderText = "文件路径";
            this.cellpath.Name = "cellpath";
            this.cellpath.ReadOnly = true;
            this.cellpath.Visible = false;
            // 
            // btndelete
            // 
            this.btndelete.AutoEllipsis = true;
            this.btndelete.BackgroundColor = System.Drawing.Color.Empty;
            this.btndelete.FocusImage = null;
            this.btndelete.ForegroundColor = System.Drawing.Color.Empty;
            this.btndelete.IsPaintImage = false;
            this.btndelete.Location = new System.Drawing.Point(695, 428);
            this.btndelete.Name = "btndelete";
            this.btndelete.NormalImage = null;
            this.btndelete.Size = new System.Drawing.Size(117, 29);
            this.btndelete.TabIndex = 1;
            this.btndelete.Text = "删除";
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // FormErrorData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(824, 469);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.dgErrorData);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(832, 496);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(832, 496);
            this.Name = "FormErrorData";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "匹配错误数据";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormErrorData_FormClosed);
            this.Load += new System.EventHandler(this.FormErrorData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgErrorData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
