namespace IXSANIX.Core.UI {
  using System.Xml.Serialization;
  using System.Windows.Forms;

  using IXSANIX.Core.Data;
  using IXSANIX.Core.AccessData;

  // 配对事件类型接口委托
  public delegate void MatchedFileEventHandler(object source, MatchedFileEventArgs args);//配对数据查询时，参数为快照数据GUID或者运动心电ID，或者24小时ID，即并通过此事件切换到相应界面
}
