using System.Collections.Generic;

namespace XDOPLib
{
    /// <summary>
    /// Collection of found devices.
    /// </summary>
    public interface IDevicesInformation
    {
        /// <summary>
        /// Gets the number of found devices, counting only information entries and not loaded
        /// devices.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the value which indicates if the deviceType is supported.
        /// </summary>
        bool this[string devicetype] { get; }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns>A enumerator for the collection.</returns>
        IEnumerator<IDeviceInformation> GetEnumerator();
    }
}
