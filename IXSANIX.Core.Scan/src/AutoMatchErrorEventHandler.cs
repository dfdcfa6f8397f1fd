/*
 * Declares the callback signature for auto-match errors, carrying a System.IO ErrorEventArgs.
 */
using System.IO;

namespace IXSANIX.Core.Scan
{
    public delegate void AutoMatchErrorEventHandler( object source, ErrorEventArgs args );

}
