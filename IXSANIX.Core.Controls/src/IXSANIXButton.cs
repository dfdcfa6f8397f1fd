/*
 * Owner-drawn Button with two painting modes, chosen by IsPaintImage. In image mode it clears to
 * BackgroundColor and has a hidden plain Button paint itself onto this control's graphics. That
 * hidden button is configured from this control's text, font, layout and NormalImage or
 * FocusImage, and when disabled it gets a lightened gray copy of NormalImage and blended text
 * color. Otherwise the control draws rounded gradient bands and centered text itself. Both modes
 * read mouseactiontype and bGetFocus, which the mouse and focus overrides set before calling
 * Invalidate, so each state change repaints in the matching look.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.Controls
{
    public class IXSANIXButton : Button
    {
        public bool IsDropDown;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The value is stored only when it differs, and no Invalidate follows, so a change shows
        /// at the next repaint. It is the clear color in image mode and the blend color for
        /// disabled text, and it is copied to the hidden button only when that button is created.
        /// </summary>
        private Color bgcolor;
        [DefaultValue(typeof(Color), "Black")]
        public Color BackgroundColor
        {
            get { return bgcolor; }
            set
            {
                if (!bgcolor.Equals(value))
                {
                    bgcolor = value;
                }
            }
        }

        /// <summary>
        /// Text color in image mode, used only when ControlsSkin.currentSkin is "1". The gradient
        /// mode uses ForeColor instead.
        /// </summary>
        private Color forecolor = Color.White;
        [DefaultValue(typeof(Color), "White")]
        public Color ForegroundColor
        {
            get { return forecolor; }
            set
            {
                if (!forecolor.Equals(value))
                {
                    forecolor = value;
                }
            }
        }

        /// <summary>
        /// Hidden from the designer, the editor and the property grid, and not serialized; reads
        /// and writes still pass straight to the base.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new Boolean UseVisualStyleBackColor
        {
            get { return base.UseVisualStyleBackColor; }
            set { base.UseVisualStyleBackColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
            set { base.FlatStyle = value; }
        }

        private ImageAttributes imgattr = new ImageAttributes();

        private bool ispaintimage;
        /// <summary>
        /// Selects the OnPaint branch: true paints through the hidden button, false paints the
        /// gradient look.
        /// </summary>
        public bool IsPaintImage
        {
            get
            {
                return ispaintimage;
            }
            set
            {
                ispaintimage = value;
            }
        }

        private Bitmap normalimage;
        /// <summary>
        /// Image the hidden button shows at rest or while focused; it is also the source of the
        /// gray copy shown when disabled.
        /// </summary>
        public Bitmap NormalImage
        {
            get
            {
                return normalimage;
            }
            set
            {
                normalimage = value;
            }
        }

        private Bitmap focusimage;
        /// <summary>
        /// Image shown while hovered or pressed. If it is null, the hidden button keeps whatever
        /// image it already had.
        /// </summary>
        public Bitmap FocusImage
        {
            get
            {
                return focusimage;
            }
            set
            {
                focusimage = value;
            }
        }

        public IXSANIXButton()
        {
            InitializeComponent();
            mouseactiontype = MouseActionType.None;
            // User painting, with all drawing done in WM_PAINT and double buffering, means OnPaint
            // alone draws the control, in one buffered pass.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            this.AutoEllipsis = true;
        }

        /// <summary>
        /// Visual states: None at rest or after leaving or losing focus, Hover after entering,
        /// hovering or releasing a button, Click while the left button is down, and Focus after
        /// gaining focus.
        /// </summary>
        enum MouseActionType
        {
            None = 0,
            Hover = 1,
            Click = 2,
            Focus = 3
        }
        private MouseActionType mouseactiontype;
        /// <summary>
        /// Set by a left press or by a Focus paint and cleared only in OnLostFocus, so the focus
        /// box keeps being drawn after the state falls back to None or Hover.
        /// </summary>
        private bool bGetFocus;
        /// <summary>
        /// A new tooltip is created on each mouse enter and disposed on leave.
        /// </summary>
        private ToolTip tip;

        /// <summary>
        /// Created on the first image-mode paint and reused afterwards; it is only ever painted
        /// through InvokePaint.
        /// </summary>
        Button imageButton;
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Image mode returns early. Neither branch calls base.OnPaint, so only this class's
            // own Paint event is raised, and only in this branch.
            if (ispaintimage)
            {
                #region 點選按鈕-技副專用
                g.Clear(BackgroundColor);
                DrawForegroundFromButton(pe);
                if (bGetFocus || mouseactiontype == MouseActionType.Focus)
                {
                    DrawButtonForeground(pe.Graphics);
                }
                if (Paint != null)
                {
                    Paint(this, pe);
                }
                #endregion
                return;
            }
            // The gradient mode starts from ButtonFace, which shows through outside the rounded
            // corners.
            g.Clear(SystemColors.ButtonFace);
            Color color = BackColor;
            int locX = 0, locY = 0;
            #region 底層
            Rectangle rc = new Rectangle(locX, locY, this.ClientSize.Width, this.ClientSize.Height);
            // The base band covers the full client size and fills with one flat color, because
            // both ends of its gradient are the same.
            GraphicsPath path = GetArcographAll(rc, 6);
            LinearGradientBrush brush = new LinearGradientBrush(rc,
                Color.FromArgb(87, 110, 140), Color.FromArgb(87, 110, 140),
       LinearGradientMode.Vertical);
            #endregion
            #region UP

            Rectangle rcUP = new Rectangle(0, 0,
                this.ClientSize.Width - 1, this.ClientSize.Height);
            // The upper band takes 67% of the height in integer math: for a button 30 pixels high,
            // 30*67/100 = 20 rows.
            rcUP.Height = rcUP.Height * 67 / 100;
            GraphicsPath pathUP = GetArcographUP(rcUP, 6);
            LinearGradientBrush brushUP = new LinearGradientBrush(rcUP,
                Color.FromArgb(255, 255, 255), Color.FromArgb(225, 224, 219),

                LinearGradientMode.Vertical);
            #endregion
            #region DOWN

            // The lower band starts one pixel above the upper band's bottom so no gap shows. With
            // a height of 30 it starts at row 19 and is 30-20 = 10 rows high, with a square top
            // and rounded bottom.
            Rectangle rcDOWN = new Rectangle(0, rcUP.Bottom - 1,
                this.ClientSize.Width - 1, this.ClientSize.Height);
            rcDOWN.Height = rc.Height - rcUP.Height;
            GraphicsPath pathDOWN = this.GetArcographDOWN(rcDOWN, 6);
            LinearGradientBrush brushDOWN = new LinearGradientBrush(rcDOWN,
                Color.FromArgb(225, 224, 219), Color.FromArgb(225, 224, 219),
      LinearGradientMode.Vertical);
            #endregion
            #region UP
            Rectangle rcUPInner = new Rectangle(0, 0,
                this.ClientSize.Width - 1, this.ClientSize.Height);
            // Hover and press use a shorter top band of 25% of the height. For a 30-pixel button
            // that is 7 rows, and the lower inner band then starts at row 6 and is 23 rows high.
            rcUPInner.Height = rcUPInner.Height * 25 / 100;
            GraphicsPath pathUPInner = GetArcographAll(rcUPInner, 6);
            LinearGradientBrush brushUPInner = new LinearGradientBrush(rcUPInner,
                Color.FromArgb(255, 255, 255), Color.FromArgb(194, 219, 255),
                LinearGradientMode.Vertical);
            #endregion

            #region DOWN

            Rectangle rcDOWNInner = new Rectangle(0,
                rcUPInner.Bottom - 1, this.ClientSize.Width - 1,
                this.ClientSize.Height);
            rcDOWNInner.Height = rc.Height - rcUPInner.Height;
            GraphicsPath pathDOWNInner = this.GetArcographDOWN(rcDOWNInner, 6);
            LinearGradientBrush brushDOWNINner = new LinearGradientBrush(
                rcDOWNInner, Color.FromArgb(194, 219, 255),
                Color.FromArgb(230, 255, 255), LinearGradientMode.Vertical);
            #endregion
            #region  Draw
            //填滿及畫按鈕
            GraphicsPath path1 = new GraphicsPath();
            // Text and focus box are laid out from the bounds of the outer rounded path; rc1 is
            // that rectangle inset by 2 pixels on each side.
            RectangleF rcText = path.GetBounds();
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            Rectangle rc0 = new Rectangle((int)rcText.X, (int)rcText.Y,
                (int)rcText.Width, (int)rcText.Height);
            Rectangle rc1 = rc0;
            rc1.Width -= 4;
            rc1.Height -= 4;
            rc1.X += 2;
            rc1.Y += 2;
            Color linecor = System.Drawing.Color.FromArgb(0, 0, 0);
            SolidBrush b = new SolidBrush(linecor);
            Pen p = new Pen(b);
            // A custom dash of half a unit on and one unit off gives the dotted focus box drawn by
            // the four DrawLine calls.
            p.DashStyle = DashStyle.Custom;
            p.DashPattern = new float[2] { 0.5f, 1f };
            #endregion
            // Each case fills the base band and then the two bands for its look. Click moves the
            // text one pixel down and right and draws no focus box.
            switch (mouseactiontype)
            {
                case MouseActionType.None:

                    g.FillPath(brush, path);
                    g.FillPath(brushUP, pathUP);
                    g.FillPath(brushDOWN, pathDOWN);

                    // Ampersands are removed rather than shown as mnemonic underlines, and
                    // disabled text is drawn gray.
                    if (this.Enabled)
                        g.DrawString(this.Text.Replace("&", ""), this.Font,
                            new SolidBrush(this.ForeColor), rc0, strFormat);
                    else
                        g.DrawString(this.Text.Replace("&", ""), this.Font,
                            new SolidBrush(Color.Gray), rc0, strFormat);
                    if (bGetFocus)
                    {
                        g.DrawLine(p, rc1.X, rc1.Y, rc1.X + rc1.Width, rc1.Y);
                        g.DrawLine(p, rc1.X + rc1.Width, rc1.Y, rc1.X + rc1.Width,
                            rc1.Y + rc1.Height);
                        g.DrawLine(p, rc1.X + rc1.Width, rc1.Y + rc1.Height,
                            rc1.X, rc1.Y + rc1.Height);
                        g.DrawLine(p, rc1.X, rc1.Y + rc1.Height, rc1.X, rc1.Y);
                    }
                    break;
                case MouseActionType.Hover:

                    g.FillPath(brush, path);
                    g.FillPath(brushUPInner, pathUPInner);
                    g.FillPath(brushDOWNINner, pathDOWNInner);
                    g.DrawString(this.Text.Replace("&", ""), this.Font,
                        new SolidBrush(Color.FromArgb(0, 0, 0)), rc0, strFormat);
                    if (bGetFocus)
                    {
                        g.DrawLine(p, rc1.X, rc1.Y, rc1.X + rc1.Width, rc1.Y);
                        g.DrawLine(p, rc1.X + rc1.Width, rc1.Y, rc1.X + rc1.Width,
                            rc1.Y + rc1.Height);
                        g.DrawLine(p, rc1.X + rc1.Width, rc1.Y + rc1.Height,
                            rc1.X, rc1.Y + rc1.Height);
                        g.DrawLine(p, rc1.X, rc1.Y + rc1.Height, rc1.X, rc1.Y);
                    }
                    break;
                case MouseActionType.Click:
                    rc0.X += 1;
                    rc0.Y += 1;
                    g.FillPath(brush, path);
                    g.FillPath(brushUPInner, pathUPInner);
                    g.FillPath(brushDOWNINner, pathDOWNInner);
                    g.DrawString(this.Text.Replace("&", ""), this.Font,
                        new SolidBrush(Color.FromArgb(0, 0, 0)), rc0, strFormat);
                    break;
                // Focus always draws the box and sets bGetFocus, so later None or Hover paints
                // keep drawing it until focus is lost.
                case MouseActionType.Focus:
                    g.FillPath(brush, path);
                    g.FillPath(brushUP, pathUP);
                    g.FillPath(brushDOWN, pathDOWN);

                    if (this.Enabled)
                        g.DrawString(this.Text.Replace("&", ""), this.Font,
                            new SolidBrush(this.ForeColor), rc0, strFormat);
                    else
                        g.DrawString(this.Text.Replace("&", ""), this.Font, 
                            new SolidBrush(Color.Gray), rc0, strFormat);
                    g.DrawLine(p, rc1.X, rc1.Y, rc1.X + rc1.Width, rc1.Y);
                    g.DrawLine(p, rc1.X + rc1.Width, rc1.Y, rc1.X + rc1.Width,
                        rc1.Y + rc1.Height);
                    g.DrawLine(p, rc1.X + rc1.Width, rc1.Y + rc1.Height,
                        rc1.X, rc1.Y + rc1.Height);
                    g.DrawLine(p, rc1.X, rc1.Y + rc1.Height, rc1.X, rc1.Y);
                    bGetFocus = true;
                    break;
            }
        }

        /// <summary>
        /// AddArc uses r as the arc's bounding-box width and height, so each corner has radius r/2,
        /// which is 3 pixels for r = 6. The path joins consecutive arcs with straight edges, and
        /// CloseFigure links the last arc back to the first.
        /// </summary>
        GraphicsPath GetArcographAll(Rectangle rc, int r)
        {
            int x = rc.X;
            int y = rc.Y;
            int width = rc.Width;
            int height = rc.Height;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(x, y, r, r, 180, 90);
            path.AddArc(x + width - r, y, r, r, 270, 90);
            path.AddArc(x + width - r, y + height - r, r, r, 0, 90);
            path.AddArc(x, y + height - r, r, r, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Rounded top corners, with straight sides down to a square bottom edge, for the upper
        /// band.
        /// </summary>
        GraphicsPath GetArcographUP(Rectangle rc, int r)
        {
            int x = rc.X;
            int y = rc.Y;
            int width = rc.Width;
            int height = rc.Height;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(x, y, r, r, 180, 90);
            path.AddLine(x + r, y, rc.Right - r, y);
            path.AddArc(x + width - r, y, r, r, 270, 90);
            path.AddLine(x + width, y + r, x + width, y + height);
            path.AddLine(x + width, y + height, x, y + height);
            path.AddLine(x, y + height, x, y + r);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Square top edge with rounded bottom corners, for the lower band.
        /// </summary>
        GraphicsPath GetArcographDOWN(Rectangle rc, int r)
        {
            int x = rc.X;
            int y = rc.Y;
            int width = rc.Width;
            int height = rc.Height;

            GraphicsPath path = new GraphicsPath();
            path.AddLine(x, y + height - r, x, y);
            path.AddLine(x, y, x + width, y);
            path.AddLine(x + width, y, x + width, y + height - r);
            path.AddArc(x + width - r, y + height - r, r, r, 0, 90);
            path.AddLine(x + width - r, y + height, x + r, y + height);
            path.AddArc(x, y + height - r, r, r, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button gives the pressed look. The focus flag is set here as well, so
            // the following paints draw the focus box.
            if (mevent.Button == MouseButtons.Left)
            {
                mouseactiontype = MouseActionType.Click;
                bGetFocus = true;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Any button release, left or not, sets Hover.
            mouseactiontype = MouseActionType.Hover;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            mouseactiontype = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseHover(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseactiontype = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseEnter(e);
            // ShowAlways lets the tooltip with the button text appear even when the owning form is
            // not active.
            tip = new System.Windows.Forms.ToolTip();
            tip.SetToolTip(this, this.Text);
            tip.ShowAlways = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseactiontype = MouseActionType.None;
            this.Invalidate();
            base.OnMouseLeave(e);
            if (tip != null) tip.Dispose();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // The next paint sees Focus, and that paint also sets bGetFocus.
            mouseactiontype = MouseActionType.Focus;
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            mouseactiontype = MouseActionType.None;
            // This is the only place bGetFocus is cleared.
            bGetFocus = false;
            Invalidate();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Parent for the hidden button: it paints nothing and is created inline, so the hidden
        /// button sits on no visible form.
        /// </summary>
        private class TransparentControl : Control
        {
            protected override void OnPaintBackground(PaintEventArgs pevent)
            {
            }
            protected override void OnPaint(PaintEventArgs e)
            {
            }
        }

        #region 點選按鈕-技副專用

        private void DrawForegroundFromButton(PaintEventArgs pevent)
        {
            // Settings made only at creation: flat style with no border, and BackgroundColor as
            // the back color. Everything else is copied again on each paint.
            if (imageButton == null)
            {
                imageButton = new Button();
                imageButton.Parent = new TransparentControl();
                imageButton.SuspendLayout();
                imageButton.BackColor = this.BackgroundColor;
                imageButton.FlatAppearance.BorderSize = 0;
                imageButton.FlatStyle = FlatStyle.Flat;
                imageButton.AutoEllipsis = true;
            }
            else
            {
                imageButton.SuspendLayout();
            }
            imageButton.AutoEllipsis = this.AutoEllipsis;
            // ForegroundColor applies only when ControlsSkin.currentSkin is "1"; any other skin
            // gives black text.
            if (ControlsSkin.currentSkin == "1")
            {
                // Disabled text mixes three parts ForegroundColor with one part BackgroundColor in
                // each channel. White on black gives (3*255 + 0) >> 2 = 191.
                if (this.Enabled)
                    imageButton.ForeColor = this.ForegroundColor;
                else
                    imageButton.ForeColor = Color.FromArgb(
                        ((3 * this.ForegroundColor.R) + this.BackgroundColor.R) >> 2,
                        ((3 * this.ForegroundColor.G) + this.BackgroundColor.G) >> 2,
                        ((3 * this.ForegroundColor.B) + this.BackgroundColor.B) >> 2);
            }
            else
                imageButton.ForeColor = Color.Black;
            imageButton.Font = this.Font;
            imageButton.RightToLeft = this.RightToLeft;
            // None and Focus show NormalImage; Hover and Click show FocusImage.
            if (mouseactiontype == MouseActionType.None || mouseactiontype ==
                MouseActionType.Focus)
            {
                if (normalimage != null && imageButton.Image != normalimage)
                {
                    imageButton.Image = normalimage;
                }
            }
            else
            {
                if (focusimage != null && imageButton.Image != focusimage)
                {
                    imageButton.Image = focusimage;
                }
            }
            // When disabled with a NormalImage, a new bitmap of the same size replaces the hidden
            // button's image on every paint. It is drawn through a matrix that sets R, G and B
            // each to 0.2125*R + 0.2577*G + 0.0361*B plus 0.38, with alpha unchanged. Because the
            // hidden image then differs from NormalImage, the next enabled paint puts NormalImage
            // back.
            if (imageButton.Image != null && !this.Enabled && normalimage != null)
            {
                Size normalimagesize = normalimage.Size;
                float[][] array = new float[][]{
                    new float[]{0.2125f, 0.2125f, 0.2125f, 0,0},
                    new float[]{0.2577f, 0.2577f, 0.2577f, 0,0},
                    new float[]{0.0361f, 0.0361f, 0.0361f, 0,0},
                    new float[]{0,0,0,1f,0},
                    new float[]{0.38f,0.38f,0.38f,0,1}
                    };
                ColorMatrix colorMatrix = new ColorMatrix(array);
                ImageAttributes imageAttri = new ImageAttributes();
                imageAttri.ClearColorKey();
                imageAttri.SetColorMatrix(colorMatrix);
                imageButton.Image = new Bitmap(normalimagesize.Width,
                    normalimagesize.Height);
                using (Graphics g = Graphics.FromImage(imageButton.Image))
                {
                    g.DrawImage(normalimage, new Rectangle(0, 0, normalimagesize.Width,
                        normalimagesize.Height), 0, 0, normalimagesize.Width,
                        normalimagesize.Height, GraphicsUnit.Pixel, imageAttri);
                }
            }
            // Layout, text and image-list settings are copied on every paint so the hidden button
            // matches this one's current state.
            imageButton.ImageAlign = this.ImageAlign;
            imageButton.ImageIndex = this.ImageIndex;
            imageButton.ImageKey = this.ImageKey;
            imageButton.ImageList = this.ImageList;
            imageButton.Padding = this.Padding;
            imageButton.Size = this.Size;
            imageButton.Text = this.Text;
            imageButton.TextAlign = this.TextAlign;
            imageButton.TextImageRelation = this.TextImageRelation;
            imageButton.UseCompatibleTextRendering = this.UseCompatibleTextRendering;
            imageButton.UseMnemonic = this.UseMnemonic;
            imageButton.ResumeLayout();
            // InvokePaint runs the hidden button's painting with this control's PaintEventArgs, so
            // its image and text are drawn onto this control's surface.
            this.InvokePaint(imageButton, pevent);
        }

        private void DrawButtonForeground(Graphics g)
        {
            // The focus rectangle is inset 4 pixels and drawn only when the button is focused and
            // focus cues are shown.
            if (this.Focused && this.ShowFocusCues)
            {
                Rectangle rc = this.ClientRectangle;
                rc.Inflate(-4, -4);
                ControlPaint.DrawFocusRectangle(g, rc);
            }
        }
        #endregion

        /// <summary>
        /// Hides Control.Paint. Handlers added through this class are called only in image mode,
        /// after the hidden button and focus rectangle are drawn.
        /// </summary>
        public new event PaintEventHandler Paint;

        /// <summary>
        /// Disposes this instance, releasing all child resources.
        /// </summary>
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
            this.SuspendLayout();
            this.Name = "IXSANIXButton";
            this.Size = new System.Drawing.Size(265, 154);
            this.ResumeLayout(false);
        }
    }
}
