/*
 * Carries text that failed parsing or could not be mapped to a message type, together with the
 * reason. Instances come only from makeMessage because the constructor is private, and
 * ToString(bool) always throws MessageNotSendable, so such a message can be inspected but never
 * sent.
 */
namespace XDOP.DataTypes
{
    internal class InvalidMessageMessage : XDOPMessage
    {

        #region private attributes

        private string MyErrorDescription;
        private string MyMessage;

        #endregion

        #region public methods and proerties

        public string ErrorDescription
        {

            get
            {

                return MyErrorDescription;               
            
            }
        
        }

        public string Message
        {

            get
            {

                return MyMessage;

            }

        }

        #endregion

        #region constructor


        private InvalidMessageMessage(string message, string errorDescription)
        {


            MyMessage = message;
            MyErrorDescription = errorDescription;

        }

        internal static XDOPMessage makeMessage(string message, string errorDescription)
        {



            return new InvalidMessageMessage(message, errorDescription);

        }

        #endregion

        /// <summary>
        /// Refuses conversion to wire text, whatever the flag.
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotSendable);
        }

    }
}
