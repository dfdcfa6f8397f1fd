/*
 * An XDOPException for rejected messages that carries an error code and a description.
 * Constructors given neither set the code to -1 and the description to "". ToString and Message
 * append both: code 5 with description "bad" adds ", error code: '5', error description: 'bad'" to
 * the base text.
 */
using System;
using System.Runtime.Serialization;
using log4net;

namespace XDOP
{
    [Serializable]
    class RejectedMessageException : XDOPException
    {

        public RejectedMessageException()
        {
            MyErrorCode = -1;
            MyErrorDescription = "";
        }

        public RejectedMessageException(string message)
            : base(message)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";

        }

        public RejectedMessageException(int errorCode, string errorDescription)
        {
            this.MyErrorCode = errorCode;
            this.MyErrorDescription = errorDescription;
        }
        public RejectedMessageException(int errorCode, string errorDescription, Exception innerException)
            : base("", innerException)
        {
            this.MyErrorCode = errorCode;
            this.MyErrorDescription = errorDescription;
        }

        public RejectedMessageException(string message, Exception innerException)
            : base(message, innerException)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";

        }

        public RejectedMessageException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            MyErrorCode = -1;
            MyErrorDescription = "";

        }
        public override string ToString()
        {
            return base.ToString() + ", error code: '" + ErrorCode +
                "', error description: '" + ErrorDescription + "'";
        }
        public override string Message
        {
            get { return base.Message + ", error code: '" + ErrorCode +
                "', error description: '" + ErrorDescription + "'"; }
        }
    }
}
