namespace IXSANIX.Core
{
    using System.Windows.Forms;
}
