/*
 * Attaches a tooltip to a control only when the given text, measured in the given font, is wider
 * than the control, so text that fits gets no tooltip.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 界面公共方法
    /// </summary>
    public class UIHelper
    {
        /// <summary>
        /// 控件文本完全显示则不显示Tooltip
        /// </summary>
        /// <param name="tipCtrl"></param>
        /// <param name="ctrl"></param>
        /// <param name="textShow"></param>
        /// <param name="tipInfo"></param>
        /// <param name="ctrlFnt"></param>
        public static void SetControlTooptipWhenCanShowAllText(ToolTip tipCtrl, Control ctrl, string textShow, string tipInfo, Font ctrlFnt)
        {
            try
            {
                // Only width is compared, and when the text fits no call is made, so any earlier
                // tooltip stays; any exception is swallowed.
                if (TextRenderer.MeasureText(textShow, ctrlFnt).Width > ctrl.Width)
                {
                    tipCtrl.SetToolTip(ctrl, tipInfo);
                }
            }
            catch
            { 
            }
        }
    }
}
