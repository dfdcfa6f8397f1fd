using System.Collections;

namespace XDOPLib
{
    /// <summary>
    /// Collection of devices.
    /// </summary>
    public interface IDevices
    {
        /// <summary>
        /// Gets the <code>XDOPLib.IDevice</code> that matches the given UDN.
        /// </summary>
        IDevice this[string deviceUDN]
        {
            // Looked up by the device UDN, not by position, so the key must match an UDN of a
            // loaded device.
            get;
        }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns>A enumerator for the collection.</returns>
        IEnumerator GetEnumerator();

        /// <summary>
        /// Gets a value indicating how many devices are loaded.
        /// </summary>
        int Count { get; }
    }
}
