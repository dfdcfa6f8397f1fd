namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Shows the start picture (SplashScreenForm) on its own thread until the program closes it.
    /// </summary>
    public static class SplashScreen
    {
        private static readonly object sync = new object();
        private static SplashScreenForm form;
        private static bool closeRequested;

        /// <summary>
        /// The body of the splash thread: runs the form's message loop until CloseSplashScreen.
        /// </summary>
        public static void ShowSplashScreen()
        {
            SplashScreenForm current;
            lock (sync)
            {
                closeRequested = false;
                current = form = new SplashScreenForm();
            }
            // A close asked for while the window was still being made is done once it shows.
            current.Shown += (s, e) => { if (closeRequested) current.CloseSplashScreen(); };
            current.ShowSplashScreen();
        }

        public static void CloseSplashScreen()
        {
            SplashScreenForm current;
            lock (sync)
            {
                closeRequested = true;
                current = form;
                form = null;
            }
            if (current != null && current.IsHandleCreated)
            {
                current.CloseSplashScreen();
            }
        }
    }
}
