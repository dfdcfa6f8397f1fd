/*
 * Builds a borderless WinForms window whose caption bar, left and right borders and minimize,
 * maximize and close buttons are panels and picture boxes rather than system chrome.
 * InitializeComponent creates the control tree, with sizes and positions loaded from the form's
 * resource file. The constructor then sets the logo and default button images, and the Load
 * handler recolours everything from the ControlsSkin singleton when one exists. Title text is
 * routed through the overridden Text property into the caption label, and mouse handlers swap
 * button images on hover. The file also holds a static helper that appends error text to a file,
 * and a plain exception type with the four standard constructors.
 */
using System;
using System.Windows.Forms;
using System.IO;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Borderless base form whose caption, borders and window buttons are ordinary controls;
    /// derived forms inherit the caption layout.
    /// </summary>
    public class FormBase:Form
    {
        public static string Skin;
        /// <summary>
        /// Holds only the most recent tooltip, created on each mouse enter over the title label and
        /// disposed on leave.
        /// </summary>
        ToolTip tip;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox ptbRight;
        /// <summary>
        /// Caption bar; its background comes from ResetFormPicture and may be replaced by
        /// ChangeSkin on Load.
        /// </summary>
        private Panel pnlCaption;
        private PictureBox ptBColse;
        private PictureBox ptBMax;
        private PictureBox ptBMin;
        private Panel pnlRight;
        private Panel pnlLeft;
        private PictureBox ptbLeft;
        private PictureBox pictureBox1;
        private Label lblText;
        private Label label_UserName;
        private Label lblOnTrial;
        /// <summary>
        /// Caption row with five columns in this order: logo, title, trial text, user name, then
        /// the panel that holds the three window buttons.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel11;
        private Panel panel1;

        /// <summary>
        /// Order matters: controls must exist before images are set, and skin colours are applied
        /// later in Load so they override these defaults.
        /// </summary>
        public FormBase()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which assigns a different logo that this replaces.
            this.pictureBox1.Image = Properties.Resources.se_1515;
            // Default caption and button images; ChangeSkin on Load replaces the caption
            // background when a skin instance exists.
            ResetFormPicture();

            //重绘控件框架(避免最大化时边框不显示)
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Double buffering with painting in WM_PAINT keeps the custom frame from flickering
            // when resized or maximized.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true); 
        }
        /// <summary>
        /// The hover handlers restore these same normal-state images on MouseLeave, so any image
        /// change here should be mirrored there. StretchImage scales each image to its box, and the
        /// maximize box is pinned at 23 by 23.
        /// </summary>
        private void ResetFormPicture()
        {
            this.pnlCaption.BackgroundImage = Properties.Resources.FormBorderbm;
            this.ptBMin.Image = Properties.Resources.FormMinOut;
            this.ptBMin.SizeMode = PictureBoxSizeMode.StretchImage;
            this.ptBColse.Image = Properties.Resources.FormCloseOut;
            this.ptBColse.SizeMode = PictureBoxSizeMode.StretchImage;
            this.ptBMax.Image = Properties.Resources.FormMaxOut;
            this.ptBMax.SizeMode = PictureBoxSizeMode.StretchImage;
        }
        #region 更换skin
        /// <summary>
        /// Called only from the Load handler, so it takes effect once per load. It recolours the
        /// caption, the form background, all three caption labels and both side borders.
        /// </summary>
        private void ChangeSkin()
        {
            // Without a skin instance the images from ResetFormPicture stay in place.
            if (ControlsSkin.GetInstance != null)
            {
                this.pnlCaption.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.CaptionImage;
                this.pnlCaption.BackColor = System.Drawing.Color.Transparent;
                this.BackColor = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                this.label_UserName.ForeColor = ControlsSkin.GetInstance.CommonSkin.FormCaptionColor;
                this.lblOnTrial.ForeColor = ControlsSkin.GetInstance.CommonSkin.FormCaptionColor;
                this.lblText.ForeColor = ControlsSkin.GetInstance.CommonSkin.FormCaptionColor;

                // The border image is cleared so the skin border colour shows through.
                this.ptbLeft.Image = null;
                this.pnlLeft.BackColor = ControlsSkin.GetInstance.CommonSkin.FormBorderColor;
                this.ptbLeft.BackColor = ControlsSkin.GetInstance.CommonSkin.FormBorderColor;

                this.ptbRight.Image = null;
                this.ptbRight.BackColor = ControlsSkin.GetInstance.CommonSkin.FormBorderColor;
                this.pnlRight.BackColor = ControlsSkin.GetInstance.CommonSkin.FormBorderColor;
            }
        } 
        #endregion
        /// <summary>
        /// Windows reads these parameters when the window handle is created, so changes here affect
        /// only newly created handles.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the styles the base form computes, which already reflect
                // FormBorderStyle.None.
                CreateParams cp = base.CreateParams;

                // A borderless form lacks the minimize-box style, so it is added back here so the
                // taskbar button can minimize and restore the window.
                cp.Style = cp.Style | 0x00020000;  //WS_MINIMIZEBOX
                return cp;
            }
        }

        /// <summary>
        /// 对Text属性的屏蔽，因为Form自带的Text属性，可能会出问题
        /// 全部文字均显示在lblText上
        /// </summary>
        public override string Text
        {
            get
            {
                // Callers and the caption label always see the title without leading or trailing
                // whitespace; the form keeps the raw value.
                return base.Text.Trim();
            }
            // The raw value is stored on the form, while the label is filled through the getter
            // and therefore gets the trimmed text.
            set
            {
                base.Text = value;
                // The setter can run before InitializeComponent has created the label; such early
                // values reach the label only through a later assignment.
                if (lblText != null)
                {
                    // For example, setting "  Report  " stores that string on the form but shows
                    // "Report" in the label, with an ellipsis if it does not fit.
                    lblText.Text = this.Text;
                }
            }
        }
        /// <summary>
        /// 设置标题栏用户文字
        /// </summary>
        public string UserName
        {
            // Write-only; the text appears in the fourth caption column and is cut with an
            // ellipsis when too long.
            set { this.label_UserName.Text = value; }
        }
        /// <summary>
        /// 设置标题栏试用文字
        /// </summary>
        public string OnTrial
        {
            // Write-only; fills the third caption column, whose label starts with white text until
            // a skin recolours it.
            set { this.lblOnTrial.Text = value; }
        }
        #region 按钮事件
        /// <summary>
        /// 最小化按钮的特效
        /// </summary>
        private void ptBMin_MouseLeave(object sender, EventArgs e)
        {
            // Uses the same image as ResetFormPicture, so a button returns to its default look
            // when the pointer leaves.
            this.ptBMin.Image = Properties.Resources.FormMinOut;
        }

        /// <summary>
        /// MouseMove fires on every movement and reassigns the hover image; MouseLeave restores the
        /// normal image.
        /// </summary>
        private void ptBMin_MouseMove(object sender, MouseEventArgs e)
        {
            this.ptBMin.Image = Properties.Resources.FormMinIn;
        }

        /// <summary>
        /// 最大化按钮的特效
        /// </summary>
        private void ptBMax_MouseLeave(object sender, EventArgs e)
        {
            this.ptBMax.Image = Properties.Resources.FormMaxOut;
        }

        /// <summary>
        /// Like the minimize button, the hover image is reassigned on every mouse movement and
        /// cleared by MouseLeave.
        /// </summary>
        private void ptBMax_MouseMove(object sender, MouseEventArgs e)
        {
            this.ptBMax.Image = Properties.Resources.FormMaxIn;


        }
        /// <summary>
        /// 关闭按钮的特效
        /// </summary>
        private void ptBColse_MouseLeave(object sender, EventArgs e)
        {
            this.ptBColse.Image = Properties.Resources.FormCloseOut;
        }

        /// <summary>
        /// Hover image for the close button, restored to the normal image by ptBColse_MouseLeave.
        /// </summary>
        private void ptBColse_MouseMove(object sender, MouseEventArgs e)
        {
            this.ptBColse.Image = Properties.Resources.FormCloseIn;
        }
        /// <summary>
        /// 按钮的功能定义
        /// </summary>
        private void ptBMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void ptBMax_Click(object sender, EventArgs e)
        {
            // Toggles: a maximized window returns to Normal; any other state becomes Maximized.
            // The same button therefore serves as both maximize and restore.
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void ptBColse_Click(object sender, EventArgs e)
        {
            // Close raises the usual closing events, so derived forms can still cancel it in
            // FormClosing.
            this.Close();
        } 
        #endregion

        /// <summary>
        /// Skin is applied on Load rather than in the constructor, so it wins over defaults set
        /// during construction.
        /// </summary>
        private void FormBase_Load(object sender, EventArgs e)
        {
            ChangeSkin();
        }
        /// <summary>
        /// Static helper usable without a form instance. Each call appends the error text plus a
        /// line break to the named file inside an Error folder under the application's base
        /// directory.
        /// </summary>
        public static void WriteError(string error, string filename)
        {
            try
            {
                // The filename is joined directly onto the folder path, so it is relative to the
                // Error folder.
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\Error\\" + filename;
                //判断文件夹是否存在，如果不存在就创建
                if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Error\\"))
                {
                    System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\Error\\");
                }
                // Appends to the file, creating it if needed, using the system's default ANSI code
                // page.
                StreamWriter sw = new StreamWriter(path, true, System.Text.Encoding.Default);
                sw.WriteLine(error);
                sw.Flush();
                // Closing releases the file handle so a later call can open the same file again
                // for appending.
                sw.Close();
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and never propagate, so callers cannot detect
                // that the write failed.
                MessageBox.Show(ex.ToString());
            }
        }

        private void lblText_MouseEnter(object sender, EventArgs e)
        {
            // The label uses AutoEllipsis, so the tooltip carries the full title when it is cut
            // off; a new ToolTip is made on every enter.
            tip = new ToolTip();
            // The label's text is read at hover time, so a title changed between hovers shows up
            // in the next tooltip.
            tip.SetToolTip(lblText, lblText.Text);
            tip.ShowAlways = true;
        }

        private void lblText_MouseLeave(object sender, EventArgs e)
        {
            // Disposing on leave keeps ToolTips from piling up across repeated hovers.
            if (tip != null)
                tip.Dispose();
        }

        /// <summary>
        /// Managed components are released only when disposing is true, meaning a call from
        /// Dispose() rather than from the finalizer; base.Dispose then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets FormBorderStyle.None, which is why the caption, borders and buttons are built here
        /// as controls. It also wires the hover, click and Load handlers. Layout values such as
        /// sizes, docking and table columns come from ApplyResources rather than from code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.pnlRight = new Panel();
            this.pnlLeft = new Panel();
            this.pnlCaption = new Panel();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.lblText = new Label();
            this.lblOnTrial = new Label();
            this.label_UserName = new Label();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.ptBMax = new PictureBox();
            this.ptBMin = new PictureBox();
            this.ptBColse = new PictureBox();
            this.ptbRight = new PictureBox();
            this.ptbLeft = new PictureBox();
            this.pnlRight.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptBMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptBMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptBColse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Controls.Add(this.ptbRight);
            this.pnlRight.Name = "pnlRight";
            // 
            // pnlLeft
            // 
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Controls.Add(this.ptbLeft);
            this.pnlLeft.Name = "pnlLeft";
            // 
            // pnlCaption
            // 
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.BackColor = System.Drawing.Color.FromArgb(61, 61, 66);
            this.pnlCaption.Controls.Add(this.tableLayoutPanel11);
            this.pnlCaption.Name = "pnlCaption";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.lblText, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.lblOnTrial, 2, 0);
            this.tableLayoutPanel11.Controls.Add(this.label_UserName, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.panel1, 4, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.AutoEllipsis = true;
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText.Name = "lblText";
            this.lblText.UseCompatibleTextRendering = true;
            this.lblText.MouseEnter += new EventHandler(this.lblText_MouseEnter);
            this.lblText.MouseLeave += new EventHandler(this.lblText_MouseLeave);
            // 
            // lblOnTrial
            // 
            resources.ApplyResources(this.lblOnTrial, "lblOnTrial");
            this.lblOnTrial.AutoEllipsis = true;
            this.lblOnTrial.ForeColor = System.Drawing.Color.White;
            this.lblOnTrial.Name = "lblOnTrial";
            // 
            // label_UserName
            // 
            resources.ApplyResources(this.label_UserName, "label_UserName");
            this.label_UserName.AutoEllipsis = true;
            this.label_UserName.Name = "label_UserName";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.ptBMax);
            this.panel1.Controls.Add(this.ptBMin);
            this.panel1.Controls.Add(this.ptBColse);
            this.panel1.Name = "panel1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.Smart_ECG_Net;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ptBMax
            // 
            resources.ApplyResources(this.ptBMax, "ptBMax");
            this.ptBMax.MaximumSize = new System.Drawing.Size(23, 23);
            this.ptBMax.MinimumSize = new System.Drawing.Size(23, 23);
            this.ptBMax.Name = "ptBMax";
            this.ptBMax.TabStop = false;
            this.ptBMax.Click += new EventHandler(this.ptBMax_Click);
            this.ptBMax.MouseLeave += new EventHandler(this.ptBMax_MouseLeave);
            this.ptBMax.MouseMove += new MouseEventHandler(this.ptBMax_MouseMove);
            // 
            // ptBMin
            // 
            resources.ApplyResources(this.ptBMin, "ptBMin");
            this.ptBMin.Name = "ptBMin";
            this.ptBMin.TabStop = false;
            this.ptBMin.Click += new EventHandler(this.ptBMin_Click);
            this.ptBMin.MouseLeave += new EventHandler(this.ptBMin_MouseLeave);
            this.ptBMin.MouseMove += new MouseEventHandler(this.ptBMin_MouseMove);
            // 
            // ptBColse
            // 
            resources.ApplyResources(this.ptBColse, "ptBColse");
            this.ptBColse.Name = "ptBColse";
            this.ptBColse.TabStop = false;
            this.ptBColse.Click += new EventHandler(this.ptBColse_Click);
            this.ptBColse.MouseLeave += new EventHandler(this.ptBColse_MouseLeave);
            this.ptBColse.MouseMove += new MouseEventHandler(this.ptBColse_MouseMove);
            // 
            // ptbRight
            // 
            resources.ApplyResources(this.ptbRight, "ptbRight");
            this.ptbRight.BackColor = System.Drawing.Color.Transparent;
            this.ptbRight.Name = "ptbRight";
            this.ptbRight.TabStop = false;
            // 
            // ptbLeft
            // 
            resources.ApplyResources(this.ptbLeft, "ptbLeft");
            this.ptbLeft.BackColor = System.Drawing.Color.Transparent;
            this.ptbLeft.Name = "ptbLeft";
            this.ptbLeft.TabStop = false;
            // 
            // FormBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.pnlCaption);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormBase";
            this.Load += new EventHandler(this.FormBase_Load);
            this.pnlRight.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlCaption.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptBMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptBMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptBColse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLeft)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 定义用户输入文本无效时引发的异常
    /// </summary>
    [Serializable]
    public class InvalidTextException : System.Exception
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InvalidTextException()
            : base()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">描述当前异常的消息</param>
        public InvalidTextException(string message)
            : base(message)
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">描述当前异常的消息</param>
        /// <param name="innerException">导致当前异常的异常</param>
        public InvalidTextException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">流位置相关信息</param>
        protected InvalidTextException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

    }
}
