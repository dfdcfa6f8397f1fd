using System;

namespace XDOP
{
    /// <summary>
    /// Exception to cancel waiting for ErrorResponses
    /// </summary>
    [Serializable]
    public class CancelWaitingException : Exception
    {
        /// <summary>
        /// Constructor with no parameters.
        /// </summary>
        public CancelWaitingException() { }
    }
}
