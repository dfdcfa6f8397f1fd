/*
 * Represents a request for a device description and converts it between object and wire text.
 * Received text goes through makeMessage, which takes the vendor extensions from the first '*'
 * block whose next letter is not a known tag and reads the index with getDeviceIndex; the
 * constructor then rejects negative indices. ToString(bool) writes '*D1', an optional 'd' plus the
 * index, the vendor extensions and the message end marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using XDOP.General;

namespace XDOP.DataTypes
{
    internal class DeviceDescriptionRequestMessage : DescriptionRequestMessage
    {

        #region private attributes
        private int MyDeviceIndex;
        #endregion

        #region public properties and methods

        public int DeviceIndex
        {

            get
            {

                return MyDeviceIndex;

            }

        }

        #endregion

        #region constructor

        /// <summary>
        /// The vendor extension list is stored as passed and may be null, which ToString tolerates
        /// by skipping it.
        /// </summary>
        public DeviceDescriptionRequestMessage(int deviceIndex, List<VendorExtension> vendorExtensions)
        {

            if (deviceIndex < 0)
            {

                throw new InvalidArgumentException("Index must be 0 or positiv");

            }

            MyDeviceIndex = deviceIndex;
            MyVendorExtensions = vendorExtensions;
        }
        #endregion

        internal override string ToString(bool sendDefaultIndices)
        {
            StringBuilder output = new StringBuilder();

            output.Append("*D1");

            // Index 0 is left out unless default indices are requested: index 0 with
            // sendDefaultIndices false gives '*D1' only, while index 3 gives '*D1d3'.
            if (DeviceIndex != 0 || sendDefaultIndices)
            {
                output.Append("d" + DeviceIndex.ToString());
            }


            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension vE in MyVendorExtensions)
                {

                    output.Append(vE.ToString());

                }
            }

            return output.ToString() + XDOPMessage.MessageEnd;
        }

        internal static XDOPMessage makeMessage(string message)
        {

            List<VendorExtension> vendorExtensions = new List<VendorExtension>();
            int indexOfStar = 0;

            // Visits each '*' in turn. Only the first star followed by a character that is not a
            // KnownUpperChars value starts the vendor extension part, and all text from that star
            // onward is handed over in one call, so the loop stops there. A star in the last
            // position fails the length test and is stepped over.
            while ((indexOfStar = message.IndexOf("*", indexOfStar)) > -1)
            {

                if (message.Length > indexOfStar + 1
                    && !Enum.IsDefined(typeof(KnownUpperChars), (int)message[indexOfStar + 1]))
                {

                    XDOPMessage.getVendorExtensions(message.Substring(indexOfStar), ref vendorExtensions);

                    break;

                }
                else
                {

                    indexOfStar++;

                }

            }

            return new DeviceDescriptionRequestMessage(getDeviceIndex(message), vendorExtensions);

        }

        private static int getDeviceIndex(
                  string message
                   )
        {

            if (message.Length == 0)
            {

                throw new InvalidArgumentException("Message.Lenght must be greater than 0");

            }

            if (message == null)
            {

                throw new InvalidArgumentException("Message must be present");

            }

            StringBuilder deviceIndexString = new StringBuilder();

            // State 3 is never entered. Example: '*D1d12*Z' passes states 0, 1, 2, 4 and 5,
            // collects '1' and '2', and returns 12 when it reaches the second '*'.
            int stateFound = 0;//Zero means, start; 1 means after * ; 2 means after *D; 4 means after *D1; 5 means after *D1d until index ends
            for (int i = 0; i < message.Length; i++)
            {

                char c = message[i];

                switch (stateFound)
                {

                    case 0:
                        if (c == '*' && message[i + 1] != 'X')
                        {
                            stateFound = 1;
                        }
                        break;
                    case 1:
                        if (c != 'D')
                        {

                            throw new XDOPAPIException(1015, message);

                        }
                        else
                        {

                            stateFound = 2;

                        }
                        break;

                    case 2:

                        if (c != '1')
                        {
                            throw new XDOPAPIException(1015, message);
                        }
                        else
                        {

                            stateFound = 4;

                        }
                        break;

                    case 4:

                        //means we have no device index
                        if (c != 'd')
                        {
                            // Any character other than 'd' right after '*D1' means the index was
                            // omitted, which stands for index 0.
                            return 0;
                        }
                        else
                        {

                            stateFound = 5;

                        }

                        break;

                    case 5:

                        //found digit
                        if (c >= '0' && c <= '9')
                        {

                            deviceIndexString.Append(c);


                        }
                        else//found message end char
                        {
                            // A 'd' followed directly by a non-digit carries no index and is
                            // rejected.
                            if (deviceIndexString.Length == 0)
                            {

                                throw new XDOPAPIException(1015, message);

                            }
                            else
                            {
                                // int.Parse throws OverflowException when the digit run exceeds
                                // the int range.
                                return int.Parse(deviceIndexString.ToString());

                            }

                        }

                        break;

                    default:
                        throw new XDOPAPIException(1015, message);

                }

            }

            // Reached when the text ends before '*D1' is complete or before a non-digit closes the
            // index, for example '*D1' or '*D1d12' with nothing after them.
            throw new XDOPAPIException(1015, message);

        }

    }

   





}
