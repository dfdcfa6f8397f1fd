using System;
using System.Collections.Generic;

using XDOP.General;

namespace XDOP.DataTypes
{
    /// <summary>
    /// Class contains information of a Service Description Response XDOP message.
    /// </summary>
    class ServiceDescriptionResponseMessage: DescriptionResponseMessage
    {
        #region Attributes

        /// <summary>
        /// Attribute stores device index.
        /// </summary>
        private int MyDeviceIndex;

        /// <summary>
        /// Attribute stores service index.
        /// </summary>
        private int MyServiceIndex;

        #endregion

        #region Properties

        /// <summary>
        /// Property for getting the device index of sent message.
        /// </summary>
        public int DeviceIndex
        {
            get { return MyDeviceIndex; }
        }

        /// <summary>
        /// Property for getting the service index of sent message.
        /// </summary>
        public int ServiceIndex
        {
            get { return MyServiceIndex; }
        }

        #endregion

        /// <summary>
        /// Constructor of new service description response message.
        /// </summary>
        /// <param name="message">
        /// Text of service description response message.
        /// </param>
        /// <param name="serviceIndex">
        /// Service index of service description response message.
        /// </param>
        /// <param name="deviceIndex">
        /// Device index of service description response message.
        /// </param>
        /// <param name="vendorExtensions">
        /// Vendor extensions of service description response message.
        /// </param>
        internal ServiceDescriptionResponseMessage(string message, int serviceIndex, int deviceIndex, List<VendorExtension> vendorExtensions)
        {
            // Both indices must be zero or greater; the main index of the other message types is
            // not checked here.
            if (deviceIndex < 0 || serviceIndex < 0)
                throw new InvalidArgumentException("Index must be 0 or positiv");
            MyText = message;
            MyServiceIndex = serviceIndex;
            MyDeviceIndex = deviceIndex;
            MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// Builds "*D2s&lt;service&gt;d&lt;device&gt;:", a line break, the text, each vendor
        /// extension and "*Z". Service 3 on device 1 with text "abc" gives "*D2s3d1:\r\nabc\r\n*Z"
        /// when there are no extensions.
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            // The colon is followed by exactly one line break, and the text always ends in one, so
            // text that already starts or ends with "\r\n" does not get a second one.
            string message = "*D2s"
                + ServiceIndex + "d" + DeviceIndex
                + ((Text.StartsWith("\r\n")) ? (":") : (":\r\n"))
                + Text
                + ((Text.EndsWith("\r\n")) ? ("") : ("\r\n"));
            // A null extension list is allowed and simply adds nothing.
            if(MyVendorExtensions != null)
            {
                foreach (VendorExtension vex in MyVendorExtensions)
                {
                    message += vex.ToString();
                }
            }

            message += "*Z";
            return message;
        }

        /// <summary>
        /// The indices come from the message header; the vendor extensions are the tail that starts
        /// at the first "*" whose next character is not in KnownUpperChars.
        /// </summary>
        internal static XDOPMessage makeMessage(String message)
        {
            int serviceIndex = -1;
            int deviceIndex = -1;

            getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

            List<VendorExtension> vex = new List<VendorExtension>();

            int pos = 0;
            // The scan moves one character past each "*" it accepts, so it always ends; a "*" as
            // the last character is skipped because no following character exists.
            while ((pos = message.IndexOf("*", pos)) > -1)
            {
                if ((message.Length > pos + 1) && (!System.Enum.IsDefined(typeof(KnownUpperChars), (int)message[pos + 1])))
                {
                    getVendorExtensions(message.Substring(pos), ref vex);
                    break;
                }
                pos++;
            }
            
            // The whole raw message is kept as the text, header and extensions included, and the
            // constructor throws if either index came back negative.
            return new ServiceDescriptionResponseMessage(message, serviceIndex, deviceIndex, vex);
        }
    }
}
