using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Tree view of the search panel's file list; the callers use only TreeView members.
    /// </summary>
    public class IXSANIXTreeView : TreeView
    {
    }
}
