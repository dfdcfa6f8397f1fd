/*
 * Shows a dial gauge: a needle image is drawn rotated over a dial background inside a child
 * picture box. Setting degree clamps the value to 0–100, turns it into a rotation angle and
 * repaints, and the box's paint handler then draws the needle around the pivot point in center.
 * The pivot is worked out in the constructor from the box's size, so InitializeComponent must run
 * first. Resize handlers hold the control at 203×111.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace IXSANIX.Core.Controls
{
    public class IXSANIXInstrumentBoard : UserControl
    {
        /// <summary>
        /// Needle bitmap; it is drawn in its own frame, rotated about the pivot.
        /// </summary>
        public Image img = Properties.Resources.pointer1;
        private float _degree;
        private float _BoardDegree;
        private PointF _center;
        private System.ComponentModel.IContainer components = null;
        private PictureBox picbox;


        public IXSANIXInstrumentBoard()
        {
            // Double buffering stops flicker when the needle is redrawn on every change.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();
            // With the 202×110 box and integer division this gives (101, 100), ten pixels above
            // the bottom edge.
            _center = new PointF(picbox.Width / 2, picbox.Height-10);
        }

        //初始化角度
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("指针度数"), ]
        public float degree
        {
            get
            {
                return _degree;
            }
            set
            {
                if (value > 100)
                {
                    _degree = 100;
                }
                else if (value < 0)
                {
                    _degree = 0;
                }
                else
                {
                    _degree = value;
                }
                // Maps 0–100 onto a 180° sweep starting at 90°: 0 gives 90°, 50 gives 180°, 100
                // gives 270°.
                _BoardDegree = _degree * 1.8F +90;
                // Passing true also invalidates the picture box, whose Paint event draws the
                // needle.
                this.Invalidate(true);
            }
        }
        [System.ComponentModel.DisplayName("指针的中心点")]
        [System.ComponentModel.Browsable(true)]
        public PointF center
        {
            get
            {
                return _center;
            }
            // No repaint happens here; a new pivot shows at the next paint.
            set
            {
                _center = value;
            }
        }

        private void picbox_Paint(object sender, PaintEventArgs e)
        {
            // Raises this control's own Paint handlers with the box's graphics.
            base.OnPaint(e);
            Graphics g = e.Graphics;                           
            
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;            
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        
            // Moves the origin to the pivot, offset by 2 px, so the rotation below turns about it.
            g.TranslateTransform(_center.X - 2, _center.Y - 2);
            g.RotateTransform(_BoardDegree);            
            // Both offsets use the image width. The height is floor(box height / 1.6); for 110
            // that is 68.
            g.DrawImage(img, new RectangleF(
                new PointF(img.Width / 2 * -1,
                            img.Width / 2 * -1)
                            , new SizeF(img.Width, int.Parse(Math.Floor(picbox.Height / 1.6).ToString()))));            
            g.ResetTransform();
        }

        private void DrawLineWithArrow(Graphics g, Point pt1, Point pt2)
        {
            Pen blackPen = new Pen(Color.Black);
            blackPen.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(blackPen, pt1, pt2);
        }
        /// <summary>
        /// Builds a seven-point arrow pointing up (negative y) from the origin. For lineLength 100
        /// and lineWidth 10, the shaft runs to y = -86, the head widens to ±10 and the tip is at
        /// -100.
        /// </summary>
        private void DrawLineWithArrow(Graphics g, float angle, float lineWidth, float lineLength,
            PointF startPoint, Color lineColor, Color outLineColor)
        {
            //这里以箭头为0 为单位。
            float fletchHeight = 0.14f * lineLength;
            PointF[] arrowPoints = new PointF[7] 
               {
                   new PointF(   -lineWidth/2,   0),  //点a
                   new PointF(lineWidth/2,      0),   //点b
                   new PointF(lineWidth/2,       -(lineLength-fletchHeight)),//点c
                   new PointF(lineWidth/2+lineWidth*0.5f, -(lineLength-fletchHeight)),//点 d
                   new PointF(0,        -lineLength),   //点e
                   new PointF(-(lineWidth/2+lineWidth*0.5f),  -(lineLength-fletchHeight)),//点f
                   new PointF( -lineWidth/2,              -(lineLength-fletchHeight)),  //点g
               };

            GraphicsPath drawPath = new GraphicsPath();
            drawPath.AddPolygon(arrowPoints);
            PathGradientBrush pathBrush = new PathGradientBrush(drawPath);

            pathBrush.CenterColor = Color.White;//中心点改为白色。
            pathBrush.SurroundColors = new Color[] { lineColor };


            // Focus scale (0, 1) stretches the white centre into a vertical band.
            pathBrush.FocusScales = new PointF(0, 1);

            pathBrush.CenterPoint = new PointF(-lineWidth / 2 * 0.4f,  -lineLength / 2);
            g.FillPath(pathBrush, drawPath);

            g.DrawPath(new Pen(outLineColor), drawPath);
            // Clears any transform the caller set on g.
            g.ResetTransform();

            //释放资源
            pathBrush.Dispose();
            drawPath.Dispose();
        }

        private void picbox_Resize(object sender, EventArgs e)
        {

        }

        private void IXSANIXInstrumentBoard_Resize(object sender, EventArgs e)
        {
            // The size is forced back on every resize; setting the same size again makes no
            // further change.
            this.Size = new Size(203, 111);
        }

        private void IXSANIXInstrumentBoard_SizeChanged(object sender, EventArgs e)
        {
            this.Size = new Size(203, 111);
        }

        /// <summary>
        /// components stays null unless set elsewhere, so only the base disposal runs in that case.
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
            this.picbox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
            this.SuspendLayout();
            // 
            // picbox
            // 
            this.picbox.BackColor = System.Drawing.Color.Transparent;
            this.picbox.BackgroundImage = global::IXSANIX.Core.Controls.Properties.Resources.InstrumentBoard;
            this.picbox.Location = new System.Drawing.Point(0, 0);
            this.picbox.Name = "picbox";
            this.picbox.Size = new System.Drawing.Size(202, 110);
            this.picbox.TabIndex = 3;
            this.picbox.TabStop = false;
            this.picbox.Resize += new System.EventHandler(this.picbox_Resize);
            this.picbox.Paint += new System.Windows.Forms.PaintEventHandler(this.picbox_Paint);
            // 
            // IXSANIXInstrumentBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picbox);
            this.Name = "IXSANIXInstrumentBoard";
            this.Size = new System.Drawing.Size(203, 111);
            this.Resize += new System.EventHandler(this.IXSANIXInstrumentBoard_Resize);
            this.SizeChanged += new System.EventHandler(this.IXSANIXInstrumentBoard_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
