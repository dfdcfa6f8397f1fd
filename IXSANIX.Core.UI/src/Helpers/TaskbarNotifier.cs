/*
 * Shows a borderless, topmost notice that slides up from below the primary screen's working area,
 * waits, then slides down and hides. One timer drives a four-state machine: Show sets the texts,
 * step sizes and start place, each tick moves the window, mouse entry pins it up and mouse exit
 * restarts the wait. Painting and clicks both use the skin, the close bitmap and the title and
 * content rectangles that the caller sets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// A notice that rises above the taskbar, stays for a while and goes down again. It is drawn
    /// from a skin bitmap (the transparent colour cut out) with a title, a text and a close button.
    /// </summary>
    public class TaskbarNotifier : Form
    {
        private enum State { Hidden, Appearing, Visible, Disappearing }

        private Bitmap background;
        private Bitmap closeBitmap;
        private Point closeLocation;
        private string titleText = "";
        private string contentText = "";
        private State state = State.Hidden;
        /// <summary>
        /// Pixels moved per 10 ms tick while rising and falling, and the wait in ms; all three are
        /// set in Show.
        /// </summary>
        private int showStep, hideStep, stayTime;
        private readonly Timer timer = new Timer();

        public Font NormalTitleFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        public Font NormalContentFont = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
        public Color NormalTitleColor = Color.Black;
        public Color NormalContentColor = Color.Black;
        /// <summary>
        /// Empty until the caller sets them. An empty rectangle contains no point, so its text gets
        /// no room and its click event never fires.
        /// </summary>
        public Rectangle TitleRectangle;
        public Rectangle ContentRectangle;

        public event EventHandler CloseClick;
        public event EventHandler ContentClick;
        public event EventHandler TitleClick;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            // UserPaint with double buffering lets OnPaint draw the whole window without flicker.
            // 150x116 is only the size until a background bitmap sets it.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(150, 116);
            timer.Tick += Timer_Tick;
        }

        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            background = new Bitmap(image);
            Size = background.Size;
            // Skin pixels of this colour, and any area left unpainted, show through.
            BackColor = transparencyColor;
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            closeBitmap = new Bitmap(image);
            closeBitmap.MakeTransparent(transparencyColor);
            closeLocation = position;
        }

        /// <summary>
        /// Shows the notice: rising for timeToShow ms, staying timeToStay ms, going down timeToHide ms.
        /// </summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            titleText = title;
            contentText = content;
            // Kept at least 1 ms, since a timer interval must be positive.
            stayTime = Math.Max(1, timeToStay);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Height*10/time spreads the height over time/10 ticks. For example, height 116 and
            // 500 ms give 2 px a tick after integer division, so the rise takes 58 ticks, about
            // 580 ms. Times under 10 ms count as 10, and the step is at least 1 px.
            showStep = Math.Max(1, Height * 10 / Math.Max(10, timeToShow));
            hideStep = Math.Max(1, Height * 10 / Math.Max(10, timeToHide));
            // Starts just below the working area, with its right edge 10 px in from the area's.
            Location = new Point(area.Right - Width - 10, area.Bottom);
            state = State.Appearing;
            Invalidate();
            base.Show();
            timer.Interval = 10;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            switch (state)
            {
                case State.Appearing:
                    // Clamps the last step so the window stops exactly at its resting top instead
                    // of passing it.
                    Top = Math.Max(area.Bottom - Height, Top - showStep);
                    if (Top <= area.Bottom - Height)
                    {
                        state = State.Visible;
                        timer.Interval = stayTime;
                    }
                    break;
                // This tick comes once the wait has run out, so the descent begins.
                case State.Visible:
                    state = State.Disappearing;
                    timer.Interval = 10;
                    break;
                case State.Disappearing:
                    Top += hideStep;
                    // Once the window is wholly below the working area, the timer stops so no
                    // further ticks move it.
                    if (Top >= area.Bottom)
                    {
                        timer.Stop();
                        state = State.Hidden;
                        Hide();
                    }
                    break;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The notice stays while the mouse is on it.
            if (state == State.Visible || state == State.Disappearing)
            {
                state = State.Visible;
                Top = Screen.PrimaryScreen.WorkingArea.Bottom - Height;
                timer.Stop();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Restarts the full wait, not what was left of it.
            if (state == State.Visible)
            {
                timer.Interval = stayTime;
                timer.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The close hit area is the first third of the close bitmap, as drawn. It is tested
            // first, so it wins where it overlaps the title or content rectangle.
            if (closeBitmap != null && new Rectangle(closeLocation, new Size(closeBitmap.Width / 3 > 0 ? closeBitmap.Width / 3 : closeBitmap.Width, closeBitmap.Height)).Contains(e.Location))
            {
                timer.Stop();
                Hide();
                CloseClick?.Invoke(this, EventArgs.Empty);
            }
            else if (TitleRectangle.Contains(e.Location))
            {
                TitleClick?.Invoke(this, EventArgs.Empty);
            }
            else if (ContentRectangle.Contains(e.Location))
            {
                ContentClick?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (background != null)
            {
                e.Graphics.DrawImage(background, 0, 0, background.Width, background.Height);
            }
            if (closeBitmap != null)
            {
                // The close bitmap holds three states side by side; the first is the normal one.
                int w = closeBitmap.Width / 3 > 0 ? closeBitmap.Width / 3 : closeBitmap.Width;
                e.Graphics.DrawImage(closeBitmap, new Rectangle(closeLocation, new Size(w, closeBitmap.Height)), new Rectangle(0, 0, w, closeBitmap.Height), GraphicsUnit.Pixel);
            }
            TextRenderer.DrawText(e.Graphics, titleText, NormalTitleFont, TitleRectangle, NormalTitleColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            // The title stays on one line and is cut with an ellipsis; the content wraps and is
            // centred.
            TextRenderer.DrawText(e.Graphics, contentText, NormalContentFont, ContentRectangle, NormalContentColor, TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This form creates the timer, so it disposes of it too.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
