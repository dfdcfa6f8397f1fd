/*
 * Builds the device tree for one transport identifier. The constructor resets the connection once
 * per transport, loads the device description, builds and checks a service object per listed
 * service, and, for the root device (index 0), builds a child for every other device in the root
 * description. The connection status is marked connected only after all of that succeeds; a
 * connection timeout starts a background purge before the error is rethrown. Most properties read
 * the description, and transport operations go through the XDOPCore singleton by identifier.
 */
using System.Collections.Generic;
using System.Threading;
using GeneralSources.Logging;
using log4net;

using XDOP;
using XDOP.DataTypes;

namespace XDOPLib
{
  [System.Serializable()]
  internal class DeviceClass : IDevice
  {
    private int MyTransportIdentifier;
    private int MyDeviceIndex;
    private IDevices MyChildren;
    private IDevice MyRootDevice;
    private ILog Log;
    private IServices MyServiceList;
    private Thread MyPurgeThread;
    internal DeviceDescription MyDeviceDescription;

    public ConnectionStatus CurrentConnectionStatus
    {
      get
      {
        return ProtocolEngine.GetInstance().GetConnectionStatus( MyTransportIdentifier );
      }
    }

    internal DeviceClass( int transportIdentifier, int deviceIndex, RootDescription rootdescription, IDevice rootDevice, bool lazyLoading )
    {
      LoggerConfig.configLogger();
      Log = Logger.GetLogger( typeof( DeviceClass ) );
      try
      {
        XDOPCore core = XDOPCore.GetInstance();
        ITransportObject transport = core.GetTransportObject( transportIdentifier );

        // The flag is shared by every device on the same transport, so only the first constructed
        // instance resets; it is set before the reset, so a failing reset is not retried.
        if( !core.GetConnectionStatus( transportIdentifier ).InitialConnectionResetDone )
        {
          core.GetConnectionStatus( transportIdentifier ).InitialConnectionResetDone = true;
          core.ResetConnection( transportIdentifier );
        }

        MyRootDevice = rootDevice;
        // A non-root device built without a root creates its own root, whose constructor builds a
        // separate child instance for every non-zero device, this index included.
        if( MyRootDevice == null && deviceIndex != 0 )
        {
          MyRootDevice = new DeviceClass( transportIdentifier, 0, rootdescription, null, lazyLoading );
        }

        MyTransportIdentifier = transportIdentifier;
        MyDeviceIndex = deviceIndex;
        MyDeviceDescription = (DeviceDescription)core.GetDescription( transportIdentifier, deviceIndex, 0, XDOP.Description.DescriptionTypes.DeviceDescription, null, null );

        Dictionary<string, ServiceClass> servicelist = new Dictionary<string, ServiceClass>();
        ServiceClass service;
        foreach( DeviceDescription.Service serv in MyDeviceDescription.ServiceList )
        {
          service = new ServiceClass( this, serv, MyTransportIdentifier, MyDeviceIndex, serv.ServiceIndex, lazyLoading, serv.ServiceUTV );

          // Each service's reported type and id must match the description, otherwise error 1062
          // or 1063 ends construction.
          if( !service.ServiceTypeIdentifier.Equals( serv.ServiceType ) )
          {
            throw new XDOPAPIException( 1062, "expcected: " + serv.ServiceType + ", was: " + service.ServiceTypeIdentifier );
          }

          if( !service.Id.Equals( serv.ServiceId ) )
          {
            throw new XDOPAPIException( 1063, "expcected: " + serv.ServiceId + ", was: " + service.Id );
          }

          // Dictionary.Add throws on a duplicate ServiceId; the child list at the UDN level
          // behaves the same way.
          servicelist.Add( serv.ServiceId, service );
        }
        MyServiceList = new ServicesClass( servicelist );

        // Devices other than the root always get an empty child collection, so HasChildren is
        // false for them.
        if( MyDeviceIndex > 0 )
        {
          MyChildren = new DevicesClass( new Dictionary<string, DeviceClass>() );
        }
        else
        {
          Dictionary<string, DeviceClass> childList = new Dictionary<string, DeviceClass>();

          foreach( RootDescription.Device device in rootdescription.DeviceList )
          {
            if( device.DeviceIndex != 0 )
            {
              childList.Add( device.UDN, new DeviceClass( MyTransportIdentifier, device.DeviceIndex, rootdescription, this, lazyLoading ) );
            }
          }

          MyChildren = new DevicesClass( childList );
        }

        // Reached only when all services and children were built, so a failure leaves the earlier
        // status unchanged.
        ConnectionStatus conStat = ProtocolEngine.GetInstance().GetConnectionStatus( MyTransportIdentifier );
        conStat.Status = ConnectionStatus.ConnectionStatusFlag.ConnectedToDevice;

      }
      catch( ConnectionException conExc )
      {
        Log.Error( conExc );
        if( conExc.ErrorCode.Equals( ConnectionException.ErrorCodes.ConnectionTimeoutOccured ) )
        {
          // On a timeout a purge thread runs against this transport, and then the exception is
          // rethrown, so construction still fails.
          if( MyPurgeThread == null )
          {
            MyPurgeThread = new Thread( PurgeServiceConnection );
            MyPurgeThread.Start();
          }
        }
        throw conExc;
      }
    }

    public IDevices Children
    {
      get
      {
        return MyChildren;
      }
    }

    public DeviceDescription DeviceDescription
    {
      get
      {
        return MyDeviceDescription;
      }
    }

    public string Description
    {
      get
      {
        return MyDeviceDescription.ModelDescription;
      }
    }

    public string FriendlyName
    {
      get
      {
        return MyDeviceDescription.FriendlyName;
      }
    }

    public bool HasChildren
    {
      get
      {
        // For a non-root device this is always false, since its children collection is empty.
        return MyChildren.Count > 0;
      }
    }

    public bool IsRootDevice
    {
      get
      {
        return MyDeviceIndex == 0;
      }
    }

    public string ManufacturerName
    {
      get
      {
        return MyDeviceDescription.Manufacturer;
      }
    }

    public string ManufacturerURL
    {
      get
      {
        return MyDeviceDescription.ManufacturerURL;
      }
    }

    public string ModelName
    {
      get
      {
        return MyDeviceDescription.ModelName;
      }
    }

    public string ModelNumber
    {
      get
      {
        return MyDeviceDescription.ModelNumber;
      }
    }

    public string ModelURL
    {
      get
      {
        return MyDeviceDescription.ModelURL;
      }
    }

    /// <summary>
    /// Returns the same object as RootDevice; for the root itself that is null.
    /// </summary>
    public IDevice ParentDevice
    {
      get
      {
        return MyRootDevice;
      }
    }

    public IDevice RootDevice
    {
      get
      {
        return MyRootDevice;
      }
    }

    public string SerialNumber
    {
      get
      {
        return MyDeviceDescription.SerialNumber;
      }
    }

    public IServices Services
    {
      get
      {
        return MyServiceList;
      }
    }

    public string Type
    {
      get
      {
        return MyDeviceDescription.DeviceType;
      }
    }

    public string UniqueDeviceName
    {
      get
      {
        return MyDeviceDescription.UDN;
      }
    }

    public string EPC
    {
      get
      {
        return MyDeviceDescription.EPC;
      }
    }

    /// <summary>
    /// Disposes the transport for this identifier, which the root and every child built from it
    /// also use.
    /// </summary>
    public void Dispose()
    {
      XDOPCore core = XDOPCore.GetInstance();
      core.DisposeTransportObject( MyTransportIdentifier );
    }

    public ITransportObject GetTransportObject()
    {
      XDOPCore core = XDOPCore.GetInstance();
      return core.GetTransportObject( MyTransportIdentifier );
    }

    public ProtocolParameter GetProtocolParameter()
    {
      XDOPCore core = XDOPCore.GetInstance();
      return core.GetProtocolParameter( MyTransportIdentifier );
    }

    public void ResetConnection()
    {
      XDOPCore core = XDOPCore.GetInstance();
      core.ResetConnection( MyTransportIdentifier );
    }

    public void LoadDevice()
    {
      foreach( ServiceClass serv in MyServiceList )
      {
        serv.LoadService();
      }
    }

    public bool DeviceLoaded
    {
      get
      {
        // True when every service reports loaded, and also true when there are no services.
        foreach( ServiceClass serv in MyServiceList )
        {
          if( !serv.ServiceLoaded )
          {
            return false;
          }
        }
        return true;
      }
    }


    /// <summary>
    /// Each pass calls Purge on the transport. The loop stops when a purge reports done, when the
    /// transport reports ObjectDisposed, or after three passes. MyPurgeThread is cleared on every
    /// exit so a later timeout can start a new thread.
    /// </summary>
    private void PurgeServiceConnection()
    {
      bool done = false;
      for( int i = 0; i < 3; i++ )
      {
        System.Console.Out.WriteLine( "Start Purging number : " + i );
        try
        {
          done = XDOPCore.GetInstance().Purge( MyTransportIdentifier );
        }
        catch( System.Exception e )
        {
          Log.Error( e );
          System.Console.Out.WriteLine( "Purging number : " + i + " failed with exception" + e.Message );
          done = false;
          // Once the transport is disposed, further purge attempts are pointless, so the thread
          // ends at once.
          if( ( e is ConnectionException ) && ( (ConnectionException)e ).ErrorCode == ConnectionException.ErrorCodes.ObjectDisposed )
          {
            MyPurgeThread = null;
            return;
          }
        }

        if( done )
        {
          System.Console.Out.WriteLine( "Purging number : " + i + " done" );
          MyPurgeThread = null;
          return;
        }
        else
        {
          System.Console.Out.WriteLine( "Purging number : " + i + "failed" );
        }
      }
      MyPurgeThread = null;
    }
  }
}
