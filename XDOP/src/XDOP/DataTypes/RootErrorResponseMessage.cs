/*
 * Abstract base, without members, for root error responses.
 */
namespace XDOP.DataTypes
{
    internal abstract class RootErrorResponseMessage : XDOPMessage
    {
        protected RootErrorResponseMessage()
        {
        }
    }
}
