/*
 * Callback signature that delivers the raising object and a ReadFileEventArgs.
 */
namespace IXSANIX.Core.Scan
{
    public delegate void ReadFileEventHandler( object source, ReadFileEventArgs args );

}
