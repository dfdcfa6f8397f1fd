/*
 * Carries upload progress for UploadToFtpProgessEventHandler as EventArgs: a received/total byte
 * pair and a current/total number pair. Each property is a plain get/set with no check, so
 * received may exceed total.
 */
using System;

namespace IXSANIX.Core.Data
{
  /// <summary>
  /// 上传文件到Ftp进度变化事件
  /// </summary>
  public delegate void UploadToFtpProgessEventHandler(object source, UploadToFtpProgressEventArgs args);

  /// <summary>
  /// 上传文件到Ftp进度
  /// </summary>
  public class UploadToFtpProgressEventArgs : EventArgs
  {
    private int currentNumber;

    private int totalNumber;

    /// <summary>
    /// Byte counts are long, so totals beyond the int range still fit.
    /// </summary>
    private long received;

    private long total;

    public long BytesReceived
    {
      get
      {
        return received;
      }
      set
      {
        received = value;
      }
    }

    public long TotalBytesToReceive
    {
      get
      {
        return total;
      }
      set
      {
        total = value;
      }
    }

    public int CurrentNumber
    {
      get
      {
        return currentNumber;
      }
      set
      {
        currentNumber = value;
      }
    }

    public int TotalNumber
    {
      get
      {
        return totalNumber;
      }
      set
      {
        totalNumber = value;
      }
    }
  }

}
