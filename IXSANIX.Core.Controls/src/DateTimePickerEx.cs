/*
 * Extends DateTimePicker with an empty state, in which DateTime.MinValue stands for "no date" and
 * the display shows the custom format "0000/00/00" while the real format is kept aside. The Value
 * setter is the only switch between the two states. Delete enters the empty state. A digit key, or
 * closing the drop-down with no mouse button held, leaves it by restoring the saved format and
 * setting today's date. After each painting message, WndProc draws a gray border over the whole
 * window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// 繼承原有的DateTimePicker
    /// 增加一個空值
    /// 按Del鍵時讓日期空白
    /// 在有編輯時讓日期不在為空，系統可以從空白情況下Save時沒問題，
    /// 但是檢視情況時按Del刪除日期就會產生錯誤
    /// 所以要在改變日期時自動去更掉空白狀態
    /// 
    /// PS：選單顯示時會自動判斷按鈕是否按下,如按下不變回非空狀態，
    /// 沒按下表示因單靠右鍵改變日期格式，只要設回上一次格式即可，
    /// 如果是非空狀態不用做任何事情
    /// </summary>
    public class DateTimePickerEx : DateTimePicker
    {
        /// <summary>
        /// These hold the format to restore when the control leaves the empty state; they are saved
        /// only when it enters that state.
        /// </summary>
        private DateTimePickerFormat oldFormat = DateTimePickerFormat.Long;
        private string oldCustomFormat;
        /// <summary>
        /// True while the placeholder is shown; base.Value still holds the last real date, because
        /// the setter never writes MinValue to it.
        /// </summary>
        private bool bIsNull;

        /// <summary>
        /// GetWindowDC returns a device context for the whole window, border included, and WndProc
        /// pairs it with ReleaseDC.
        /// </summary>
        [DllImport("User32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr GetWindowDC(IntPtr hwd);

        [DllImport("User32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr ReleaseDC(IntPtr hwd, IntPtr hdc);

        public DateTimePickerEx()
        {
        }

        public new DateTime Value
        {
            get
            {
                // While empty, reads return DateTime.MinValue, so callers must compare against
                // MinValue rather than read base.Value.
                if (bIsNull)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return base.Value;
                }
            }

            set
            {
                if (value == DateTime.MinValue)
                {
                    // Saving only on the first transition matters: a second MinValue assignment
                    // would otherwise save the "0000/00/00" placeholder as the format to restore.
                    if (!bIsNull)
                    {
                        oldFormat = this.Format;
                        oldCustomFormat = this.CustomFormat;
                        bIsNull = true;
                    }
                    this.Format = DateTimePickerFormat.Custom;
                    this.CustomFormat = "0000/00/00";
                }
                else
                {
                    // The saved format is put back before the date is assigned, so leaving the
                    // empty state and setting a real date happen together.
                    if (bIsNull)
                    {
                        this.Format = oldFormat;
                        this.CustomFormat = oldCustomFormat;
                        bIsNull = false;
                    }

                    base.Value = value;
                }
            }
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            // This acts only when no mouse button is held at close-up. The fields are reset
            // directly, so the Value assignment that follows finds bIsNull false and just sets
            // today's date.
            if (MouseButtons == 0)
            {
                if (bIsNull)
                {
                    Format = oldFormat;
                    CustomFormat = oldCustomFormat;
                    bIsNull = false;
                    Value = System.DateTime.Today;
                }
            }
            base.OnCloseUp(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base handling runs first; Delete then goes through Value, which saves the current
            // format once and shows the placeholder.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                Value = DateTime.MinValue;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Only digits end the empty state, and the digit itself is not put into the date. The
            // value becomes today, and SendWait sends a Right-arrow keystroke and waits until it
            // is processed.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' && bIsNull)
            {
                Format = oldFormat;
                CustomFormat = oldCustomFormat;
                bIsNull = false;
                Value = System.DateTime.Today;
                SendKeys.SendWait("{Right}");
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Default painting runs first so the border is drawn over it.
            base.WndProc(ref m);
            // Trap the WM_PAINT message
            if (m.Msg == 0x0f || m.Msg == 0x133)	//0x0f為WM_PAINT,完成畫圖作業指令
            {
                // A zero DC ends the override without drawing. Otherwise a 2-pixel rectangle of
                // Width by Height+1 is drawn from the window's top-left corner, and the DC is then
                // released.
                IntPtr hwd = GetWindowDC(m.HWnd);
                if (hwd.ToInt32() == 0) return;

                Color color = Color.FromArgb(0xb4, 0xb4, 0xb4);
                Pen pen = new Pen(color, 2.0f);
                Graphics g = Graphics.FromHdc(hwd);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawRectangle(pen, 0, 0, this.Width, this.Height + 1);

                pen.Dispose();
                m.Result = IntPtr.Zero;
                ReleaseDC(m.HWnd, hwd);
            }
        }
    }
}
