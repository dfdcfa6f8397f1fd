using System;
using System.Collections.Generic;
using System.Text;

namespace XDOP.DataTypes
{
    /// <summary>
    /// Lowest XDOP datatype, all XDOPMessages inherit from this class.
    /// </summary>
    public abstract class XDOPMessage
    {
        /// <summary>
        /// MessageEnd-Part of a XDOP-Message.
        /// </summary>
        public static string MessageEnd = "*Z";

        protected List<VendorExtension> MyVendorExtensions;
        /// <summary>
        /// VendorExtensions of Message.
        /// </summary>
        public List<VendorExtension> VendorExtensions
        {
            get
            {
                return this.MyVendorExtensions;
            }
        }

        /// <summary>
        /// while sending Message and no response was received until timeouttime, 
        /// this Value is used for counting new sendAndReceive tryings; 
        /// if this Value is max, timeouterror is thrown 
        /// </summary>
        public int CountTrySendAndReceive;

        /// <summary>
        /// Builds the string representation of the message
        /// </summary>
        /// <param name="sendDefaultIndices">if true, default indices are written too</param>
        /// <returns>message as string</returns>
        internal abstract string ToString(bool sendDefaultIndices);

        protected XDOPMessage()
        {
        }

        /// <summary>
        /// Adds the checksum to the message, overwrites previous checksums
        /// </summary>
        /// <param name="message">message, which needs a checksum</param>
        /// <returns>true if checksum was added</returns>
        public static bool AddChecksum(ref string message)
        {
            // The checksum starts at the first '*' that is not followed by 'X', so leading "*X"
            // sections are left out of the sum.
            int offset = message.IndexOf("*");

            if (offset == -1)
            {
                return false;
            }
            else
            {
                // The loop also checks a '*' at offset 0, so a leading "*X" section is skipped too.
                while (offset >= 0)
                {
                    if (message.Length > offset + 1)
                    {
                        if (message[offset + 1] == 'X')
                        {
                            offset = message.IndexOf("*", offset + 1);
                            continue;
                        }
                    }
                    break;
                } 
            }

            if (offset < 0)
            {
                return false;
            }

            // The checksum goes before the first "*Z", even if a later "*Z" is the true end.
            int startOffsetForChecksum = message.IndexOf("*Z");

            if (startOffsetForChecksum < 0)
            {
                return false;
            }

            /* insert checksum */
            int CheckSum = 0;
            // UTF-16 bytes are summed here, while CheckChecksum sums ASCII bytes; for ASCII text
            // the extra zero high bytes leave the sum unchanged.
            byte[] chars = System.Text.Encoding.Unicode.GetBytes(
                message.Substring(offset, startOffsetForChecksum - offset));

            for (int i = 0; i < chars.Length; i++)
            {
                CheckSum = CheckSum + chars[i];
            }
            // Sum mod 256 as two upper-case hex digits; for example bytes summing to 0x1A3 give
            // "*Y0:A3".
            CheckSum = CheckSum % 256;
            // No check is made for an existing "*Y0:", so a second call inserts a second checksum.
            message = message.Insert(startOffsetForChecksum, "*Y0:" + CheckSum.ToString("X2"));
            return true;
        }

        /// <summary>
        /// Checks the checksum (if message contains one)
        /// </summary>
        /// <param name="message">message, which checksum has to be checked</param>
        /// <param name="errorCode">errorcode, if false was returned</param>
        /// <param name="removeChecksum">if true, checksum will be deleted from message</param>
        /// <returns>true, if there is no checksum or the checksum is correct, otherwise false</returns>
        public static bool CheckChecksum(ref string message, ref string errorCode, bool removeChecksum)
        {
            // A message with no checksum is accepted as valid.
            int offsetChecksumIndicator = message.IndexOf("*Y0:");
            if (offsetChecksumIndicator < 0)
            {
                return true;
            }

            // Needs "*Y0:", two hex digits and at least one more character, 7 in all.
            if (message.Length < (offsetChecksumIndicator + 7))
            {
                errorCode = "Found *Y but no actual checksum";     
                return false;
            }

            string CheckSum = message.Substring(offsetChecksumIndicator + 4, 2);

            int CheckSum2 = 0;
            /* search checksum begin */
            int oldOffset = 0;
            int BeginOfChecksum = message.IndexOf("*");
            // Looks up KnownUpperChars by name through Type.GetType, which only finds it in the
            // calling assembly; a null type makes Enum.IsDefined throw. A '*' as the last
            // character indexes past the end.
            while ((BeginOfChecksum >= 0) && !((Enum.IsDefined(Type.GetType("XDOP.General.KnownUpperChars"), message[BeginOfChecksum+1].ToString())) &&
                    (message[BeginOfChecksum+1] != 'X')))
            {
                oldOffset = BeginOfChecksum;
                BeginOfChecksum = message.IndexOf("*", oldOffset+ 1);

            }
            if (BeginOfChecksum < 0)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MainDataTypeNotFound);
            }

            // The sum runs from the first known main tag up to "*Y0:" and must match the range
            // AddChecksum used.
            byte[] chars = System.Text.Encoding.ASCII.GetBytes(
                message.Substring(BeginOfChecksum, offsetChecksumIndicator - BeginOfChecksum));

            for (int i = 0; i < chars.Length; i++)
            {
                CheckSum2 = CheckSum2 + chars[i];
            }

            CheckSum2 = CheckSum2 % 256;
            // Compared as text, so lower-case hex digits in the received checksum are rejected.
            if (!CheckSum2.ToString("X2").Equals(CheckSum))
            {
                errorCode = "Checksum is invalid, expected: " + CheckSum2.ToString("X2") + ", but was: " + CheckSum;
                return false;
            }
            if (removeChecksum)
            {
                // Removes "*Y0:" and the two digits, 6 characters.
                message = message.Remove(offsetChecksumIndicator, 6);
            }

            return true;
        }

        /// <summary>
        /// Gets the service and device index.
        /// </summary>
        /// <param name="message">message from which the service and device index is wanted</param>
        /// <param name="serviceIndex">int to assign serviceIndex on</param>
        /// <param name="deviceIndex">int to assign deviceIndex on</param>
        public static void getServiceAndDeviceIndex(string message, ref int serviceIndex, ref int deviceIndex)
        {

            if (message == null)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ArgumentNullOrEmpty, "Message must be present getting service and device index");
            }
            if (message.Length == 0)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ArgumentNullOrEmpty, "Message must be present getting service and device index");
            }

            StringBuilder device = new StringBuilder();
            int state = 0;
            /* service-index as StringBuilder is necessary for task 0:
              * if no indices are given in message 
              */
            StringBuilder service = new StringBuilder();
            for (int i = 0; i < message.Length; i++)
            {
                char c = message[i];
                switch (state)
                {
                    case 0:
                        /*Suche nach Anfang*/
                        if (c == '*')
                        {
                            if (message.Length > (i + 1))
                            {
                                if (message[(i + 1)] != 'X')
                                {
                                    state = 1;
                                    break;
                                }
                            }
                        }
                        break;
                    case 1:
                        /*Suche erstes Zeichen der Message*/
                        if ((c == 'U') || (c == 'D') || (c == 'E') || (c == 'A') || (c == 'Q') || (c == 'S'))
                        {
                            state = 2;
                        }
                        else
                        {
                            // Only U, D, E, A, Q or S may follow the first '*' not followed by
                            // 'X'; any other character throws.
                            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotValid, "but was '" + message + "'");
                        }
                        break;
                    case 2:
                        /*Suche s oder d oder End*/
                        if ((c < '0') || (c > '9'))
                        {
                            if (c == 's')
                            {
                                state = 4;
                            }
                            else if (c == 'd')
                            {
                                // With "d" and no "s" the service index defaults to "0".
                                service.Append("0");
                                state = 5;
                            }
                            else
                            {
                                serviceIndex = deviceIndex = 0;
                                return;
                            }
                        }
                        break;
                    case 4:
                        /*Suche Zahlen*/
                        if ((c >= '0') && (c <= '9'))
                        {
                            service.Append(c);
                        }
                        else
                        {
                            if (c == 'd')
                            {
                                state = 5;
                            }
                            else
                            {
                                deviceIndex = 0;
                                // Throws FormatException when 's' is not followed by digits.
                                serviceIndex = int.Parse(service.ToString());
                                return;

                            }
                        }
                        break;
                    case 5:
                        if ((c >= '0') && (c <= '9'))
                        {
                            device.Append(c);
                        }
                        else
                        {
                            serviceIndex = int.Parse(service.ToString());
                            deviceIndex = int.Parse(device.ToString());
                            return;
                        }
                        break;
                    default:
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.InvalidServiceOrDeviceIndex, message);

                }//End Switch
            }
            // Reached when the message ends while still reading digits, so a trailing delimiter is
            // required.
            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.InvalidServiceOrDeviceIndex, message);
        }

        /// <summary>
        /// Gets the maincharacter of the message. 
        /// </summary>
        /// <param name="message">message from which the main character is wanted</param>
        /// <returns>main character</returns>
        public static char getMainChar(string message)
        {
            if (message == null)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNullOrEmpty);
            }
            if (message.Length == 0)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNullOrEmpty);
            }

            /* find offset */
            int offset = message.IndexOf("*");
            if (offset == -1)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MainCharNotFound);
            }
            while (offset >= 0 && (message.Length > offset + 1))
            {
                if ((Enum.IsDefined(typeof(XDOP.General.KnownUpperChars), (int)message[offset + 1])) && (message[offset + 1] != 'X'))
                {
                    return (message[offset + 1]);
                }
                offset = message.IndexOf("*", offset + 1);
            }
            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MainCharNotFound);
        }

        /// <summary>
        /// Gets index of first element of main datatype
        /// </summary>
        /// <param name="message">messge from which index is wanted</param>
        /// <returns>index of first main datatype element; greater or equal than 0.</returns>
        public static int getMainIndex(string message)
        {
            if (message == null)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNullOrEmpty);
            }
            if (message.Length == 0)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNullOrEmpty);
            }
            StringBuilder index = new StringBuilder();
            int state = 0;
            for (int i = 0; i < message.Length; i++)
            {
                char c = message[i];
                switch (state)
                {
                    case 0:
                        /*Suche nach Anfang*/
                        if (c == '*')
                        {
                            if (message.Length > (i + 1))
                            {
                                if (message[(i + 1)] != 'X')
                                {
                                    state = 1;
                                    break;
                                }
                            }
                        }
                        break;
                    case 1:
                        /*Suche erstes Zeichen der Message*/
                        if ((c == 'U') || (c == 'D') || (c == 'E') || (c == 'A') || (c == 'Q') || (c == 'S'))
                        {
                            state = 2;
                        }
                        else
                        {
                            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotValid, "but was '" + message + "'");
                        }
                        break;
                    case 2:
                        /*Suche nach Indexanfang*/
                        if ((c >= '0') && (c <= '9'))
                        {
                            index.Append(c);
                        }
                        else
                        {
                            if (index.Length == 0)
                                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.InvalidMainIndex, message);
                            return (int.Parse(index.ToString()));
                        }
                        break;
                    default:
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.InvalidMainIndex, message);
                }//End Switch
            }
            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.InvalidMainIndex, message);
        }

        /// <summary>
        /// Parses "*&lt;indicator&gt;&lt;vendorId&gt;:&lt;data&gt;" segments; each must be followed
        /// by another '*', so the last segment is dropped, which is normally the "*Z" terminator.
        /// </summary>
        public static void getVendorExtensions(string messageEnd, ref List<VendorExtension> vendorExtensions)
        {
            /* find vendor extensions */
            int lastOffset = 0;
            int newOffset = 0;
            while ((lastOffset = messageEnd.IndexOf("*", lastOffset)) > -1)
            {
                newOffset = messageEnd.IndexOf("*", lastOffset + 1);
                if (newOffset == -1)
                {
                    return;
                }

                // A known protocol tag inside the extension part is rejected, and that includes
                // "*Z", unless it is the final segment.
                if (Enum.IsDefined(typeof(XDOP.General.KnownUpperChars), (int)messageEnd[lastOffset + 1]))
                {
                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.InvalidArgument);
                }

                // No colon check is made: a missing or later colon makes Substring or int.Parse
                // throw.
                int colon = messageEnd.IndexOf(":", lastOffset);

                char vendorExtensionsIndicator = messageEnd[lastOffset + 1];
                int vendorId = int.Parse(messageEnd.Substring(lastOffset + 2, colon - lastOffset - 2));
                vendorExtensions.Add(new VendorExtension(vendorExtensionsIndicator, vendorId, messageEnd.Substring(colon + 1, newOffset - colon - 1)));

                lastOffset = newOffset;
            }
        }
    }
}
