/*
 * Turns received message text into typed message objects. Both entry points first run
 * XDOPParser.parseMessage, which may rewrite the text through its ref parameter, and wrap a failed
 * parse in an InvalidMessageMessage. They then find the first '*' not followed by 'X' and pick the
 * message class from the letter after it, or for 'D' from the digit after that, and pass the whole
 * text to that class's makeMessage. The response side also recognises events and failure replies;
 * the request side rejects failure markers.
 */
using System;
using XDOP.General;

namespace XDOP.DataTypes
{
    internal class XDOPMessageFactory
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private XDOPMessageFactory()
        {
        }

        public static XDOPMessage createResponseMessage(string text)
        {

            string error;
            // On failure, the text as left by the parser and the parser's error text become an
            // InvalidMessageMessage instead of an exception.
            if (!XDOPParser.parseMessage(ref text, out error, true))
            {
                return InvalidMessageMessage.makeMessage(text, error);
            }

            // '*F' marks a failure reply and counts only after position 0. In such text, '*R1'
            // anywhere selects the rejected variant over the generic error response.
            if (text.IndexOf("*F") > 0)
            {
                if (text.IndexOf("*R1") > -1)
                {
                    return RejectedResponseMessage.makeMessage(text);
                }
                else
                {
                    return ErrorResponseMessage.makeMessage(text);
                }
            }

            // Example: '*XAB*Q...' skips the vendor star in state 0, enters state 1 at the second
            // star and returns a query response.
            int stateFound = 0;//Zero means, start; 1 means after * ; 3 means after *D
            for (int i = 0; i < text.Length; i++)
            {

                char c = text[i];

                switch (stateFound)
                {

                    case 0://Zero means, start
                        if (c == '*')
                        {
                            // A star in the last position stays in state 0 because the length test
                            // fails.
                            if (!(text.Length > i + 1 && text[i + 1] == 'X'))//Skip vendorExtension parts
                            {
                                stateFound = 1;
                            }
                        }
                        break;

                    case 1://1 means after '*'
                        if (c == 'E')
                        {
                            return EventMessage.makeMessage(text);
                        }
                        else if (c == 'R')
                        {
                            return ResetResponseMessage.makeMessage(text);
                        }
                        else if (c == 'D')
                        {
                            stateFound = 3;
                        }
                        else if (c == 'A')
                        {
                            return ActionResponseMessage.makeMessage(text);
                        }
                        else if (c == 'Q')
                        {
                            return QueryResponseMessage.makeMessage(text);
                        }
                        else if (c == 'S')
                        {
                            return SubscriptionResponseMessage.makeMessage(text);
                        }
                        else if (c == 'U')
                        {
                            return UpdateResponseMessage.makeMessage(text);
                        }
                        else
                        {
                            // Any other letter yields an InvalidMessageMessage rather than an
                            // exception, while a bad digit after 'D' throws.
                            return InvalidMessageMessage.makeMessage(text, "Create Message: no valid char after '*' found");
                        }
                        break;

                    // Every branch returns or throws, so the case needs no break. '*D1...' gives a
                    // device description response, while '*D7' throws error 1008 with the text.
                    case 3://3 means after *D

                        if (c == '0')
                        {

                            return RootDescriptionResponseMessage.makeMessage(text);

                        }
                        else if (c == '1')
                        {

                            return DeviceDescriptionResponseMessage.makeMessage(text);

                        }
                        else if (c == '2')
                        {

                            return ServiceDescriptionResponseMessage.makeMessage(text);

                        }
                        else
                        {

                            throw new XDOPAPIException(1008, "but was '" + text + "'");

                        }

                }
            }

            // Reached when no '*' outside vendor parts is followed by a letter or a complete '*D'
            // digit, for example text without any star or text ending right after '*D'.
            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotValid);
        }

        public static XDOPMessage createRequestMessage(string text)
        {
            string error;
            if (!XDOPParser.parseMessage(ref text, out error, true))
            {
                return InvalidMessageMessage.makeMessage(text, error);
            }

            // Requests may not carry a failure marker after position 0; such text raises a plain
            // Exception.
            if (text.IndexOf("*F") > 0)
            {
                throw new Exception("Something wrong");
            }

            int stateFound = 0;//Zero means, start; 1 means after * ; 3 means after *D
            for (int i = 0; i < text.Length; i++)
            {

                char c = text[i];

                switch (stateFound)
                {

                    case 0://Zero means, start
                        if (c == '*')
                        {
                            if (!(text.Length > i + 1 && text[i + 1] == 'X'))
                            {
                                stateFound = 1;
                            }
                        }
                        break;

                    // Same letters as on the response side except 'E', which is only decoded as a
                    // response; here it falls to the invalid-message branch.
                    case 1://1 means after '*'
                        if (c == 'R')
                        {
                            return ResetRequestMessage.makeMessage(text);
                        }
                        else if (c == 'D')
                        {
                            stateFound = 3;
                        }
                        else if (c == 'A')
                        {
                            return ActionRequestMessage.makeMessage(text);
                        }
                        else if (c == 'Q')
                        {
                            return QueryRequestMessage.makeMessage(text);
                        }
                        else if (c == 'S')
                        {
                            return SubscriptionRequestMessage.makeMessage(text);
                        }
                        else if (c == 'U')
                        {
                            return UpdateRequestMessage.makeMessage(text);
                        }
                        else
                        {
                            return InvalidMessageMessage.makeMessage(text, "Create Message: no valid char after '*' found");
                        }
                        break;

                    case 3://3 means after *D
                        if (c == '0')
                        {

                            return RootDescriptionRequestMessage.makeMessage(text);

                        }
                        else if (c == '1')
                        {

                            return DeviceDescriptionRequestMessage.makeMessage(text);

                        }
                        else if (c == '2')
                        {

                            return ServiceDescriptionRequestMessage.makeMessage(text);

                        }
                        else
                        {

                            throw new XDOPAPIException(1008, "but was '" + text + "'");

                        }

                }


            }

            throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageNotValid);
        }

    }
}
