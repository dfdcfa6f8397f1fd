using System;
using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Carried by TextInvalidEvent: the field (TextBoxRegex or ComboBoxRegex) that was checked.
    /// </summary>
    public class TextInvalidEventArgs : EventArgs
    {
        public Control ErrorControl { get; set; }
    }
}
