/*
 * Pairs a scan handler delegate with its argument class.
 */
namespace IXSANIX.Core.Data
{
  /// <summary>
  /// 扫描文件事件委托
  /// </summary>
  public delegate void ScanEventHandler(object source, ScanEventArgs args);

  /// <summary>
  /// Adds no members beyond EventArgs.
  /// </summary>
  public class ScanEventArgs : System.EventArgs
  {
  }
}
