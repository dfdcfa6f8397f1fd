/*
 * Fills a FLASHWINFO and calls the Win32 FlashWindowEx through Flash, which both public methods
 * share. Flash returns false instead of throwing when the form has no window handle or user32
 * lacks the function.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Flashes a window's taskbar button until it is stopped.
    /// </summary>
    public static class FlashWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_STOP = 0;
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        private static bool Flash(Form form, uint flags)
        {
            if (form == null || !form.IsHandleCreated)
            {
                return false;
            }
            FLASHWINFO info = new FLASHWINFO();
            // FlashWindowEx requires cbSize to hold the struct's size; dwTimeout stays 0, which
            // uses the system cursor blink rate.
            info.cbSize = (uint)Marshal.SizeOf(typeof(FLASHWINFO));
            info.hwnd = form.Handle;
            info.dwFlags = flags;
            info.uCount = uint.MaxValue;
            try
            {
                return FlashWindowEx(ref info);
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        public static bool Start(Form form)
        {
            // FLASHW_ALL flashes both the caption and the taskbar button, and FLASHW_TIMERNOFG
            // keeps it flashing until the window comes to the foreground, with uCount at its
            // maximum.
            return Flash(form, FLASHW_ALL | FLASHW_TIMERNOFG);
        }

        public static bool Stop(Form form)
        {
            return Flash(form, FLASHW_STOP);
        }
    }
}
