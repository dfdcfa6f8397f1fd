using XDOP.DataTypes;
using XDOP.General;

namespace XDOP
{
    /// <summary>
    /// Represents a vendor extension of a message, consisting of an extension character,
    /// an extension index and an extension value
    /// </summary>
    public class VendorExtension
    {
        /// <summary>
        /// The character identifying the extension
        /// </summary>
        public char ExtensionChar;

        /// <summary>
        /// The index of the extension
        /// </summary>
        public int ExtensionIndex;

        /// <summary>
        /// The value of the extension
        /// </summary>
        public string ExtensionValue;

        /// <summary>
        /// Constructs a vendor extension
        /// </summary>
        /// <param name="extensionChar">The character identifying the extension</param>
        /// <param name="extensionIndex">The index of the extension</param>
        /// <param name="extensionValue">The value of the extension</param>
        public VendorExtension(char extensionChar, int extensionIndex, string extensionValue)
        {
            this.ExtensionChar = extensionChar;
            this.ExtensionIndex = extensionIndex;
            this.ExtensionValue = extensionValue;
        }

        /// <summary>
        /// Converts the value of this instance to its message representation
        /// </summary>
        /// <returns>the string representation of this object</returns>
        public override string ToString()
        {
            // Serialized as star, character, index, colon, value; for example 'v', 3, "abc" gives
            // "*v3:abc".
            return "*" + ExtensionChar.ToString() + ExtensionIndex.ToString() + ":" + ExtensionValue;
        }
    }

    /// <summary>
    /// Subscription for change notifications, keyed by transport, callback, service and device;
    /// instances are compared by value.
    /// </summary>
    internal class Subscription
    {
        private int MyServiceIndex;
        private int MyDeviceIndex;
        private int MyTransportIdentifier;
        private XDOPCore.OnVariableChanged MyCallbackPointer;

        public int ServiceIndex
        {
            get { return MyServiceIndex; }
        }

        public int DeviceIndex
        { 
            get { return MyDeviceIndex; }
        }

        public int TransportIdentifier
        {
            get { return MyTransportIdentifier; }
        }

        public XDOPCore.OnVariableChanged CallbackPointer
        {
            get { return MyCallbackPointer; }
        }

        public Subscription(int transportIdentifier, XDOPCore.OnVariableChanged CallbackPointer, int serviceIndex, int deviceIndex)
        {
            this.MyTransportIdentifier = transportIdentifier;
            this.MyCallbackPointer = CallbackPointer;
            this.MyServiceIndex = serviceIndex;
            this.MyDeviceIndex = deviceIndex;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Subscription))
            {
                return false;
            }

            Subscription sub = (Subscription)obj;

            // The callback is compared with delegate equality, so the same method on the same
            // target matches even from a separate delegate instance.
            if (sub.CallbackPointer == CallbackPointer && sub.DeviceIndex == DeviceIndex && sub.ServiceIndex == ServiceIndex && TransportIdentifier == sub.TransportIdentifier)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Summing the parts is consistent with Equals; with a null callback this line throws.
            return CallbackPointer.GetHashCode() + DeviceIndex + ServiceIndex + TransportIdentifier;
        }
    }
}
