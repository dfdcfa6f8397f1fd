/*
 * Searches transport objects for devices by UDN, by type, or for all devices. Discovery is
 * delegated to Discover, and the root description of each found transport is then read to build
 * DeviceClass objects. Each search registers an AbortFind flag in SearchThreads and passes it by
 * reference to Discover, so StopSearch can set every registered flag and cancel running searches.
 * FindByType disposes transports that fail or arrive after an abort, and records their exceptions
 * in the caller's failures list.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using GeneralSources.Logging;
using XDOP;
using XDOP.General;
using XDOP.Search;
using log4net;

namespace XDOPLib
{
  /// <summary>
  /// Mutable cancel flag shared by reference between a search here and Discover.
  /// </summary>
  internal class AbortFind
  {
    public bool Abort;

    public AbortFind(bool abort)
    {
      Abort = abort;
    }
  }

  public class DeviceFinderClass : IDeviceFinder
  {

    private ILog Log;
    List<AbortFind> SearchThreads = new List<AbortFind>();

    public DeviceFinderClass()
    {
      LoggerConfig.configLogger();
      Log = Logger.GetLogger(typeof(DeviceFinderClass));
    }

    /// <summary>
    /// Sets every flag still registered. Searches that already removed their flag are not affected.
    /// </summary>
    public void StopSearch()
    {
      for (int i = 0; i < SearchThreads.Count; i++)
      {
        AbortFind abortfind = SearchThreads[i];
        abortfind.Abort = true;
      }
    }

    /// <summary>
    /// The overloads without a failures parameter pass a local list, so the caller never sees the
    /// collected errors.
    /// </summary>
    public IDevice FindByUDN(String udn, IEnumerable<ITransportObject> xdopcoms, Boolean lazyLoading, bool acceptNewerVersions, ProtocolParameter protocolParameter)
    {
      List<Exception> failures = new List<Exception>();
      return FindByUDN(udn, xdopcoms, ref failures, lazyLoading, acceptNewerVersions, protocolParameter);
    }

    public IDevice FindByUDN(String udn, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, bool lazyLoading, bool acceptNewerVersions, ProtocolParameter protocolParameter)
    {
      AbortFind af = new AbortFind(false);
      SearchThreads.Add(af);
      // Discover returns -1 when no transport produced the device.
      int foundTransportIdentifier = Discover.GetInstance().FindByUdn(udn, xdopcoms, ref failures, acceptNewerVersions, protocolParameter, ref af);

      if (foundTransportIdentifier == -1)
      {
        SearchThreads.Remove(af);
        return null;
      }

      XDOPCore xDOP = XDOPCore.GetInstance();

      // The DeviceList of this root description is scanned for a device whose UDN matches exactly.
      RootDescription rootdesc = (RootDescription)xDOP.GetDescription(foundTransportIdentifier, 0, 0, Description.DescriptionTypes.RootDescription, null, null);

      foreach (RootDescription.Device device in rootdesc.DeviceList)
      {
        try
        {
          if (device.UDN.Equals(udn))
          {
            SearchThreads.Remove(af);
            return new DeviceClass(foundTransportIdentifier, device.DeviceIndex, rootdesc, null, lazyLoading);
          }
          else
            Log.Warn("udn doesn't match searched: " + udn + " found: " + device.UDN);
        }
        catch (Exception e)
        {
          // The exception is recorded and the loop moves to the next device. Null is returned if
          // no device matches.
          failures.Add(e);
          SearchThreads.Remove(af);
        }
      }
      return null;
    }

    public IDevices FindByType(String type, IEnumerable<ITransportObject> xdopcoms, bool lazyLoading, bool acceptNewerVersions, ProtocolParameter protocolParameter)
    {
      List<Exception> failures = new List<Exception>();
      return FindByType(type, xdopcoms, ref failures, lazyLoading, acceptNewerVersions, protocolParameter);
    }

    public IDevices FindByType(string type, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, bool lazyLoading, bool acceptNewerVersions, ProtocolParameter protocolParameter)
    {
      return FindByType(type, xdopcoms, ref failures, lazyLoading, acceptNewerVersions, false, protocolParameter);
    }

    /// <summary>
    /// The flag stays registered only while Discover runs, so StopSearch can abort the search
    /// during that time.
    /// </summary>
    public IDevicesInformation FindAllDevices(IEnumerable<ITransportObject> xdopcoms, ProtocolParameter protocolParameter)
    {
      AbortFind af = new AbortFind(false);
      SearchThreads.Add(af);
      IDevicesInformation result = Discover.GetInstance().FindAllDevices(xdopcoms, protocolParameter, ref af);
      SearchThreads.Remove(af);
      return result;
    }

    public IDevicesInformation FindAllDevices(IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, ProtocolParameter protocolParameter)
    {
      AbortFind af = new AbortFind(false);
      SearchThreads.Add(af);
      IDevicesInformation result = Discover.GetInstance().FindAllDevices(xdopcoms, ref failures, protocolParameter, ref af);
      SearchThreads.Remove(af);
      return result;
    }

    /// <summary>
    /// Searches for the exact version only, accepting neither newer nor older. Every device found
    /// is disposed, and the result only says whether any were found.
    /// </summary>
    public bool TestLevel2(string deviceType, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, ProtocolParameter protocolParameter)
    {
      IDevices devices = FindByType(deviceType, xdopcoms, ref failures, false, false, protocolParameter);
      if (devices != null && devices.Count > 0)
      {
        foreach (DeviceClass dc in devices)
        {
          dc.Dispose();
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Both type strings are split at the last colon into a base and a numeric version. Example:
    /// searching a:b:2 and finding a:b:3 gives equal bases a:b, deviceVersion 2 and foundVersion 3.
    /// That device is accepted with acceptNewerVersions (2 &lt;= 3), rejected with only
    /// acceptOlderVersions, and rejected with neither flag, since exact equality is then required.
    /// A missing colon or a non-numeric version throws, and the catch below records it.
    /// </summary>
    public IDevices FindByType(string type, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, bool lazyLoading, bool acceptNewerVersions, bool acceptOlderVersions, ProtocolParameter protocolParameter)
    {
      AbortFind af = new AbortFind(false);
      bool foundSuitableDevice;
      Dictionary<String, DeviceClass> dcs = new Dictionary<string, DeviceClass>();
      SearchThreads.Add(af);
      int[] transportIdentifiers = Discover.GetInstance().FindByType(type, xdopcoms, ref failures, acceptNewerVersions, acceptOlderVersions, protocolParameter, ref af);

      XDOPCore xDOP = XDOPCore.GetInstance();

      foreach (int transportIdentifier in transportIdentifiers)
      {
        try
        {
          // After StopSearch, the remaining transports are disposed without being inspected.
          if (af.Abort)
          {
            if (transportIdentifier != -1)
              xDOP.DisposeTransportObject(transportIdentifier);
            continue;
          }

          RootDescription rootdesc = (RootDescription)xDOP.GetDescription(transportIdentifier, 0, 0, Description.DescriptionTypes.RootDescription, null, null);

          foreach (RootDescription.Device device in rootdesc.DeviceList)
          {
            if (device.DeviceType.Substring(0, device.DeviceType.LastIndexOf(':')).Equals(type.Substring(0, type.LastIndexOf(':'))))
            {
              foundSuitableDevice = false;

              int deviceVersion;
              int foundVersion;
              if (!int.TryParse(type.Substring(type.LastIndexOf(':') + 1), out deviceVersion))
              {
                throw new XDOPAPIException(1030, "'" + type + "'");
              }
              if (!int.TryParse(device.DeviceType.Substring(device.DeviceType.LastIndexOf(':') + 1), out foundVersion))
              {
                throw new XDOPAPIException(1030, "'" + device.DeviceType + "'");
              }
              // The newer-version check runs first, and the older-version check runs only if that
              // one failed, so a device is added once even when both flags accept it.
              if (acceptNewerVersions && deviceVersion <= foundVersion)
              {
                // Dictionary.Add throws on a repeated UDN; the catch below records that and
                // disposes this transport.
                dcs.Add(device.UDN, new DeviceClass(transportIdentifier, device.DeviceIndex, rootdesc, null, lazyLoading));
                foundSuitableDevice = true;
              }
              if (!foundSuitableDevice)
              {
                if (acceptOlderVersions && deviceVersion >= foundVersion)
                {
                  dcs.Add(device.UDN, new DeviceClass(transportIdentifier, device.DeviceIndex, rootdesc, null, lazyLoading));
                  foundSuitableDevice = true;
                }
              }
              if (!foundSuitableDevice)
              {
                if (!acceptNewerVersions && !acceptOlderVersions)
                {
                  if (deviceVersion == foundVersion)
                  {
                    dcs.Add(device.UDN, new DeviceClass(transportIdentifier, device.DeviceIndex, rootdesc, null, lazyLoading));
                    foundSuitableDevice = true;
                  }
                }
              }
              if (!foundSuitableDevice)
              {
                Log.Warn("type versions doesn't match searched: " + type + " found: " + device.DeviceType);
              }
            }
            else
              Log.Warn("type doesn't match searched: " + type + " found: " + device.DeviceType);
          }
        }
        catch (Exception e)
        {
          // Any error disposes the whole transport and adds the exception to failures, and the
          // loop continues with the next transport.
          if (transportIdentifier != -1)
            xDOP.DisposeTransportObject(transportIdentifier);
          failures.Add(e);
        }
      }
      // Always returns a collection, which is empty when nothing matched.
      return new DevicesClass(dcs);
    }
  }
}
