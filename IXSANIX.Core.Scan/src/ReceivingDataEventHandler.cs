/*
 * Callback signature passing the sender and a ReceivingDataEventHandlerEventArgs that holds a
 * match code.
 */
namespace IXSANIX.Core.Scan
{
    public delegate void ReceivingDataEventHandler( object sender, ReceivingDataEventHandlerEventArgs args );
}
