/*
 * Models a reset request. ToString(bool) writes '*R0', any vendor extensions and '*Z', and ignores
 * sendDefaultIndices; makeMessage rebuilds the request from received text and keeps only its
 * vendor extensions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using XDOP.General;

namespace XDOP.DataTypes
{
    internal class ResetRequestMessage : XDOPMessage
    {


        public ResetRequestMessage(List<VendorExtension> vendorExtensions)
        {
            MyVendorExtensions = vendorExtensions;
        }

        internal override string ToString(bool sendDefaultIndices)
        {
            StringBuilder vendorExtensionsBuilder = new StringBuilder();

            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension vE in MyVendorExtensions)
                {
                    vendorExtensionsBuilder.Append(vE.ToString());
                }
            }

            return "*R0" + vendorExtensionsBuilder.ToString() + "*Z";
        }

        internal static XDOPMessage makeMessage(string message)
        {

            int indexOfStar = 0;
            List<VendorExtension> vendorExtensions = new List<VendorExtension>();

            // Only the first '*' whose next character is not a KnownUpperChars value marks the
            // start of the vendor extensions. All text from that star onward is parsed in one
            // call, so the loop breaks after it.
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

            return new ResetRequestMessage(vendorExtensions);

        }
    }
}
