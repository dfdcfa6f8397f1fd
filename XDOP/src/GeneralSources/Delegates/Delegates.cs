/*
 * Declares a delegate type with no arguments and one for enabling a control, plus a static method
 * that matches the second and sets Control.Enabled.
 */
using System.Windows.Forms;

namespace GeneralSources.Delegates
{
    public delegate void DelegateVoid();

    public delegate void DelegateSetControlEnabled(Control control, bool enabled);

    public static class DelegateImplementations
    {
        public static void SetControlEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }
    }
}
