using System.Drawing;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// One line of the printed settings sheet: its text, font and place (nY counts from the top
    /// of the first page).
    /// </summary>
    public class PrintContent
    {
        public string Text;
        public Font font;
        public int nX;
        public int nY;

        public PrintContent(string text, Font font, int nX, int nY)
        {
            this.Text = text;
            this.font = font;
            this.nX = nX;
            this.nY = nY;
        }
    }
}
