/*
 * Represents a query response that carries one variable's value, addressed by variable, service
 * and device index. ToString writes "*Q<var>s<service>d<device>:<value>", with each '*' in the
 * value escaped as "*X", followed by vendor extensions and "*Z". makeMessage gets the service and
 * device indices from the inherited getServiceAndDeviceIndex. It then cuts out the value, stepping
 * past escaped stars, collects vendor extensions and takes the variable index from getMainIndex.
 * Any failure is logged and surfaces as an XDOPException.
 */
using System;
using System.Collections.Generic;
using static XDOP.XDOPException;
using Logging = GeneralSources.Logging;
using log4net;

namespace XDOP.DataTypes
{
    class QueryResponseMessage : XDOPMessage
    {
        private int MyVariableIndex;
        private string MyVariableWert;
        private int MyServiceIndex;
        private int MyDeviceIndex;

        static ILog log = Logging.Logger.GetLogger(typeof(QueryResponseMessage));

        public int ServiceIndex
        {
            get { return MyServiceIndex; }
        }

        public int VariableIndex
        {
            get
            {
                return this.MyVariableIndex;
            }
        }

        public string VariableWert
        {
            get
            {
                return this.MyVariableWert;
            }
        }

        public int DeviceIndex
        {
            get
            {
                return this.MyDeviceIndex;
            }
        }


        internal QueryResponseMessage(int varIndex, string varValue, int serviceIndex, int deviceIndex,
            List<VendorExtension> vendorExtensions)
        {
            if (deviceIndex < 0 || serviceIndex < 0 || varIndex < 0) throw new InvalidArgumentException("Index must be 0 or positiv");
            this.MyDeviceIndex = deviceIndex;
            this.MyServiceIndex = serviceIndex;
            this.MyVariableWert = varValue;
            this.MyVariableIndex = varIndex;
            this.MyVendorExtensions = vendorExtensions;
        }

        internal override string ToString(bool sendDefaultIndices)
        {
            // All three indices are written even when zero, regardless of sendDefaultIndices.
            // Variable 3, service 1, device 0 and value "a*b" give "*Q3s1d0:a*Xb" before the
            // extensions and "*Z". A null value adds nothing after the colon.
            string erg = "*Q" + MyVariableIndex + "s" + MyServiceIndex + "d" + MyDeviceIndex + ":" + (VariableWert == null ? null : VariableWert.Replace("*", "*X"));
            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension ve in MyVendorExtensions)
                {
                    erg += ve.ToString();
                }
            }
            return erg + "*Z";
        }

        internal static XDOPMessage makeMessage(string message)
        {
            int index=0;
            try
            {
                List<VendorExtension> vendor_extensions = new List<VendorExtension>();

                int device_index = -1;
                int service_index = -1;

                getServiceAndDeviceIndex(message, ref service_index, ref device_index);


                // The value starts after the first ':' that follows the first '*'.
                int start_message = message.IndexOf("*");
                int start_message_value = message.IndexOf(":", start_message);
                int end_message_value = message.IndexOf("*", start_message_value);

                //is there an robust-star (end-message-sequence: "*X*Z", so escaped) at the end of the ordinary received message?
                while (end_message_value > 0 && message.Length > end_message_value + 1 && message[end_message_value + 1] == 'X')
                {
                    end_message_value = message.IndexOf("*", end_message_value + 1);
                    // If no unescaped star follows an escaped one, the value has no end, and the
                    // message is rejected with QueryResponseValueParseError.
                    if (end_message_value == -1)
                        throw new XDOPAPIException(ErrorCodes.QueryResponseValueParseError,
                            message);
                }

                // In "*Q1s0d0:a*Xb*Z", the first star after the colon is at 9 but is followed by
                // 'X', so the loop moves on to the star at 12. The raw value "a*Xb", escapes
                // included, is handed to XDOPParser.deleteEscape.
                string message_value = XDOP.General.XDOPParser.deleteEscape(message.Substring(start_message_value + 1, end_message_value - (start_message_value + 1)));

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

                return new QueryResponseMessage(getMainIndex(message), message_value, service_index, device_index, vendor_extensions);
            }
            catch (Exception e)
            {
                log.Error(e);
                // Errors other than XDOPException, such as ArgumentOutOfRangeException from
                // Substring or IndexOf, are wrapped in an XDOPAPIException with
                // QueryResponseParseError, keeping the original as inner exception. XDOPExceptions
                // are rethrown unchanged.
                if (!(e is XDOPException))
                    throw new XDOPAPIException((int)ErrorCodes.QueryResponseParseError,
                        e);
                throw e;
            }
        }
    }

}
