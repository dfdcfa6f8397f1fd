using System;
using System.Collections.Generic;
using System.Text;
using XDOP.General;

namespace XDOP.DataTypes
{
    /// <summary>
    /// Diese Klasse stellt die Subscribe-Message dar und dient auch zum Erzeugen der Message.
    /// </summary>
    class SubscriptionRequestMessage : XDOPMessage
    {
        /// <summary>
        /// Speichert die Subscribe-Info
        /// </summary>
        private bool MySubscribe;
        /// <summary>
        /// Speichert den Service-Index.
        /// </summary>
        private int MyServiceIndex;
        /// <summary>
        /// Speichert den Device-Index.
        /// </summary>
        private int MyDeviceIndex;
        /// <summary>
        /// Gib die Information, ob subscribed werden will zurück.
        /// </summary>
        public bool Subscribe
        {
            get { return this.MySubscribe; }
        }
        /// <summary>
        /// Gibt den Service-Index zurück.
        /// </summary>
        public int ServiceIndex
        {
            get { return this.MyServiceIndex; }
        }
        /// <summary>
        /// Gibt den Device-Index zurück.
        /// </summary>
        public int DeviceIndex
        {
            get { return this.MyDeviceIndex; }
        }
        /// <summary>
        /// Erzeugt eine SubscriptionRequestMessage, welche subscr-messages / unsubscribe-messagen erzeugen kann.
        /// </summary>
        /// <param name="serviceIndex">Speichert den Service-Index</param>
        /// <param name="deviceIndex">Speichert den Device-Index</param>
        /// <param name="subscribe">Gibt an, ob subscribed werden will</param>
        /// <param name="vendorExtensions">Speichert die Vendor-Extensions</param>
        public SubscriptionRequestMessage(int serviceIndex, int deviceIndex, bool subscribe, List<VendorExtension> vendorExtensions)
        {
            // Negative indices are rejected. In makeMessage, indices that stay at their start
            // value of -1 end up here and are reported as an invalid subscribe request.
            if (deviceIndex < 0 ||
                serviceIndex < 0)
            {
                throw new InvalidArgumentException("Index must be 0 or positiv");
            }
            this.MyDeviceIndex = deviceIndex;
            this.MyServiceIndex = serviceIndex;
            this.MySubscribe = subscribe;
            this.MyVendorExtensions = vendorExtensions;
        }
       
        internal override string ToString(bool sendDefaultIndices)
        {
            // Writes "*S1" to subscribe or "*S0" to unsubscribe, followed by the optional service
            // and device indices, the vendor extensions and the message end. For example,
            // subscribing to service 2 on device 0 gives "*S12s2" plus the end marker, because the
            // device index of 0 is left out.
            StringBuilder MyMessage = new StringBuilder("*S" + (this.Subscribe ? "1" : "0"));
            if (this.ServiceIndex != 0 || sendDefaultIndices)
            {
                MyMessage.Append("s" + this.ServiceIndex.ToString());
            }
            if (this.DeviceIndex != 0 || sendDefaultIndices)
            {
                MyMessage.Append("d" + this.DeviceIndex.ToString());
            }
            if (this.MyVendorExtensions != null)
            {
                foreach (VendorExtension Ext in MyVendorExtensions)
                {
                    MyMessage.Append(Ext.ToString());
                }
            }
            return MyMessage.ToString() + XDOPMessage.MessageEnd;
        }
        /// <summary>
        /// Erzeugt eine Subscribe-Messag.
        /// </summary>
        /// <param name="message">Die empfangene Message</param>
        /// <returns>XDOPMessage.</returns>
        internal static XDOPMessage makeMessage(string message)
        {
            try
            {
                int i = 0;
                List<VendorExtension> vendorExtensions = new List<VendorExtension>();

                int serviceIndex = -1;
                int deviceIndex = -1;
                XDOPMessage.getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

                // Each '*' is checked in turn. The first one whose next character is not a
                // KnownUpperChars value starts the vendor extensions, and the whole rest of the
                // text from that star is passed on. A '*' at the very end is skipped.
                while ((i = message.IndexOf("*", i)) > -1)
                {
                    if (message.Length > (i + 1) &&
                        !Enum.IsDefined(typeof(KnownUpperChars), (int)message[i + 1]))
                    {
                        XDOPMessage.getVendorExtensions(message.Substring(i), ref vendorExtensions);
                        break;
                    }
                    i++;
                }
                
                // Only a main index of exactly 1 means subscribe. Any other value produces an
                // unsubscribe request.
                return new SubscriptionRequestMessage(serviceIndex, deviceIndex, XDOPMessage.getMainIndex(message) == 1, vendorExtensions);
            }
            catch (Exception e)
            {
                // Unlike the action reply, every failure here is wrapped as
                // invalidSubscribeRequest, including XDOPException instances, and nothing is
                // logged.
                throw new XDOPAPIException(ExceptionType.invalidSubscribeRequest, e);
            }
        }
    }
}
