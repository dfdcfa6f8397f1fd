using System;

namespace IXSANIX.Core.Controls.Event
{
    /// <summary>
    /// Data error of an IXSANIXBindingNavigator's source (see its NavigatorDataErrorEventHandler).
    /// </summary>
    public class NavigatorDataErrorEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }
}
