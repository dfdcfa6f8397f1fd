namespace IXSANIX.Core.UI {
  using IXSANIX.Core.AccessData;

  /// <summary>
  /// Takes no arguments and returns nothing, so handlers get no match data.
  /// </summary>
  public delegate void MatchRefreshEventHandler();//配对过程委托
}
