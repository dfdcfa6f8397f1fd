/*
 * Callback signature that delivers the raising object and a CurUploadFileCompletedEventArgs.
 */
namespace IXSANIX.Core.Scan
{
    public delegate void CurUploadFileCompletedEventHandler( object source, CurUploadFileCompletedEventArgs args );

}
