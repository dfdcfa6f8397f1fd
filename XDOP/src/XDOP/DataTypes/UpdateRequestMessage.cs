/*
 * Represents an update request that sets one variable, addressed by variable, service and device
 * index. ToString writes "*U<var>" and the service and device indices, leaving out a zero one
 * unless sendDefaultIndices is set. It then adds ':', the value passed through
 * XDOPParser.insertEscape, extensions and MessageEnd. makeMessage reverses this: indices come from
 * getServiceAndDeviceIndex, the value runs up to the first unescaped '*', then vendor extensions,
 * and the variable index from getMainIndex. Failures surface as XDOPException.
 */
using System;
using System.Collections.Generic;
using static XDOP.XDOPException;
using System.Text;
namespace XDOP.DataTypes
{
    class UpdateRequestMessage : XDOPMessage
    {
        private int MyVariableIndex;
        private int MyServiceIndex;
        private int MyDeviceIndex;
        private string MyVariableWert;

        public int VariableIndex
        {
            get { return MyVariableIndex; }
        }

        public int DeviceIndex
        {
            get { return MyDeviceIndex; }
        }
        public int ServiceIndex
        {
            get { return MyServiceIndex; }
        }
        public string VariableWert
        {
            get { return MyVariableWert; }
        }



        internal UpdateRequestMessage(int varIndex, string varValue, int serviceIndex, int deviceIndex, List<VendorExtension> vendorExtensions)
        {
            if (deviceIndex < 0 || serviceIndex < 0 || varIndex < 0) throw new InvalidArgumentException("Index must be 0 or positiv");
            this.MyDeviceIndex = deviceIndex;
            this.MyServiceIndex = serviceIndex;
            this.MyVariableIndex = varIndex;
            this.MyVariableWert = varValue;
            this.MyVendorExtensions = vendorExtensions;
        }

        internal override string ToString(bool sendDefaultIndices)
        {
            // Variable 5, service 0 and device 0 give "*U5:" with sendDefaultIndices false and
            // "*U5s0d0:" with it true, each followed by the escaped value.
            StringBuilder erg = new StringBuilder("*U" + VariableIndex.ToString());

            if (ServiceIndex != 0 || sendDefaultIndices)
                erg.Append("s" + ServiceIndex.ToString());
            if (DeviceIndex != 0 || sendDefaultIndices)
                erg.Append("d" + DeviceIndex.ToString());
            erg.Append(":" + XDOP.General.XDOPParser.insertEscape(VariableWert));
            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension ve in MyVendorExtensions)
                {
                    erg.Append(ve.ToString());
                }
            }
            return erg.ToString() + MessageEnd;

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

                // Unlike the query response, the value starts after the first ':' anywhere in the
                // message, not the first one after a '*'.
                int start_message_value = message.IndexOf(":");
                int end_message_value = message.IndexOf("*", start_message_value);

                //is there an robust-star (end-message-sequence: "*X*Z", so escaped) at the end of the received message
                while (end_message_value > 0 && message.Length > end_message_value + 1 && message[end_message_value + 1] == 'X')
                {
                    // Searching from end_message_value + 1 skips the 'X' of the escaped star. In
                    // "*U1:a*Xb*Z", the star at 5 is passed over and the value ends at the star at
                    // 8, giving the raw value "a*Xb".
                    end_message_value = message.IndexOf("*", end_message_value + 1);
                    // Running out of stars after an escaped one leaves the value without an end,
                    // which is reported as MessageParseError.
                    if (end_message_value == -1)
                        throw new XDOPAPIException(ErrorCodes.MessageParseError,
                            message);
                }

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

                return new UpdateRequestMessage(getMainIndex(message), message_value, service_index, device_index,
                    vendor_extensions);

            }
            catch (Exception e)
            {
                // Non-XDOP errors are wrapped as MessageParseError with the original as inner
                // exception. Unlike the query response, nothing is logged here.
                if (!(e is XDOPException))
                    throw new XDOPAPIException((int)ErrorCodes.MessageParseError, e);
                throw e;
            }
        }
    }
}
