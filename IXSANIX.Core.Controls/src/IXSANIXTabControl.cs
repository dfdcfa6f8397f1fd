using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Tab control whose tabs, when IsPaint is set, are drawn from the skin's TabControlSkin:
    /// background image or colour (normal or selected), text colour and border colour.
    /// </summary>
    public class IXSANIXTabControl : TabControl
    {
        private bool isPaint;

        public bool IsPaint
        {
            get { return isPaint; }
            set
            {
                isPaint = value;
                this.DrawMode = value ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (!isPaint || e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }
            TabControlEx skin = ControlsSkin.GetInstance != null ? ControlsSkin.GetInstance.TabControlSkin : new TabControlEx();
            bool selected = e.Index == SelectedIndex;
            Rectangle r = GetTabRect(e.Index);
            Bitmap image = selected ? skin.SelectedBgImage : skin.NormalBgImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, r);
            }
            else
            {
                Color bg = selected ? skin.SelectedBgColor : skin.NormalBgColor;
                using (SolidBrush brush = new SolidBrush(bg.IsEmpty ? SystemColors.Control : bg))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
            }
            Color border = skin.BorderColor.IsEmpty ? SystemColors.ControlDark : skin.BorderColor;
            using (Pen pen = new Pen(border))
            {
                e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            Color text = selected ? skin.SelectedTextColor : skin.TextColor;
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, r, text.IsEmpty ? SystemColors.ControlText : text,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
