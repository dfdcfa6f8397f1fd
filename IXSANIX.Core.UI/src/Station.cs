namespace IXSANIX.Core.UI
{
  using IXSANIX.Core.Data;
}
