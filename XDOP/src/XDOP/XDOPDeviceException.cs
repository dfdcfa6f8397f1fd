using System;
using System.Runtime.Serialization;

namespace XDOP
{
    /// <summary>
    /// Used for exceptions which should simply be send to the remote partner 
    /// because they are caused by the remote partner
    /// </summary>
    [Serializable()]
    public class XDOPDeviceException : XDOPException
    {
        
        /// <summary>
        /// The message which the remote partner send which caused this exception
        /// </summary>
        public string AssignedToRequest;

        #region constructors

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class.
        /// </summary>
        public XDOPDeviceException()
            : base()
        {
            // Every constructor without an explicit code sets -1 as the error code and empty
            // strings, so ToString and Message never print null for these fields.
            MyErrorCode = -1;
            MyErrorDescription = "";
            AssignedToRequest = ""; 
        }

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class with a specified error message. 
        /// </summary>
        /// <param name="message"></param>
        public XDOPDeviceException(string message)
            : base(message)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";
            AssignedToRequest = ""; 
        }

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class with specified error code and error description. 
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="errorDescription"></param>
        public XDOPDeviceException(int errorCode, string errorDescription)
        {
            MyErrorCode = errorCode;
            MyErrorDescription = errorDescription;
            AssignedToRequest = "";
        }

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public XDOPDeviceException(string message, Exception innerException)
            : base(message, innerException)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";
            AssignedToRequest = ""; 
        }

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException in a serialized context
        /// </summary>
        /// <param name="serializationInfo"></param>
        /// <param name="streamingContext"></param>
        public XDOPDeviceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            // The deserializing constructor restores only the base data; code, description and
            // assigned request come back as -1 and empty strings, not the serialized values.
            MyErrorCode = -1;
            AssignedToRequest = "";
            MyErrorDescription = "";
        }

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class with a specified error message and the message 
        /// which caused the exception
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception</param>
        /// <param name="assignedRequest">the message which caused the exception</param>
        public XDOPDeviceException(string message, string assignedRequest) : base(message)
        {
            AssignedToRequest = assignedRequest;
            MyErrorCode = -1;
            MyErrorDescription = "";
        }

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class with specified error code, error description
        /// and the message which caused the exception 
        /// </summary>
        /// <param name="errorCode">specified error code</param>
        /// <param name="errorDescription">specified error description</param>
        /// <param name="assignedRequest">the message which caused the exception</param>
        public XDOPDeviceException(int errorCode, string errorDescription, string assignedRequest)
        {
            AssignedToRequest = assignedRequest;
            MyErrorCode = errorCode;
            MyErrorDescription = errorDescription;
        }
        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class with a specified error message, specified 
        /// error code and error description and the message which caused the exception 
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception</param>
        /// <param name="errorCode">specified error code</param>
        /// <param name="errorDescription">specified error description</param>
        /// <param name="assignedRequest">the message which caused the exception</param>
        public XDOPDeviceException(string message, int errorCode, string errorDescription, string assignedRequest)
            : base(message)
        {
            AssignedToRequest = assignedRequest;
            MyErrorCode = errorCode;
            MyErrorDescription = errorDescription;
        }

        /// <summary>
        /// Initializes a new instance of the XDOPDeviceException class with a specified error message, 
        /// the message which caused the exception and a reference to the inner exception 
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="assignedRequest"></param>
        /// <param name="innerException"></param>
        public XDOPDeviceException(string message, string assignedRequest, Exception innerException)
            : base(message, innerException)
        {
            AssignedToRequest = assignedRequest;
            MyErrorCode = -1;
            MyErrorDescription = "";
        }
        #endregion

        /// <summary>
        /// Get the type, the description and the assigned request of this exception 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Appends code, description and assigned request after the base text, so the remote
            // partner's request stays visible in logs.
            return base.ToString() + ", error code: '" + ErrorCode + "', error description: '" + ErrorDescription + "' assigned request: '" + AssignedToRequest + "'";
        }

        /// <summary>
        /// Gets the description, the error code and the error description of an XDOPDeviceException
        /// </summary>
        public override string Message
        {
            get
            {
                // Message is overridden as well, so callers that show only Message still see the
                // code and the request that caused the error.
                return base.Message    +  ", error code: '" + ErrorCode + "', error description: '" 
                                       +  ErrorDescription + "' assigned request: '" + AssignedToRequest + "'";
            }
        }
    }
}
