/*
 * Callback signature that delivers the raising object and a MatchFailedEventArgs.
 */
namespace IXSANIX.Core.Scan
{
    public delegate void MatchFailedEventHandler( object source, MatchFailedEventArgs args );

}
