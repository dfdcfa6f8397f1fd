using System;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Where a file of an exam lies on the file server, with the account to fetch it.
    /// </summary>
    public class UriInfo
    {
        public UriBuilder uriBuilder;
        public string user;
        public string password;
    }
}
