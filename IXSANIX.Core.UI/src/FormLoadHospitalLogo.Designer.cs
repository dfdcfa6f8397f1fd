namespace IXSANIX.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MultiLanguageLibrary;
    using IXSANIX.Core.Error;

    partial class FormLoadHospitalLogo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //The picture to be displayed
        private Bitmap bitmap;
        //The path of original image.
        private string strImageSourcePath = string.Empty;
        //The path of target image to be saved.
        private string strImagePurposePath = string.Empty;


        private System.Windows.Forms.PictureBox pictureBox_Viewer;
        private IXSANIX.Core.Controls.IXSANIXButton button_Clear;
        private IXSANIX.Core.Controls.IXSANIXButton button_Viewer;
        private System.Windows.Forms.Label label_View;
        private System.Windows.Forms.Label label_Explain;
        private System.Windows.Forms.Label label_height;
        private IXSANIX.Core.Controls.IXSANIXButton button_OK;
        // 用于记录医院LOGO存储的目录
        string iniPath = Application.StartupPath + "\\Plugins\\PC ECG.ini";
        IXSANIX.Core.Data.PcecgXml pcecgXml = new IXSANIX.Core.Data.PcecgXml();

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoadHospitalLogo));
            this.pictureBox_Viewer = new System.Windows.Forms.PictureBox();
            this.label_View = new System.Windows.Forms.Label();
            this.label_Explain = new System.Windows.Forms.Label();
            this.label_height = new System.Windows.Forms.Label();
            this.button_Clear = new IXSANIX.Core.Controls.IXSANIXButton();
            this.button_OK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.button_Viewer = new IXSANIX.Core.Controls.IXSANIXButton();
            this.txt_TempSave = new IXSANIX.Core.Controls.IXSANIXButton();
            this.link_OpenImg = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Viewer)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Viewer
            // 
            this.pictureBox_Viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox_Viewer, "pictureBox_Viewer");
            this.pictureBox_Viewer.Name = "pictureBox_Viewer";
            this.pictureBox_Viewer.TabStop = false;
            // 
            // label_View
            // 
            resources.ApplyResources(this.label_View, "label_View");
            this.label_View.Name = "label_View";
            // 
            // label_Explain
            // 
            resources.ApplyResources(this.label_Explain, "label_Explain");
            this.label_Explain.Name = "label_Explain";
            // 
            // label_height
            // 
            resources.ApplyResources(this.label_height, "label_height");
            this.label_height.Name = "label_height";
            // 
            // button_Clear
            // 
            this.button_Clear.AutoEllipsis = true;
            this.button_Clear.BackgroundColor = System.Drawing.Color.Empty;
            this.button_Clear.FocusImage = null;
            this.button_Clear.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button_Clear, "button_Clear");
            this.button_Clear.IsPaintImage = false;
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.NormalImage = null;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // button_OK
            // 
            this.button_OK.AutoEllipsis = true;
            this.button_OK.BackgroundColor = System.Drawing.Color.Empty;
            this.button_OK.FocusImage = null;
            this.button_OK.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.IsPaintImage = false;
            this.button_OK.Name = "button_OK";
            this.button_OK.NormalImage = null;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Viewer
            // 
            this.button_Viewer.AutoEllipsis = true;
            this.button_Viewer.BackgroundColor = System.Drawing.Color.Empty;
            this.button_Viewer.FocusImage = null;
            this.button_Viewer.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button_Viewer, "button_Viewer");
            this.button_Viewer.IsPaintImage = false;
            this.button_Viewer.Name = "button_Viewer";
            this.button_Viewer.NormalImage = null;
            this.button_Viewer.Click += new System.EventHandler(this.button_Viewer_Click);
            // 
            // txt_TempSave
            // 
            this.txt_TempSave.AutoEllipsis = true;
            this.txt_TempSave.BackgroundColor = System.Drawing.Color.Empty;
            this.txt_TempSave.FocusImage = null;
            this.txt_TempSave.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.txt_TempSave, "txt_TempSave");
            this.txt_TempSave.IsPaintImage = false;
            this.txt_TempSave.Name = "txt_TempSave";
            this.txt_TempSave.NormalImage = null;
            this.txt_TempSave.Click += new System.EventHandler(this.txt_TempSave_Click);
            // 
            // link_OpenImg
            // 
            resources.ApplyResources(this.link_OpenImg, "link_OpenImg");
            this.link_OpenImg.Name = "link_OpenImg";
            this.link_OpenImg.TabStop = true;
            this.link_OpenImg.Click += new System.EventHandler(this.link_OpenImg_Click);
            // 
            // FormLoadHospitalLogo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.link_OpenImg);
            this.Controls.Add(this.txt_TempSave);
            this.Controls.Add(this.label_height);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Viewer);
            this.Controls.Add(this.pictureBox_Viewer);
            this.Controls.Add(this.label_View);
            this.Controls.Add(this.label_Explain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoadHospitalLogo";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLoadHospitalLogo_FormClosed);
            this.Load += new System.EventHandler(this.FormLoadHospitalLogo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Viewer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private IXSANIX.Core.Controls.IXSANIXButton txt_TempSave;
        private System.Windows.Forms.LinkLabel link_OpenImg;
    }
}
