/*
 * Read-only pair of a device type string and a UDN, exposed through IDeviceInformation and fixed
 * at construction.
 */
namespace XDOPLib
{
  using GeneralSources.Logging;
  using log4net;


  using XDOP.General;
  using XDOP;
  using XDOP.Search;
  using System.Net.Sockets;




  internal class DeviceInformation : IDeviceInformation
    {
    private string MyUDN;
    private string MyDeviceType;

    public DeviceInformation(string deviceType, string udn)
    {
      MyDeviceType = deviceType;
      MyUDN = udn;
    }

    public string DeviceType
    {
      get { return MyDeviceType; }
    }

    public string UDN
    {
      get { return MyUDN; }
    }
  
  }
}
