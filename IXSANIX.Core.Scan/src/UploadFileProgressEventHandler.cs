/*
 * Callback signature that delivers the raising object and an UploadFileProgressEventArgs.
 */
namespace IXSANIX.Core.Scan
{
    public delegate void UploadFileProgressEventHandler( object source, UploadFileProgressEventArgs args );
}
