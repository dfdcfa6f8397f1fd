namespace IXSANIX.Core.Data
{
  /// <summary>
  /// 下载文件进度变化事件
  /// </summary>
  public delegate void DownloadProgessEventHandler(object source, DownloadProgessChangedEventArgs args);

  /// <summary>
  /// 下载文件完成事件
  /// </summary>
  public delegate void DownloadFileCompletedEventhandler();



}
