using System;
using System.Collections.Generic;

namespace XDOPLib
{
    /// <summary>
    /// Collection of deviceInformations
    /// </summary>
    public class DevicesInformation : IDevicesInformation
    {
        /// <summary>
        /// Kept by reference, so later changes to the passed collection show through Count and the
        /// indexer.
        /// </summary>
        private ICollection<IDeviceInformation> MyDevices;

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>enumerator</returns>
        public IEnumerator<IDeviceInformation> GetEnumerator()
        {
            return (MyDevices.GetEnumerator()); 
        }

        /// <summary>Gets number of elements contained in the collection.</summary>
        /// <value> The number of elements contained in the collection</value>
        public int Count
        {
            get { return (MyDevices.Count); }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="devices">all offered devices</param>
        public DevicesInformation(ICollection<IDeviceInformation> devices)
        {
            this.MyDevices = devices;
        }

        /// <summary>True if DeviceInformation of specific type is present, otherwise false</summary>
        /// <value>presence of DeviceInformation of specific devicetype</value>
        public bool this[string devicetype]
        {
            // Linear search with ordinal string equality, case sensitive; a null devicetype
            // matches only devices whose type is null.
            get
            {
                foreach (IDeviceInformation mydevice in MyDevices)
                {
                    if (mydevice.DeviceType == devicetype)
                    {
                        return (true);
                    }
                }
                return (false);
            }
        }
    }
}
