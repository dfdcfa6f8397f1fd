/*
 * Internal message that holds a service index and a device index, both zero or greater.
 * makeMessage builds it by parsing received text, and it can never be sent.
 */
namespace XDOP.DataTypes
{
  using System;
  using XDOP.General;

  /// <summary>
  /// Class for internal use
  /// </summary>
  internal class InternalInitialEventExpectedMessage : XDOPMessage
  {

    private int MyServiceIndex;
    public int ServiceIndex
    {
      get { return MyServiceIndex; }
    }

    private int MyDeviceIndex;
    public int DeviceIndex
    {
      get { return MyDeviceIndex; }
    }

    internal InternalInitialEventExpectedMessage(int serviceIndex, int deviceIndex)
    {
      if (deviceIndex < 0 || serviceIndex < 0)
      {
        throw new InvalidArgumentException("Index must be 0 or positiv");
      }
      MyServiceIndex = serviceIndex;
      MyDeviceIndex = deviceIndex;
    }

    /// <summary>
    /// Both indices start at -1 and getServiceAndDeviceIndex fills them in. If either one is still
    /// negative, the constructor throws. XDOPException types pass through unchanged, and any other
    /// exception is wrapped in XDOPAPIException code 1001.
    /// </summary>
    internal static XDOPMessage makeMessage(string message)
    {
      try
      {

        int serviceIndex = -1;
        int deviceIndex = -1;

        getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

        return new InternalInitialEventExpectedMessage(serviceIndex, deviceIndex);
      }
      catch (Exception e)
      {
        if (!(e is XDOPException))
          throw new XDOPAPIException(1001, e);
        else
          throw e;
      }
    }


    /// <summary>
    /// Always throws MessageNotSendable.
    /// </summary>
    internal override string ToString(bool sendDefaultIndices)
    {
      throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotSendable);
    }
  }
}
