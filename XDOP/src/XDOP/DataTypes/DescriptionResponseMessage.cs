using XDOP.General;


namespace XDOP.DataTypes
{
    /// <summary>
    /// This class represents the description response message.
    /// </summary>
    class DescriptionResponseMessage: XDOPMessage
    {
        #region Attributes
        protected string MyText;
        #endregion

        #region Properties
        /// <summary>
        /// This getter provides the specific text.
        /// </summary>
        public string Text
        {
            get { return MyText; }
        }

        #endregion

        /// <summary>
        /// Description replies are only parsed here, never serialised, so asking for their wire
        /// text always throws.
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotSendable);
        }
    }
}
