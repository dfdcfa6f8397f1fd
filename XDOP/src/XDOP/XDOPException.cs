/*
 * Abstract base for XDOP exceptions, carrying a numeric error code and a description next to the
 * usual message and inner exception. Every constructor that takes no code sets the code to -1 and
 * the description to empty.
 */
using System;

namespace XDOP
{
    [Serializable] 
    public abstract class XDOPException : System.Exception
	{
        /// <summary>
        /// Values below 1000 are protocol codes. ErrorCode stores a plain int, so members must be
        /// cast when passed in, and nothing limits it to defined values.
        /// </summary>
        public enum ErrorCodes
        {
            NoRootElement = 451,
            UnknownRootElement = 452,
            DetectedTransportError = 950,
            InternalError = 955,
            Unknown = 999,
            // API codes; XDOPAPIException maps each to its text.
            MainDataTypeNotFound = 1000,
            SendTypeNotFound = 1001,
            MessageNotValid = 1002,
            DeviceDescriptionResponseMessageParseError = 1003,
            MessageNullOrEmpty = 1004,
            MainCharNotFound = 1005,
            InvalidMainIndex = 1006,
            InvalidArgument = 1007,
            ArgumentNullOrEmpty = 1009,
            MessageNotSendable = 1012,
            MessageParseError = 1018,
            QueryResponseValueParseError = 1021,
            QueryResponseParseError = 1022,
            InvalidServiceOrDeviceIndex = 1045,
            ConnectionWasAborted = 1051,
            ConnectionNeedsReset = 1052,
            MessageSizeToBig = 1053,
            ReplyUnknown = 1054,
            ReplyWrongIndices = 1055,
            RootDescriptionMakingError = 1057,
            DescriptionLineValueError = 1060
        }

		/// <summary>
		/// -1 marks an exception created without an error code.
		/// </summary>
		protected int MyErrorCode;
        public int ErrorCode
        {
            get { return this.MyErrorCode; }
        }

		protected string MyErrorDescription;
        public string ErrorDescription
        {
            get { return MyErrorDescription; }
        }

        public XDOPException()
        {
            MyErrorCode = -1;
            MyErrorDescription = "";
        }

        public XDOPException(string message)
            : base(message)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";
        }

        /// <summary>
        /// The base message stays at its default here, so the description is reachable only through
        /// ErrorDescription.
        /// </summary>
        public XDOPException(int errorCode, string errorDescription)
            : base()
        {
            MyErrorCode = errorCode;
            MyErrorDescription = errorDescription;
        }

        /// <summary>
        /// The base message is empty, and the text lives in ErrorDescription.
        /// </summary>
        public XDOPException(int errorCode, string errorDescription, System.Exception innerException) : base("",innerException)
        {
            MyErrorCode = errorCode;
            MyErrorDescription = errorDescription;
        }

        public XDOPException(string message, Exception innerException): base(message, innerException)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";
        }

        /// <summary>
        /// Deserialized instances do not regain their code or description; both are reset to -1 and
        /// empty.
        /// </summary>
        public XDOPException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";
        }
    }
}
