/*
 * Parses and builds the root description request, whose main part is "*D". makeMessage keeps only
 * the vendor extensions found after the main part. ToString writes them back between a fixed "*D0"
 * head and MessageEnd.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace XDOP.DataTypes
{
    internal abstract class DescriptionRequestMessage : XDOPMessage
    {
        /// <summary>
        /// DescriptionRequestMessage-Constructor
        /// </summary>
        protected DescriptionRequestMessage()
        {
        }

    }

    internal class RootDescriptionRequestMessage : DescriptionRequestMessage
    {
        /// <summary>
        /// RootDescriptionRequestMessage-Constructor
        /// </summary>
        /// <param name="vendorExtensions"></param>
        public RootDescriptionRequestMessage(List<VendorExtension> vendorExtensions)
        {
            MyVendorExtensions = vendorExtensions;
        }

        //mainchar('D') and maybe vendor_extensions
        internal static XDOPMessage makeMessage(string message)
        {
            List<VendorExtension> vendorExtensions = new List<VendorExtension>();
            /* find vendor extentions */
            int offset = 0;
            // Each '*' is judged by the character after it; a '*' at the very end has no follower
            // and is stepped over.
            while ((offset = message.IndexOf("*", offset)) > -1)
            {
                if (message.Length > (offset + 1))
                {
                    // The first section whose letter is not in KnownUpperChars starts the vendor
                    // extensions, and getVendorExtensions parses everything from there on, hence
                    // the break.
                    if (!Enum.IsDefined(typeof(XDOP.General.KnownUpperChars), (int)message[offset + 1]))
                    {
                        // elements not defined by xdop must be vendor extensions
                        XDOPMessage.getVendorExtensions(message.Substring(offset), ref vendorExtensions);
                        break;
                    }
                }
                offset++;
            }

            return (new RootDescriptionRequestMessage(vendorExtensions));
        }

        internal override string ToString(bool sendDefaultIndices)
        {
            StringBuilder b;
            b = new StringBuilder();
            if (MyVendorExtensions != null)
            {
                foreach (VendorExtension v in this.MyVendorExtensions)
                {
                    b.Append(v.ToString());
                }
            }

            // sendDefaultIndices is not used and the index is always 0, so with no extensions the
            // result is "*D0" followed directly by MessageEnd.
            return ("*D0" + b.ToString() + XDOPMessage.MessageEnd);
        }
    }
}
