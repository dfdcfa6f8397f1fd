/*
 * A timeout response that cannot be serialized: its ToString always throws MessageNotSendable.
 */
namespace XDOP.DataTypes
{
    internal class TimeoutResponseMessage : XDOPMessage
    {
        public TimeoutResponseMessage()
        {
        }

        internal override string ToString(bool sendDefaultIndices)
        {
            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotSendable);
        }
    }
}
