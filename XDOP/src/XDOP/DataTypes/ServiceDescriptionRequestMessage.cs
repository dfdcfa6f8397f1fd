/*
 * Represents a request for a service description: "*D2" with optional service and device indices
 * and vendor extensions. ToString writes it, leaving out a zero index unless sendDefaultIndices is
 * set. makeMessage takes the indices from the inherited getServiceAndDeviceIndex. It collects
 * vendor extensions starting at the first '*' whose next character is not a KnownUpperChars value.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace XDOP.DataTypes
{
    class ServiceDescriptionRequestMessage : DescriptionRequestMessage
    {
        private int MyDeviceIndex;

        public int DeviceIndex
        {
            get { return MyDeviceIndex; }
        }

        private int MyServiceIndex;

        public int ServiceIndex
        {
            get { return MyServiceIndex; }
        }

        public ServiceDescriptionRequestMessage(int serviceIndex, int deviceIndex, List<VendorExtension> vendorExtensions)
        {
            if (deviceIndex < 0 || serviceIndex < 0) throw new InvalidArgumentException("Index must be 0 or positiv");
            MyServiceIndex = serviceIndex;
            MyDeviceIndex = deviceIndex;
            MyVendorExtensions = vendorExtensions;
        }

        internal override string ToString(bool sendDefaultIndices)
        {
            StringBuilder erg = new StringBuilder();
            erg.Append("*D2");
            // Service 0 and device 3 give "*D2d3" with sendDefaultIndices false and "*D2s0d3" with
            // it true.
            if (ServiceIndex != 0 || sendDefaultIndices)
                erg.Append("s" + ServiceIndex.ToString());
            if (DeviceIndex != 0 || sendDefaultIndices)
                erg.Append("d" + DeviceIndex.ToString());

            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension ve in MyVendorExtensions)
                {
                    // Extensions are written here field by field as "*", char, index, ':' and
                    // value. The other messages in this set use VendorExtension.ToString instead.
                    erg.Append("*" + ve.ExtensionChar + ve.ExtensionIndex
                        + ":" + ve.ExtensionValue);
                }
            }
            return erg.ToString() + MessageEnd;
        }

        internal static XDOPMessage makeMessage(string message)
        {
            int service_index = -1;
            int device_index = -1;

            getServiceAndDeviceIndex(message, ref service_index, ref device_index);


            List<VendorExtension> vendor_extensions = new List<VendorExtension>();
            int index = 0;
            //check if there are vendor-extensions at the end of the message
            while ((index = message.IndexOf("*", index)) > -1)
            {
                if (message.Length > index + 1 && !Enum.IsDefined(typeof(General.KnownUpperChars), (int)message[index + 1]))
                {
                    getVendorExtensions(message.Substring(index), ref vendor_extensions);
                    break;
                }
                index++;
            }
            // If getServiceAndDeviceIndex leaves either index at -1, the constructor throws
            // InvalidArgumentException. This method has no catch to wrap it.
            return new ServiceDescriptionRequestMessage(service_index, device_index, vendor_extensions);
        }

    }
}
