namespace IXSANIX.Core.Data
{
  /// <summary>
  /// Tells the folder scan that a recording has arrived: the receivers call BringEvent and the
  /// scan (AutoMatch) listens to ScanEvent.
  /// </summary>
  public class BringScanEvent
  {
    private static readonly BringScanEvent instance = new BringScanEvent();

    public static BringScanEvent Instance
    {
      get { return instance; }
    }

    public event ScanEventHandler ScanEvent;

    public void BringEvent(object sender)
    {
      ScanEventHandler handler = ScanEvent;
      if (handler != null)
        handler(sender, new ScanEventArgs());
    }
  }
}
