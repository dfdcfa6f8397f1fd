/*
 * Callback signature that delivers the raising object and an UploadCompletedEventArgs.
 */
namespace IXSANIX.Core.Scan
{
    public delegate void UploadCompletedEventHandler( object source, UploadCompletedEventArgs args );

}
