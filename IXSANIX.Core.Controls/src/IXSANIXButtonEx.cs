/*
 * Draws a button with custom images chosen by its mouse and focus state. The input handlers set
 * mouseactiontype and call Invalidate. OnPaint then picks the image for that state, or the
 * disabled image. A hidden helper Button mirrors this button's text, layout and font, is painted
 * onto this control's surface, and the focus rectangle is drawn on top when bGetFocus is set.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace IXSANIX.Core.Controls
{
    public class IXSANIXButtonEx : System.Windows.Forms.Button
    {
        /// <summary>
        /// Set only by the mouse and focus handlers and read only in OnPaint.
        /// </summary>
        private MouseActionType mouseactiontype;   // indictor of action status
        private Color bgcolor;                    // background color
        private Color forecolor = Color.White;    // fore color

        private Image image_nomal;                 // nomal icon
        /// <summary>
        /// Despite the name, this image is the one drawn while the button is disabled.
        /// </summary>
        private Image image_enable;                // enable icon
        private Image image_hover;                 // hover icon
        private Image image_select;                // select icon

        /// <summary>
        /// Once set by a left press or the Focus state, it stays set until focus is lost.
        /// </summary>
        private bool bGetFocus;                   // focus status
        /// <summary>
        /// Created lazily on first paint and reused; it is never shown itself, only painted into
        /// this control.
        /// </summary>
        private Button imageButton;                // button to display the icon

        private System.ComponentModel.IContainer components;

        [DefaultValue(typeof(Color), "Black")]
        public Color BackgroundColor
        {
            get { return bgcolor; }
            set
            {
                // The value is only stored; no repaint is requested here.
                if (!bgcolor.Equals(value))
                {
                    bgcolor = value;
                }
            }
        }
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
        [Browsable(true)]
        public Image NormalImage
        {
            get
            {
                return image_nomal;
            }
            set
            {
                image_nomal = value;
            }
        }
        public Image EnableImage
        {
            get
            {
                return image_enable;
            }
            set
            {
                image_enable = value;
            }
        }
        public Image HoverImage
        {
            get
            {
                return image_hover;
            }
            set
            {
                image_hover = value;
            }
        }
        public Image SelectedImage
        {
            get
            {
                return image_select;
            }
            set
            {
                image_select = value;
            }
        }
        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
            set { base.FlatStyle = value; }
        }

        public IXSANIXButtonEx()
        {
            InitializeComponent();

            mouseactiontype = MouseActionType.None;

            // UserPaint makes OnPaint responsible for all drawing, and double buffering avoids
            // flicker when the state changes redraw the control.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // A disabled button shows the disabled image and no focus rectangle.
            if (!Enabled)
            {
                DrawForegroundFromButton(pe, image_enable);
                return;
            }

            switch (mouseactiontype)
            {
                case MouseActionType.None:
                    DrawForegroundFromButton(pe, image_nomal);
                    break;
                case MouseActionType.Hover:
                    DrawForegroundFromButton(pe, image_hover);
                    break;
                case MouseActionType.Click:
                    DrawForegroundFromButton(pe, image_select);
                    break;
                // In the Focus state the normal image is drawn, and the focus rectangle below is
                // painted over it.
                case MouseActionType.Focus:
                    DrawForegroundFromButton(pe, image_nomal);
                    bGetFocus = true;
                    break;
            }
            // Called after the image so the focus rectangle is drawn over it.
            DrawButtonForeground(pe.Graphics);
        }

        // when mouse press down then light
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button switches to the pressed image; base handling runs for every
            // button.
            if (mevent.Button == MouseButtons.Left)
            {
                mouseactiontype = MouseActionType.Click;
                bGetFocus = true;
                Invalidate();
            }

            base.OnMouseDown(mevent);
        }

        // when mouse press up then dim
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Any release returns to Hover, since the pointer is assumed to still be over the
            // button.
            mouseactiontype = MouseActionType.Hover;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        // when mouse is hover then light
        protected override void OnMouseHover(System.EventArgs e)
        {
            mouseactiontype = MouseActionType.Hover;
            Invalidate();
            base.OnMouseHover(e);
        }

        // when mouse enter then light
        protected override void OnMouseEnter(System.EventArgs e)
        {
            mouseactiontype = MouseActionType.Hover;
            Invalidate();
            base.OnMouseEnter(e);
        }

        // when mouse leave then dim
        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Leaving resets to None even when the control still has focus, so the focus rectangle
            // stays only because bGetFocus is still set.
            mouseactiontype = MouseActionType.None;
            Invalidate();
            base.OnMouseLeave(e);
        }

        // when get focus, high light
        protected override void OnGotFocus(System.EventArgs e)
        {
            mouseactiontype = MouseActionType.Focus;
            Invalidate();
            base.OnGotFocus(e);
        }

        // when lost focus, dim
        protected override void OnLostFocus(System.EventArgs e)
        {
            mouseactiontype = MouseActionType.None;
            bGetFocus = false;
            Invalidate();
            base.OnLostFocus(e);
        }

        // draw the icon on button
        private void DrawForegroundFromButton(PaintEventArgs  pevent, Image image)
        {
            // Background, flat style and zero border are set only when the helper is created, so a
            // later BackgroundColor change does not reach it.
            if (imageButton == null)
            {
                imageButton = new System.Windows.Forms.Button();
                // The helper's parent is a control that paints nothing, so it never appears on
                // screen.
                imageButton.Parent = new TransparentControl();
                imageButton.SuspendLayout();

                imageButton.BackColor = BackgroundColor;
                imageButton.FlatAppearance.BorderSize = 0;
                imageButton.FlatStyle = FlatStyle.Flat;
            }
            else
            {
                imageButton.SuspendLayout();
            }

            imageButton.AutoEllipsis = this.AutoEllipsis;
            imageButton.Font = this.Font;
            imageButton.RightToLeft = this.RightToLeft;

            if (image != null)
            {
                Size size = image.Size;
                Image oldImage = imageButton.Image;
                // The source image is copied into a new bitmap of the same size, and the previous
                // copy is disposed. A null image leaves the earlier copy in place.
                imageButton.Image = new Bitmap(size.Width, size.Height);
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
                using (Graphics g = Graphics.FromImage(imageButton.Image))
                {
                    g.DrawImage(image, new Rectangle(0, 0, size.Width, size.Height), 0, 0, size.Width, size.Height, GraphicsUnit.Pixel);
                }
            }

            imageButton.ImageAlign = this.ImageAlign;
            imageButton.ImageIndex = this.ImageIndex;
            imageButton.ImageKey = this.ImageKey;
            imageButton.ImageList = this.ImageList;
            imageButton.Padding = this.Padding;
            imageButton.Size = this.Size;
            imageButton.ForeColor = this.ForegroundColor;
            imageButton.Text = this.Text;
            imageButton.TextAlign = this.TextAlign;
            imageButton.TextImageRelation = this.TextImageRelation;
            imageButton.UseCompatibleTextRendering = this.UseCompatibleTextRendering;
            imageButton.UseMnemonic = this.UseMnemonic;
            imageButton.ResumeLayout();
            // Paints the helper using this control's paint arguments, so its text and image appear
            // on this button's surface.
            InvokePaint(imageButton, pevent);

        }

        // high illumination when focus
        private void DrawButtonForeground(Graphics g)
        {
            if (bGetFocus)
            {
                Rectangle focusRect = ClientRectangle;
                // Shrinking by 4 px on each side keeps the dotted focus rectangle inside the
                // button edge.
                focusRect.Inflate(-4, -4);
                ControlPaint.DrawFocusRectangle(g, focusRect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Name = "IXSANIXButtonEx";
            this.Size = new System.Drawing.Size(89, 28);
            this.ResumeLayout(false);
        }

        // define the action type of button
        private enum MouseActionType
        {
            None = 0,
            Hover,
            Click,
            Focus
        }

        /// <summary>
        /// Overrides both paint methods to do nothing, so the helper button it parents has no
        /// visible host.
        /// </summary>
        private class TransparentControl : Control
        {
            protected override void OnPaintBackground(PaintEventArgs pevent)
            {
                return;
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                return;
            }
        }
    }
}
