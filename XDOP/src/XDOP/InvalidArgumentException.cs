using System;

namespace XDOP
{
    /// <summary>
    /// Thrown when an argument or value given to the library is not valid.
    /// </summary>
    [Serializable]
    public class InvalidArgumentException : ArgumentException
    {
        public InvalidArgumentException(string message)
            : base(message)
        {
        }

        public InvalidArgumentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// API error codes of the message parsers, passed to <see cref="XDOPAPIException"/>.
    /// </summary>
    public static class ExceptionType
    {
        public const int invalidResponce = 1014;
        public const int invalidSubscribeRequest = 1017;
    }
}
