using System;
using XDOP;

namespace XDOPLib
{
    /// <summary>
    /// Interface for device devices
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// If the IDevice was found automatically with the IAdapter.SearchDevices method a full description will not exist.
        /// This method will load all the description information that is needed.If necessary, it will connect the adapter.
        /// If the Aadpater is not already connected,the XDOP Adapters will be connected,queried and disconnected until the 
        /// device was found .This can take some time, because there is a timeout for Adapters that don't answer.
        /// </summary>
        void LoadDevice();

        DeviceDescription DeviceDescription
        {
            get;
        }

        /// <summary>
        /// Disposes the IDevice instance and clears all internal delegates that were registered at IDevice instances. 
        /// Please use this Method instead of the IEntity.Dispose method because the IDevice.Dispose method is more 
        /// detailed.
        /// </summary>
        void Dispose();

        /// <summary>
        /// If the XDOP Adapter is auto connecting this will provide current connection status (ConnectionOK, 
        /// ConnectionLost,DeviceNotFound,ReconnectInProgress)
        /// </summary>
        XDOP.ConnectionStatus CurrentConnectionStatus
        {
            get;
        }

        /// <summary>
        /// Get the protocol parameter which is used at the transport channel (device)to exchange XDOP messages
        /// </summary>
        /// <returns>Protocol parameter</returns>
        ProtocolParameter GetProtocolParameter();

        /// <summary>
        /// Get the transport object of the XDOP adapter
        /// </summary>
        /// <returns></returns>
        ITransportObject GetTransportObject();

        /// <summary>
        /// If XDOP Adapter is auto connecting this will take down the physical connection. Reconnect will be done the next 
        /// time a concurrently degenerated connection is needed.On SOAP Channel this actually frees the currently used ports. 
        /// On COM devices connection only is taken down if no other requests are active.
        /// </summary>
        void ResetConnection();

        /// <summary>
        /// This property must be true before action calling is possible (remote method invokation).Properties and their available values can be made by using IService.
        /// </summary>
        bool DeviceLoaded
        {
            get;
        }

        /// <summary>
        /// Internal Property
        /// </summary>
        string EPC
        {
            get;
        }

        /// <summary>
        /// provides services that exist at this device
        /// </summary>
        IServices Services
        {
            get;
        }


        /// <summary>
        /// provides device that exist as children of this device.
        /// </summary>
        IDevices Children
        {
            get;
        }

        /// <summary>
        /// The internal description of the device. The LoadDevice() method must be called first or exception will be thrown.
        /// </summary>
        string Description
        {
            get;

        }

        /// <summary>
        /// Device Trivial Name
        /// </summary>
        string FriendlyName
        {
            get;
        }

        /// <summary>
        /// Whether the device has children
        /// </summary>
        bool HasChildren
        {
            get;
        }

        /// <summary>True if the device does not have any parents.</summary>
        bool IsRootDevice
        {
            get;
        }



        /// <summary>
        /// Name of the device manufacturer
        /// </summary>
        string ManufacturerName
        {
            get;
        }


        /// <summary>
        /// Url for Device manufacturer
        /// </summary>
        string ManufacturerURL
        {
            get;
        }
        /// <summary>
        /// Model name of the device
        /// </summary>
        string ModelName
        {
            get;
        }


        /// <summary>
        /// Model number of the device
        /// </summary>
        string ModelNumber
        {
            get;
        }
        /// <summary>
        /// URL for the Device model
        /// </summary>
        string ModelURL
        {
            get;
        }
        /// <summary>
        /// Returns the parent device,If IDevice doesn't have a parent(IDevice is a root device) null will be returned.
        /// </summary>
        IDevice ParentDevice
        {
            get;
        }
        /// <summary>
        /// Returns the root device of the current device.If the curren device is the root it returns itself
        /// </summary>
        IDevice RootDevice
        {
            get;
        }
        /// <summary>
        /// Serial Number of Device
        /// </summary>
        string SerialNumber
        {
            get;
        }
        /// <summary>
        /// Device type which id represented by the given IDevice Object
        /// </summary>
        string Type
        {
            get;
        }
        /// <summary>
        /// Universal Device Name  (UDN)  is unique for each IDevice.
        /// </summary>
        string UniqueDeviceName
        {
            get;
        }
    }
}
