namespace XDOP.Protocol.API
{
    /// <summary>
    /// API status codes; the values are XDOPAPIException codes.
    /// </summary>
    public enum StatusCodes
    {
        ConnectionNotFound = 1025
    }
}
