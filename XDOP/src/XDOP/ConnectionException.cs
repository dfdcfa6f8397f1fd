using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace XDOP
{/// <summary>
 /// Exception that indicates a problem with the connection during a XDOPProtocol request
 /// </summary>
    [Serializable()]
    public class ConnectionException : Exception, System.Runtime.Serialization.ISerializable
    {

        #region public enums
        /// <summary>
        /// List of <see cref="XDOP.ConnectionException"/> error codes.
        /// </summary>
        public enum ErrorCodes
        {
            /// <summary>
            /// The numerical error code for a <see cref="XDOP.ConnectionException"/> stating an unknown error..<para>
            /// Default Number: 0</para>
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// The numerical error code for a <see cref="XDOP.ConnectionException"/> stating that a disposed
            /// TransportObject was used for a ProtocolRequest.
            /// <para>
            /// Default Number: 1</para>
            /// </summary>
            ObjectDisposed = 1,
            /// <summary>
            /// The numerical error code for a <see cref="XDOP.ConnectionException"/> stating that the ProtocolEngine could not connect to
            /// the host in time.
            /// <para>Default Number: 133</para>
            /// </summary>
            ConnectionTimeoutOccured = 133



        }

        #endregion

        #region private attributes

        /// <summary>
        /// The serialization constructor does not restore this value; it always comes back as
        /// Unknown.
        /// </summary>
        private ErrorCodes MyErrorCode;
        #endregion

        #region public properties

        /// <summary>
        /// The numerical identifier of the error.
        /// </summary>
        public ErrorCodes ErrorCode
        {
            get
            {

                return MyErrorCode;

            }
        }



        #endregion

        #region constructors
        /// <summary>
        /// Creates a new instance of the <see cref="XDOP.ConnectionException"/> class with an <see cref="XDOP.ConnectionException.ErrorCodes.Unknown"/> error code.
        /// </summary>
        public ConnectionException()
        {
            MyErrorCode = ErrorCodes.Unknown;
        }
        /// <summary>
        /// Creates a new instance of the <see cref="XDOP.ConnectionException"/> class with an specified <paramref name="errorCode"/> and a message text.
        /// </summary>
        /// <param name="errorCode"> <see cref="XDOP.ConnectionException.ErrorCode"/> of the exception </param>
        /// <param name="message">  A string that contains the message text. </param>
        public ConnectionException(ErrorCodes errorCode, string message)
            : base(message)
        {
            MyErrorCode = errorCode;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="XDOP.ConnectionException"/> class with a specified <paramref name="errorCode"/> and a detailed message text and a inner exception.
        /// </summary>
        /// <param name="errorCode"> <see cref="XDOP.ConnectionException.ErrorCode"/> of the exception </param>
        /// <param name="message">  A string that contains the message text.</param>
        /// <param name="innerException"> The <see cref="System.Exception"/> instance that caused the current exception.</param>
        public ConnectionException(ErrorCodes errorCode, string message, Exception innerException)
            : base(message, innerException)
        {

            MyErrorCode = errorCode;

        }

        /// <summary>
        /// Creates a new instance of the <see cref="XDOP.ConnectionException"/> class with an <see cref="XDOP.ConnectionException.ErrorCodes.Unknown"/> error code and a detailed message text.
        /// </summary>
        /// <param name="message">A string that contains the message text.</param>
        public ConnectionException(string message): base(message)
        {

            MyErrorCode = ErrorCodes.Unknown;

        }

        /// <summary>
        /// Creates a new instance of the <see cref="XDOP.ConnectionException"/> class with an <see cref="XDOP.ConnectionException.ErrorCodes.Unknown"/> error code, a detailed message text and an inner exception.
        /// </summary>
        /// <param name="message">A string that contains the message text.</param>
        /// <param name="innerException">The <see cref="System.Exception"/> instance that caused the current exception.</param>
        public ConnectionException(string message, Exception innerException): base(message, innerException)
        {

            MyErrorCode = ErrorCodes.Unknown;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="XDOP.ConnectionException"/> class with an <see cref="XDOP.ConnectionException.ErrorCodes.Unknown"/> error code for serialisation purposes.
        /// </summary>
        public ConnectionException(System.Runtime.Serialization.SerializationInfo serializationInfo,
            System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {

            MyErrorCode = ErrorCodes.Unknown;
        }
        #endregion

        #region public methods

        /// <summary>
        ///  creates and returns a string representation of the current exception and the <see cref="XDOP.ConnectionException.ErrorCode"/>.
        /// </summary>
        /// <returns>A string representation of the current exception</returns>
        public override string ToString()
        {

            // Both ToString and Message append the error code name.
            return base.ToString() + ", error code: '" + ErrorCode + @"'";

        }
        #endregion

        #region public properties

        /// <summary>
        /// A string representation of the current exception.
        /// </summary>
        public override string Message
        {
            get
            {
                return base.Message + ", error code: '" + ErrorCode + @"'";
            }
        }



        #endregion
    }
}
