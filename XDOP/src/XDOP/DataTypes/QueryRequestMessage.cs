using System;
using System.Collections.Generic;
using System.Text;
using XDOP.General;
using log4net;
using log4net.Config;

namespace XDOP.DataTypes
{
    /// <summary>
    /// Class for storing and composing query request messages
    /// </summary>
    internal class QueryRequestMessage : XDOPMessage
    {
        private int MyVariableIndex;
        private int MyServiceIndex;
        private int MyDeviceIndex;


        #region Properties

        
        /// <summary>
        /// Get the main index of the message
        /// </summary>
        public int VariableIndex
        {
            get
            {
                return MyVariableIndex; 
            }
        }

        /// <summary>
        /// Get the device index of the message
        /// </summary>
        public int DeviceIndex
        {
            get
            {
                return MyDeviceIndex;
            }
        }

        /// <summary>
        /// Get the service index of the message
        /// </summary>
        public int ServiceIndex
        {
            get
            {
                return MyServiceIndex;
            }
        }

        #endregion


        /// <summary>
        /// Creates a new QueryRequestMessage
        /// </summary>
        internal QueryRequestMessage(int varIndex, int serviceIndex, 
                                     int deviceIndex, List<VendorExtension>  vendorExtensions)
        {
            // All three indices must be zero or greater; a negative value means the parser found
            // no index.
            if ((deviceIndex < 0) || (serviceIndex < 0) || (varIndex < 0))
            {
                throw new InvalidArgumentException("Index must be 0 or positiv");
            }

            this.MyDeviceIndex = deviceIndex;
            this.MyServiceIndex = serviceIndex;
            this.MyVariableIndex = varIndex;
            this.MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// Composes the message and returns it as string
        /// </summary>
        /// <param name="sendDefaultIndices"> If set to false zero indices not needed in the tostring are not included</param>
        /// <returns>the string of this message instance</returns>
        internal override string ToString(bool sendDefaultIndices)
        {
            // With sendDefaultIndices false, zero service and device indices are left out, so
            // index 5 with service 0, device 2 gives "*Q5d2" followed by the extensions and
            // MessageEnd.
            StringBuilder MyString = new StringBuilder("*Q" + VariableIndex.ToString());

            if (ServiceIndex != 0 || sendDefaultIndices)
            {
                MyString.Append("s" + ServiceIndex.ToString());
            }
            if (DeviceIndex != 0 || sendDefaultIndices)
            {
                MyString.Append("d" + DeviceIndex.ToString());
            }
            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension curExtension in MyVendorExtensions)
                {
                    MyString.Append(curExtension.ToString());
                }
            }
            return MyString.ToString() + MessageEnd;
        }

        /// <summary>
        /// Creates a query request message out of the given string
        /// </summary>
        /// <param name="message">The string from which the QueryRequestMessage should be constructed</param>
        /// <returns></returns>
        internal static XDOPMessage makeMessage(string message)
        {
            try
            {
                List<VendorExtension> vendorExtensions = new List<VendorExtension>();

                // Start at -1 so that, if the helper leaves them unset, the constructor rejects
                // the message as invalid.
                int serviceIndex = -1;
                int deviceIndex = -1;

                int startIndexOfStar = 0;

                XDOPMessage.getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

                // Skips every star followed by a known protocol character; the first star followed
                // by any other character starts the vendor extensions, and everything from there
                // on is handed to the extension parser.
                while ((startIndexOfStar = message.IndexOf("*", startIndexOfStar)) > -1)
                {
                    // A star as the last character is skipped, because there is nothing after it
                    // to read.
                    if ((message.Length > startIndexOfStar + 1) && (!Enum.IsDefined(typeof(XDOP.General.KnownUpperChars), (int)message[startIndexOfStar + 1])))
                    {
                        XDOPMessage.getVendorExtensions(message.Substring(startIndexOfStar), ref vendorExtensions);

                        break;
                    }
                    else
                    {
                        startIndexOfStar++;
                    }
                }

                int varIndex   = getMainIndex(message);

                return new QueryRequestMessage(varIndex, serviceIndex, deviceIndex, vendorExtensions);
            }
            catch (Exception e)
            {
                // Protocol exceptions pass through unchanged; any other failure, such as a bad
                // number, is wrapped as API error 1016.
                if (e is XDOPException)
                {
                    throw e;
                }
                else
                {
                    throw new XDOPAPIException(1016, e);
                }
            }
        }
    }
}
