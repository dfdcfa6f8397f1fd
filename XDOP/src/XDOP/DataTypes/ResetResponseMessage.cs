using System;
using System.Collections.Generic;
using System.Text;
using XDOP.General;


namespace XDOP.DataTypes
{
    /// <summary>
    /// Class for storing and composing Reset Service Responses
    /// </summary>
    internal class ResetResponseMessage : XDOPMessage
    {

        /// <summary>
        /// Creates a reset service response message
        /// </summary>
        /// <param name="vendorExtensions"><c>VendorExtensions</c> which shall be included, null if no <c>VendorExtensions</c> shall be included</param>
        internal ResetResponseMessage(List<VendorExtension> vendorExtensions)
        {
            this.MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// Composes the message and returns it as string
        /// </summary>
        /// <param name="sendDefaultIndices"> not used in this context</param>
        /// <returns></returns>
        internal override string ToString(bool sendDefaultIndices)
        {

            StringBuilder MyString = new StringBuilder();

            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension curExtension in MyVendorExtensions)
                {
                    MyString.Append(curExtension.ToString());
                }
            }

            // The response always has main index 0 and no service or device index, which is why
            // sendDefaultIndices has no effect here; extensions sit between "*R0" and "*Z".
            return "*R0" + MyString.ToString() + "*Z";
        }

        /// <summary>
        /// Create a reset service response out of the given string
        /// </summary>
        /// <param name="message">The message as string</param>
        /// <returns>A reset service response instance</returns>
        internal static XDOPMessage makeMessage(string message)
        {
            int startIndexOfStar = 0;
            List<VendorExtension> vendorExtensions = new List<VendorExtension>();

            // Same scan as for query requests: the first star not followed by a known protocol
            // character starts the vendor extensions.
            while ((startIndexOfStar = message.IndexOf("*", startIndexOfStar)) > -1)
            {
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

            // Without extensions the list is empty, not null, so the message composes as "*R0*Z".
            return new ResetResponseMessage(vendorExtensions);
        }
    }
}
