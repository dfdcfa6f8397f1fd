using System;
using System.Collections.Generic;
using GeneralSources.Logging;
using log4net;
using XDOP.General;

namespace XDOP.DataTypes
{
    /// <summary>
    /// This class represents an Error Response (chapter 4.8.2 of the specification).
    /// </summary>
    internal class ErrorResponseMessage : RootErrorResponseMessage
    {
        /// <summary>
        /// The error code.
        /// </summary>
        private string MyErrorCode;
        /// <summary>
        /// The error text.
        /// </summary>
        private string MyErrorText;
        private int MyServiceIndex;
        private int MyDeviceIndex;
        private char MyMainChar;
        public int myMainIndex;

        /// <summary>
        /// Creates a new ErrorResponseMessage.
        /// </summary>
        /// <param name="serviceIndex">the service index of the device</param>
        /// <param name="deviceIndex">the device index</param>
        /// <param name="errorCode">the error code</param>
        /// <param name="errorText">the error text</param>
        /// <param name="vendorExtensions">the vendor extensions</param>
        /// <param name="mainchar">the main char of the message</param>
        /// <param name="mainindex">the main index</param>
        internal ErrorResponseMessage(int serviceIndex, int deviceIndex, string errorCode, string errorText,
                                      List<VendorExtension> vendorExtensions, char mainchar, int mainindex)
        {
            // Only negative indices are rejected. makeMessage passes -1 for both, so a parse that
            // never sets them ends in this exception.
            if (deviceIndex < 0 || serviceIndex < 0)
                throw new InvalidArgumentException("Index must be 0 or positiv");

            MyMainChar = mainchar;
            myMainIndex = mainindex;

            MyDeviceIndex = deviceIndex;
            MyServiceIndex = serviceIndex;
            MyErrorText = errorText;
            MyErrorCode = errorCode;
            MyVendorExtensions = vendorExtensions;
        }

        public char MainChar
        {
            get { return MyMainChar; }
        }

        public int MainIndex
        {
            get { return myMainIndex; }
        }

        public int ServiceIndex
        {
            get { return MyServiceIndex; }
        }

        public int DeviceIndex
        {
            get { return MyDeviceIndex; }
        }

        public string ErrorCode
        {
            get { return MyErrorCode; }
        }

        public string ErrorText
        {
            get { return MyErrorText; }
        }

        internal override string ToString(bool sendDefaultIndices)
        {
            // Emits the wire form "*<MainChar><MainIndex>*F0:<code>*F1:<text>", then any vendor
            // extensions, then "*Z". The sendDefaultIndices flag is ignored, and the code and text
            // are not escaped again here.
            string result = "*" + MyMainChar + myMainIndex + "*F0:" + ErrorCode
                            + "*F1:" + ErrorText;
            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension vendorExtension in MyVendorExtensions)
                {
                    result += vendorExtension.ToString();
                }
            }

            return result + "*Z";
        }

        private static ILog log = Logger.GetLogger(typeof (ErrorResponseMessage));

        /// <summary>
        /// Creates a new message from a received message string.
        /// </summary>
        /// <param name="message">the message</param>
        /// <returns>the xdop message</returns>
        internal static XDOPMessage makeMessage(string message)
        {
            try
            {
                List<VendorExtension> vendorExtensions = new List<VendorExtension>();
                int serviceIndex = -1;
                int deviceIndex = -1;
                // The main char and index are read before anything else, so a malformed header
                // throws at once and goes to the catch below.
                char mainchar = getMainChar(message);
                int mainindex = getMainIndex(message);

                // The service and device indices stay -1 unless this call sets them through ref.
                getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

                int beginCode = 0;
                beginCode = message.IndexOf("*F0:");
                // An error response must carry "*F0:". Without it error 1020 is raised, which the
                // catch turns into an invalid-message result.
                if (beginCode < 0)
                    throw new XDOPAPIException(1020, message);

                int beginText = 0;
                beginText = message.IndexOf("*F1:");

                string message_errorCode;
                string message_errorText;
                // "*F1:" is optional. Without it the code runs up to the vendor extensions or "*Z"
                // and the text becomes empty. A missing "*Z" makes the Substring length go
                // negative and an exception follows.
                if (beginText < 0)
                {
                    message_errorCode = General.XDOPParser.deleteEscape(message.Substring(beginCode + 4, RejectedResponseMessage.findFieldEnd(message, beginCode + 4) - (beginCode + 4)));
                    message_errorText = "";
                }
                else
                {
                    // The code runs from just after "*F0:" (4 chars) up to "*F1:". For example,
                    // with "*F0:" at 5 and "*F1:" at 12 the code is message[9..11].
                    message_errorCode = General.XDOPParser.deleteEscape(message.Substring(beginCode + 4, beginText - (beginCode + 4)));
                    message_errorText = General.XDOPParser.deleteEscape(message.Substring(beginText + 4, RejectedResponseMessage.findFieldEnd(message, beginText + 4) - (beginText + 4)));
                }

                //process vendor extensions
                int vendorStart = 0;
                // The first "*" whose next char is not a known field letter starts the
                // vendor-extension tail. Everything from there on goes to getVendorExtensions, and
                // the scan stops after that.
                while ((vendorStart = message.IndexOf("*", vendorStart)) > -1)
                {
                    // The length check stops a trailing "*" from indexing past the end of the
                    // string.
                    if (message.Length > vendorStart + 1 && !Enum.IsDefined(typeof (KnownUpperChars),
                         (int) message[vendorStart + 1]))
                    {
                        getVendorExtensions(message.Substring(vendorStart), ref vendorExtensions);
                        break;
                    }
                    vendorStart = vendorStart + 1;
                }

                return new ErrorResponseMessage(serviceIndex, deviceIndex,
                     message_errorCode, message_errorText, vendorExtensions, mainchar,
                                                   mainindex);
            }
            catch (Exception e)
            {
                log.Error(e);
                return InvalidMessageMessage.makeMessage(message, "make ErrorResponseMessage: " + e.Message);
            }
        }
    }
}
