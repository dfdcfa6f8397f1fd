/*
 * Wraps a dictionary of devices keyed by UDN as an IDevices collection. The indexer looks a device
 * up by UDN, enumeration yields the DeviceClass values, and Count reports the number of entries.
 * The dictionary passed to the constructor is kept by reference, so later changes to it show
 * through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using XDOP;

namespace XDOPLib
{
    [Serializable]
    internal class DevicesClass : IDevices
    {
        private Dictionary<string, DeviceClass> MyDevices;

        internal DevicesClass(Dictionary<string, DeviceClass> devices)
        {
            MyDevices = devices;
        }

        #region IDevices Members

        // key ist der String der Variable UDN
        public IDevice this[string deviceUDN]
        {
            get
            {
                try
                {
                    // Any failure of the lookup is rethrown as XDOPAPIException 1064 carrying the
                    // requested UDN. That includes a KeyNotFoundException for an unknown UDN and
                    // an ArgumentNullException for a null key.
                    return MyDevices[deviceUDN];
                }
                catch (Exception)
                {
                    throw new XDOPAPIException(1064, deviceUDN);
                }
            }
        }
        #endregion
         
        #region IEnumerable Members

        public IEnumerator GetEnumerator()
    	{
    		return MyDevices.Values.GetEnumerator();	
    	}

        public int Count
        {
            get
            {
                return MyDevices.Count;
            }
        }
        #endregion
    }
}
