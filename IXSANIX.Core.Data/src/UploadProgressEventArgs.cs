using System.Net;

namespace IXSANIX.Core.Data
{
  /// <summary>
  /// 上传进度变化委托
  /// </summary>
  public delegate void UploadFileProgessEventHandler(object source, UploadProgressChangedEventArgs args);

  /// <summary>
  /// 上传文件完成事件
  /// </summary>
  public delegate void UploadFileCompletedEventHandler();
}
