/*
 * Builds and parses device description responses of the form "*D1d<index>:", then the description
 * text, optional vendor extensions and "*Z". ToString writes such a message from the stored index,
 * text and extensions. makeMessage works the other way: it scans for vendor extensions, reads the
 * index through getDeviceIndex, and cuts out the text between the header colon and the extensions
 * or the final "*Z". Parsed and directly built messages both pass through the constructor, which
 * rejects a negative index.
 */
using System;
using System.Collections.Generic;
using static XDOP.XDOPException;
using System.Text;

namespace XDOP.DataTypes
{
    class DeviceDescriptionResponseMessage : DescriptionResponseMessage
    {
        private int MyDeviceIndex;

        public int DeviceIndex
        {
            get { return this.MyDeviceIndex; }
        }

        /// <summary>
        /// The device index is written whatever sendDefaultIndices says, and line breaks are added
        /// only where the text lacks them. Index 2 with text "abc" gives "*D1d2:\r\nabc\r\n", then
        /// any extensions and "*Z". Text that already starts with "\r\n" gets just ":".
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            string erg = "*D1d" + DeviceIndex + (Text.StartsWith("\r\n") ? ":" : ":\r\n") + Text + (Text.EndsWith("\r\n") ? "" : "\r\n");
            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension ve in MyVendorExtensions)
                {
                    erg += ve.ToString();
                }
            }
            return erg + "*Z";
        }
        internal DeviceDescriptionResponseMessage(int deviceIndex,
            string text, List<VendorExtension> vendorExtensions)
        {
            if (deviceIndex < 0) throw new InvalidArgumentException("Index must be 0 or positiv");
            MyText = text;
            MyDeviceIndex = deviceIndex;
            MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// After the scan loop, index holds one of two values. It is the position of the first '*'
        /// whose next character is not a KnownUpperChars value, where the extensions start, or -1
        /// when the stars ran out. The text end below depends on this.
        /// </summary>
        internal static XDOPMessage makeMessage(string message)
        {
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

            // Only the part between the header's ':' and the vendor extensions or "*Z" is stored as Text.
            int deviceIndex = getDeviceIndex(message);
            // The colon used is the first one after "*D1", so colons inside the text stay part of
            // it.
            int start = message.IndexOf(':', message.IndexOf("*D1")) + 1;
            int end = index > -1 ? index : message.LastIndexOf("*Z");
            // If the end falls before the text start, for example when "*Z" is missing, the text
            // runs to the end of the message.
            if (end < start) end = message.Length;
            return new DeviceDescriptionResponseMessage(deviceIndex, message.Substring(start, end - start), vendor_extensions);
        }
        /// <summary>
        /// Reads the index with a state machine: it skips to the first '*' not followed by 'X',
        /// then expects 'D', '1', and an optional 'd' with digits. "*D1d12:..." yields 12.
        /// "*D1:..." has no 'd' and yields 0. It throws a parse error on a 'd' without digits or on
        /// digits that run to the end of the string. int.Parse throws on an index too large for
        /// int.
        /// </summary>
        private static int getDeviceIndex(string message)
        {
            int index = 0;
            int state = 0;
            if (message.Length == 0) throw new InvalidArgumentException("Message.Length must be greater than 0");
            if (message == null) throw new InvalidArgumentException("Message must be present");

            StringBuilder sb = new StringBuilder();

            while (index < message.Length)
            {
                char c = message[index];
                switch (state)
                {
                    case 0:
                        if (c == '*' && message[index + 1] != 'X')
                        {
                            state = 1;
                        }
                        break;
                    case 1:
                        if (c != 'D')
                            throw new XDOPAPIException(ErrorCodes
                                .DeviceDescriptionResponseMessageParseError, "Expected *D..., but was '" + message + "'");
                        state = 2;
                        break;
                    case 2:
                        if (c != '1')
                            throw new XDOPAPIException(ErrorCodes
                                .DeviceDescriptionResponseMessageParseError, "Expected *D1..., but was '" + message + "'");
                        state = 4;
                        break;
                    case 4:
                        if (c != 'd') return 0;
                        state = 5;
                        break;
                    case 5: if (c >= '0' && c <= '9') sb.Append(c); else { if (sb.Length == 0) throw new XDOPAPIException(ErrorCodes.DeviceDescriptionResponseMessageParseError, message); return int.Parse(sb.ToString()); };
                        break;
                    default:
                        throw new XDOPAPIException(ErrorCodes
                            .DeviceDescriptionResponseMessageParseError, message);
                }
                index++;
            }
            throw new XDOPAPIException(ErrorCodes.DeviceDescriptionResponseMessageParseError,
                message);

        }
    }
}
