using System;
using System.Collections.Generic;

using log4net;

using GeneralSources.Logging;
using XDOP.General;

namespace XDOP.DataTypes
{
    /// <summary>
    /// Class contains information of a Update Response XDOP message.
    /// </summary>
    class UpdateResponseMessage : XDOPMessage
    {
        private static ILog log = Logger.GetLogger(typeof(UpdateResponseMessage));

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
        /// Constructor of new update response message.
        /// </summary>
        /// <param name="serviceIndex">
        /// Service index of update response message.
        /// </param>
        /// <param name="deviceIndex">
        /// Device index of update response message.
        /// </param>
        /// <param name="mainIndex">
        /// Main index of update response message.
        /// </param>
        internal UpdateResponseMessage(int serviceIndex, int deviceIndex, int mainIndex, List<VendorExtension> vendorExtensions)
        {
            // Only the device and service indices are range checked; the main index may be any
            // value.
            if (deviceIndex < 0 || serviceIndex < 0)
                throw new InvalidArgumentException("Index must be 0 or positiv");
            MyDeviceIndex = deviceIndex;
            MyMainIndex = mainIndex;
            MyServiceIndex = serviceIndex;
            MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// Wire form is "*U&lt;main&gt;s&lt;service&gt;d&lt;device&gt;", then the vendor
        /// extensions, then "*Z". Main 2, service 3, device 1 with no extensions gives "*U2s3d1*Z".
        /// The sendDefaultIndices flag is ignored.
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            string message = "*U" + MyMainIndex + "s" + ServiceIndex + "d" + DeviceIndex;
            
            if(MyVendorExtensions != null)
            {
                foreach(VendorExtension ve in MyVendorExtensions)
                {
                    message += ve.ToString();
                }
            }


            message += "*Z";
            return message;
        }

        /// <summary>
        /// Parses the indices, then collects the vendor extensions from the first "*" that is not
        /// followed by a known upper-case marker.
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

                // Each step advances past the "*" just looked at, so the loop always ends even
                // when no extension is found.
                while ((pos = message.IndexOf("*", pos)) > -1)
                {
                    if ((message.Length > pos + 1) && (!System.Enum.IsDefined(typeof(KnownUpperChars), (int)message[pos + 1])))
                    {
                        getVendorExtensions(message.Substring(pos), ref vex);
                        break;
                    }
                    pos++;
                }

                return new UpdateResponseMessage(serviceIndex, deviceIndex, getMainIndex(message), vex);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw new XDOPAPIException(1024, e);
            }
        }
    }
}
