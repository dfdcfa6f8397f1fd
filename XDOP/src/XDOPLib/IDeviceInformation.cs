namespace XDOPLib
{
    /// <summary>
    /// Information about one found device, identified by its UDN and its device type.
    /// </summary>
    public interface IDeviceInformation
    {
        /// <summary>
        /// Gets the UDN of the device.
        /// <remarks>
        /// The UDN is an unique address for the device.
        /// </remarks>
        /// </summary>
        string UDN { get; }

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        string DeviceType { get; }
    }
}
