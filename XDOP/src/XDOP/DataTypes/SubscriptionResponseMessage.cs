using System;
using System.Collections.Generic;

using log4net;

using GeneralSources.Logging;
using XDOP.General;


namespace XDOP.DataTypes
{
    /// <summary>
    /// Class contains information of a Subscriptione Response XDOP message.
    /// </summary>
    class SubscriptionResponseMessage: XDOPMessage
    {
        private static ILog log = Logger.GetLogger(typeof(SubscriptionResponseMessage));

        #region Attributes

        /// <summary>
        /// Attribute stores main index.
        /// </summary>
        private int MyMainIndex;

        /// <summary>
        /// Attribute stores service index.
        /// </summary>
        private int MyServiceIndex;

        /// <summary>
        /// Attribute stores device index.
        /// </summary>
        private int MyDeviceIndex;

        #endregion

        #region Properties

        /// <summary>
        /// Property for getting the main index of sent message.
        /// </summary>
        public int MainIndex
        {
            get { return MyMainIndex; }
        }

        /// <summary>
        /// Property for getting the service index of sent message.
        /// </summary>
        public int ServiceIndex
        {
            get { return MyServiceIndex; }
        }

        /// <summary>
        /// Property for getting the device index of sent message.
        /// </summary>
        public int DeviceIndex
        {
            get { return MyDeviceIndex; }
        }

        #endregion

        /// <summary>
        /// Constructor of new subscription response message.
        /// </summary>
        /// <param name="serviceIndex">
        /// Service index of subscription response message.
        /// </param>
        /// <param name="deviceIndex">
        /// Device index of subscribtion response message.
        /// </param>
        /// <param name="mainIndex">
        /// Main index of subscription response message.
        /// </param>
        internal SubscriptionResponseMessage(int serviceIndex, int deviceIndex, int mainIndex, List<VendorExtension> vendorExtensions)
        {
            // Negative device or service indices are rejected; the main index is not checked.
            if (deviceIndex < 0 || serviceIndex < 0)
                throw new InvalidArgumentException("Index must be 0 or positiv");
            MyDeviceIndex = deviceIndex;
            MyMainIndex = mainIndex;
            MyServiceIndex = serviceIndex;
            MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// Wire form is "*S&lt;main&gt;s&lt;service&gt;d&lt;device&gt;", then the vendor
        /// extensions, then "*Z". Main 7, service 0, device 2 gives "*S7s0d2*Z".
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            string message = "*S" + MyMainIndex + "s" + ServiceIndex + "d"
                + DeviceIndex;
            
            if(MyVendorExtensions != null)
            {
                foreach(VendorExtension vex in MyVendorExtensions)
                {
                    message += vex.ToString();
                }
            }

            message += "*Z";
            return message;
        }

        /// <summary>
        /// Takes the indices and vendor extensions from the raw text the same way as the update
        /// reply does.
        /// </summary>
        internal static XDOPMessage makeMessage(String message)
        {
            try
            {
                int pos = 0;
                List<VendorExtension> vex = new List<VendorExtension>();

                int serviceIndex = -1;
                int deviceIndex = -1;
                getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

                // The scan moves one past each "*" it accepts, so it always ends. Only the tail
                // from the first unknown marker becomes vendor extensions.
                while ((pos = message.IndexOf("*", pos)) > -1)
                {
                    if ((message.Length > pos + 1) && (!System.Enum.IsDefined(typeof(KnownUpperChars), (int)message[pos + 1])))
                    {
                        getVendorExtensions(message.Substring(pos), ref vex);
                        break;
                    }
                    pos++;
                }

                return new SubscriptionResponseMessage(serviceIndex, deviceIndex, getMainIndex(message), vex);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw new XDOPAPIException(1023, e);
            }
        }
    }
}
