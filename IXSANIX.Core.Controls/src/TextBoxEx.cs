using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// A TextBox that, when its border style is FixedSingle, paints its own one-pixel light gray
    /// border over the window edge.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private System.ComponentModel.IContainer components;

        public TextBoxEx()
        {
            InitializeComponent();
        }

        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private extern static IntPtr GetWindowDC(IntPtr hwd);

        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private extern static IntPtr ReleaseDC(IntPtr hwd, IntPtr hdc);

        protected override void WndProc(ref Message m)
        {
            // Default handling runs first, so the border drawn below lands on top of what the
            // control painted.
            base.WndProc(ref m);
            if (m.Msg == 0x0f || m.Msg == 0x133)
            {
                if (this.BorderStyle == BorderStyle.FixedSingle)
                {
                    IntPtr hdc = GetWindowDC(m.HWnd);
                    // A zero handle means no device context was obtained, so nothing is drawn or
                    // released.
                    if(hdc.ToInt32() == 0)
                    {
                        return;
                    }
                    Color bordercolor = Color.FromArgb(180, 180, 180);
                    Pen borderpen = new Pen(bordercolor,1f);
                    Graphics g = Graphics.FromHdc(hdc);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;//利用平滑模式，解决线条锯齿问题，让线条平滑。
                    // Subtracting one keeps the outline inside the window: for a width of 100 the
                    // rectangle spans columns 0 to 99.
                    g.DrawRectangle(borderpen,0,0,this.Width-1, this.Height-1);
                    borderpen.Dispose();
                    // The Graphics built on the device context is disposed before ReleaseDC hands
                    // the context back.
                    g.Dispose();
                    m.Result = IntPtr.Zero;
                    ReleaseDC(m.HWnd, hdc);                    
                }                
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
