using System;
using System.Collections.Generic;

using XDOP;

namespace XDOPLib
{
    /// <summary>
    /// Generic interface to search for UPnP-devices
    /// </summary>
    public interface IDeviceFinder
    {
        /// <summary>
        /// Search for a device by his udn.
        /// </summary>
        /// <param name="udn">The udn to search for.</param>
        /// <param name="xdopcoms">Transport objects for enumeration.</param>
        /// <returns>The found device or null.</returns>
        IDevice FindByUDN(string udn, IEnumerable<ITransportObject> xdopcoms, bool lazyLoading, bool acceptNewerVersions, ProtocolParameter protocolParameter);

        /// <summary>
        /// Find a device by his udn.
        /// </summary>
        /// <param name="udn">The udn of the device to find.</param>
        /// <param name="xdopcoms">Transport objects for enumeration.</param>
        /// <param name="failures">A collection of runtime failures.</param>
        /// <returns>The found device or null.</returns>
        IDevice FindByUDN(string udn, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, bool lazyLoading, bool acceptNewerVersions, ProtocolParameter protocolParameter);


        /// <summary>
        /// Search for devices by type.
        /// </summary>
        /// <param name="type">The type to search for.</param>
        /// <param name="xdopcoms">Transport objects for enumeration.</param>
        /// <returns>A collection of matching devices.</returns>
        IDevices FindByType(string type, IEnumerable<ITransportObject> xdopcoms, bool lazyLoading, bool acceptNewerVersions, ProtocolParameter protocolParameter);

        /// <summary>
        /// Search for devices by type.
        /// </summary>
        /// <param name="type">The type to search for.</param>
        /// <param name="xdopcoms">Transport objects for enumeration.</param>
        /// <param name="failures">A collection of runtime failures.</param>
        /// <returns>The A collection of matching devices.</returns>
        IDevices FindByType(string type, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, bool lazyLoading, bool acceptNewerVersions, bool acceptOlderVersions, ProtocolParameter protocolParameter);

        /// <summary>
        ///  Searches all devices without sending any messages. So if a new device is offered, you will notice noting.
        /// </summary>
        /// <param name="xdopcoms">Transport objects for enumeration.</param>
        /// <returns>A collection of information about the available devices.</returns>
        IDevicesInformation FindAllDevices(IEnumerable<ITransportObject> xdopcoms, ProtocolParameter protocolParameter);

        /// <summary>
        /// Searches all devices without sending any messages. So if a new device is offered, you will notice noting.
        /// </summary>
        /// <param name="failures">A collection of runtime failures.</param>
        /// <returns>A collection of information about the available devices.</returns>
        IDevicesInformation FindAllDevices(IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, ProtocolParameter protocolParameter);

        /// <summary>
        /// Cancel searching for services.
        /// </summary>
        void StopSearch();

        /// <summary>
        /// Test a device for compatibility to interface level 2.
        /// </summary>
        /// <param name="deviceType">The device type.</param>
        /// <param name="xdopcoms">Transport objects for enumeration.</param>
        /// <param name="failures">The Failures.</param>
        /// <param name="protocolParameter">The protocol parameter object.</param>
        /// <returns>A value indicating whether the device is compatible with interface level 2.</returns>
        bool TestLevel2(string deviceType, IEnumerable<ITransportObject> xdopcoms, ref List<Exception> failures, ProtocolParameter protocolParameter);
    }
}
