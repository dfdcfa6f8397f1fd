/*
 * Turns recorded XDOP protocol traffic into readable text, one line per message, for diagnosis.
 * Translate splits a captured string at each "*Z" terminator, works out each piece's direction
 * from its line prefix, and strips the prefix and continuation line breaks. It then hands each
 * piece to TranslateSingleMessage. That method parses the text as a response or a request with
 * XDOPMessageFactory, then maps service, action, argument and variable indices to names taken from
 * the given IDevice's descriptions. Parse failures become text lines, and any exception while
 * handling a piece is swallowed by Translate, so it never propagates out of Translate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XDOP;
using XDOP.DataTypes;

namespace XDOPLib.general.DiagnoseTool
{
    using Argument = XDOP.Argument;

    public class XDOPTranslator
    {
        /// <summary>
        /// Prefix for messages sent to the device; it is used only when insertDirectionArrows is
        /// true.
        /// </summary>
        private static string TO = "> ";
        /// <summary>
        /// Prefix for messages coming from the device; it is used only when insertDirectionArrows
        /// is true.
        /// </summary>
        private static string FROM = "< ";
        /// <summary>
        /// Marks action messages whose direction cannot be confirmed; unlike TO and FROM, it is
        /// applied even when insertDirectionArrows is false.
        /// </summary>
        private static string NOTSURE = " ";

        #region translation of a single message

        /// <summary>
        /// translation of a single message
        /// </summary>
        /// <param name="message">message in XDOP protokol format</param>
        /// <param name="device">engine</param>
        /// <param name="insertDirectionArrows">insert arrows for direction of message</param>
        /// <param name="directionToDevice">true if the message was sent to the device</param>
        /// <returns>translated message text</returns>
        public static string TranslateSingleMessage(string message, IDevice device, bool insertDirectionArrows, bool directionToDevice)
        {
            // The arrows collapse to empty strings when they are not requested, so every branch
            // below can concatenate them unconditionally.
            string arrowTO = insertDirectionArrows ? TO : "";
            string arrowFROM = insertDirectionArrows ? FROM : "";

            // generating list of all services on the device ordered by the service index
            List<IService> lstServices = new List<IService>();
            foreach (IService service in device.Services)
            {
                // Each service goes in at the position given by its parsed ServiceIndex, so that
                // lstServices[n] below resolves a message's service index n. List.Insert only
                // accepts a position up to the current count. Services enumerated as 0,1,2 land in
                // place, while 1,0 throws at the first insert because the list is still empty.
                lstServices.Insert(int.Parse(service.ServiceDescription.ServiceIndex), service);
            }

            StringBuilder translatedMessages = new StringBuilder();
            XDOPMessage msg = null;
            // Records whether response parsing has already run, so the final fallback does not
            // parse the same text as a response twice.
            bool responseTried = false;

                try
                {
                    // A message known to come from the device is tried as a response first; an
                    // exception here is ignored and handled like a failed parse.
                    if (!directionToDevice)
                    {
                        responseTried = true;
                        msg = XDOPMessageFactory.createResponseMessage(message);
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    // A null or invalid first result is retried as a request. Only if that also
                    // fails and the response parser has not run yet is the text tried as a
                    // response. For example, with directionToDevice true and the request parse
                    // giving InvalidMessageMessage, the response parser runs next.
                    if (msg == null || msg is InvalidMessageMessage)
                    {
                        try
                        {
                            msg = XDOPMessageFactory.createRequestMessage(message);
                        }
                        catch (Exception) { }
                        if (msg == null || msg is InvalidMessageMessage)
                        {
                            if (!responseTried)
                            {
                                // If this throws, the outer catch leaves msg holding the request
                                // parser's result, which may be an InvalidMessageMessage.
                                msg = XDOPMessageFactory.createResponseMessage(message);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Only a null result ends here, meaning every attempt threw or returned null; an
                // InvalidMessageMessage falls through to its own branch below.
                if (msg == null)
                {
                    translatedMessages.AppendLine("Error decoding message: " + message);
                    return translatedMessages.ToString();
                }


                // ########  Messages  ########

                // InvalidMessageMessage
                if (msg is InvalidMessageMessage)
                {
                    translatedMessages.AppendLine("Invalid message: " + message);
                }

                // QueryResponseMessage
                else if (msg is QueryResponseMessage)
                {
                    QueryResponseMessage qrm = (QueryResponseMessage)msg;
                    // Message indices are used directly as list positions, ServiceIndex into
                    // lstServices and VariableIndex into that service's variableList, so an index
                    // outside either list throws.
                    translatedMessages.AppendLine(arrowFROM + "Query (" + lstServices[qrm.ServiceIndex].Id + ") " + lstServices[qrm.ServiceIndex].ServiceDescription.variableList[qrm.VariableIndex].Name + ": " + qrm.VariableWert);
                }

                // QueryRequestMessage
                else if (msg is QueryRequestMessage)
                {
                    QueryRequestMessage qrm = (QueryRequestMessage)msg;
                    translatedMessages.AppendLine(arrowTO + "Query (" + lstServices[qrm.ServiceIndex].Id + ") " + lstServices[qrm.ServiceIndex].ServiceDescription.variableList[qrm.VariableIndex].Name);
                }

                // ActionRequestMessage
                else if (msg is ActionRequestMessage)
                {
                    ActionRequestMessage arm = (ActionRequestMessage)msg;
                    // An action request is marked as sent to the device when it carries input
                    // arguments or the caller says so. Otherwise it gets NOTSURE, so an
                    // argument-less request read from the device side is printed with a leading
                    // space.
                    translatedMessages.Append((arm.InArgs.Count > 0 || directionToDevice ? arrowTO : NOTSURE) + "Action (" + lstServices[arm.ServiceIndex].Id + ") " + lstServices[arm.ServiceIndex].ServiceDescription.ActionList[arm.ActionIndex].Name + " ");
                    foreach (Argument arg in arm.InArgs)
                    {
                        XDOP.ServiceDescription.Action ac = lstServices[arm.ServiceIndex].ServiceDescription.ActionList[arm.ActionIndex];
                        // Argument names are found by matching ArgumentIndex against each
                        // described argument, not by position. An input argument with no match
                        // prints nothing, and several matches print it once per match.
                        foreach (XDOP.ServiceDescription.Argument argument in ac.ArgumentList)
                        {
                            if (argument.ArgumentIndex == arg.Index)
                            {
                                translatedMessages.Append(argument.Name + ": " + arg.Value + " ");
                            }
                        }
                    }
                    translatedMessages.AppendLine();
                }


                // ActionResponseMessage
                else if (msg is ActionResponseMessage)
                {
                    ActionResponseMessage arm = (ActionResponseMessage)msg;
                    // This mirrors the request case: output arguments or a from-device direction
                    // earn the FROM prefix, and otherwise NOTSURE is used.
                    translatedMessages.Append((arm.OutArgs.Count > 0 || !directionToDevice ? arrowFROM : NOTSURE) + "Action (" + lstServices[arm.ServiceIndex].Id + ") " + lstServices[arm.ServiceIndex].ServiceDescription.ActionList[arm.ActionIndex].Name + " ");
                    foreach (Argument arg in arm.OutArgs)
                    {
                        XDOP.ServiceDescription.Action ac = lstServices[arm.ServiceIndex].ServiceDescription.ActionList[arm.ActionIndex];
                        foreach (XDOP.ServiceDescription.Argument argument in ac.ArgumentList)
                        {
                            if (argument.ArgumentIndex == arg.Index)
                            {
                                translatedMessages.Append(argument.Name + ": " + arg.Value + " ");
                            }
                        }

                    }
                    translatedMessages.AppendLine();
                }

                // EventMessage
                else if (msg is EventMessage)
                {
                    EventMessage em = (EventMessage)msg;
                    translatedMessages.Append(arrowFROM + "Event (" + lstServices[em.ServiceIndex].Id + ") ");
                    foreach (UpdatedVariable up in em.UpdatedVariables)
                    {
                        // Each updated variable's Index selects its entry in the service's
                        // variableList, giving output such as "Event (id) name: value " for every
                        // variable in the event.
                        XDOP.ServiceDescription.Variable vr = lstServices[em.ServiceIndex].ServiceDescription.variableList[up.Index];
                        translatedMessages.Append(vr.Name + ": " + up.NewValue + " ");
                    }
                    translatedMessages.AppendLine();
                }

                // ServiceDescriptionResponseMessage
                else if (msg is ServiceDescriptionResponseMessage)
                {
                    ServiceDescriptionResponseMessage sdrm = (ServiceDescriptionResponseMessage)msg;
                    translatedMessages.AppendLine(arrowFROM + "Service description: " + sdrm.Text);
                }

                // ServiceDescriptionRequestMessage
                else if (msg is ServiceDescriptionRequestMessage)
                {
                    ServiceDescriptionRequestMessage sdrm = (ServiceDescriptionRequestMessage)msg;
                    // The device UDN is shown only when the device's DeviceIndex string equals the
                    // message's index as text, e.g. "0" against 0. Any other index leaves the
                    // device name empty, while the service id is still looked up by position.
                    translatedMessages.AppendLine(arrowTO + "Service description (device: " + (device.DeviceDescription.DeviceIndex.Equals(sdrm.DeviceIndex.ToString()) ? device.DeviceDescription.UDN : "") + ", service: " + lstServices[sdrm.ServiceIndex].Id + ")");
                }

                // DeviceDescriptionRequestMessage
                else if (msg is DeviceDescriptionRequestMessage)
                {
                    DeviceDescriptionRequestMessage ddrm = (DeviceDescriptionRequestMessage)msg;
                    translatedMessages.AppendLine(arrowTO + "Device description (device:" + (device.DeviceDescription.DeviceIndex.Equals(ddrm.DeviceIndex.ToString()) ? device.DeviceDescription.UDN : ""));
                }

                // DeviceDescriptionResponseMessage
                else if (msg is DeviceDescriptionResponseMessage)
                {
                    DeviceDescriptionResponseMessage ddrm = (DeviceDescriptionResponseMessage)msg;
                    translatedMessages.AppendLine(arrowFROM + "Device description: " + ddrm.Text);
                }

                // RootDescriptionRequestMessage
                else if (msg is RootDescriptionRequestMessage)
                {
                    translatedMessages.AppendLine(arrowTO + "Root description");
                }

                // RootDescriptionResponseMessage
                else if (msg is RootDescriptionResponseMessage)
                {
                    RootDescriptionResponseMessage ddrm = (RootDescriptionResponseMessage)msg;
                    translatedMessages.AppendLine(arrowTO + "Root description: " + ddrm.Text);
                }

                // SubscriptionRequestMessage
                else if (msg is SubscriptionRequestMessage)
                {
                    SubscriptionRequestMessage srm = (SubscriptionRequestMessage)msg;
                    // This uses the same device-index text comparison as the description requests;
                    // only the subscribed service's id is resolved through lstServices.
                    translatedMessages.AppendLine(arrowTO + "Subscription (device: " + (device.DeviceDescription.DeviceIndex.Equals(srm.DeviceIndex.ToString()) ? device.DeviceDescription.UDN : "") + ", service: " + lstServices[srm.ServiceIndex].Id + ")");
                }

                // SubscriptionResponseMessage
                else if (msg is SubscriptionResponseMessage)
                {
                    SubscriptionResponseMessage srm = (SubscriptionResponseMessage)msg;
                    translatedMessages.AppendLine(arrowFROM + "Subscription (device: " + (device.DeviceDescription.DeviceIndex.Equals(srm.DeviceIndex.ToString()) ? device.DeviceDescription.UDN : "") + ", service: " + lstServices[srm.ServiceIndex].Id + ")");
                }

                // UpdateRequestMessage
                else if (msg is UpdateRequestMessage)
                {
                    UpdateRequestMessage urm = (UpdateRequestMessage)msg;
                    translatedMessages.AppendLine(arrowTO + "Update (" + lstServices[urm.ServiceIndex].Id + ") " + lstServices[urm.ServiceIndex].ServiceDescription.variableList[urm.VariableIndex].Name + ": " + urm.VariableWert);
                }

                // UpdateResponseMessage
                else if (msg is UpdateResponseMessage)
                {
                    UpdateResponseMessage urm = (UpdateResponseMessage)msg;
                    translatedMessages.AppendLine(arrowTO + "Update (" + lstServices[urm.ServiceIndex].Id + ") " + lstServices[urm.ServiceIndex].ServiceDescription.variableList[urm.MainIndex].Name);
                }

                // ResetRequestMessage
                else if (msg is ResetRequestMessage)
                {
                    translatedMessages.AppendLine(arrowTO + "Reset");
                }

                // ResetResponseMessage
                else if (msg is ResetResponseMessage)
                {
                    translatedMessages.AppendLine(arrowFROM + "Reset");
                }

                // ErrorResponseMessage
                else if (msg is ErrorResponseMessage)
                {
                    ErrorResponseMessage erm = (ErrorResponseMessage)msg;
                    // Uses the same device check as the other branches, and appends the error code
                    // and text exactly as the parsed message carries them.
                    translatedMessages.AppendLine(arrowFROM + "Error Response (device: " + (device.DeviceDescription.DeviceIndex.Equals(erm.DeviceIndex.ToString()) ? device.DeviceDescription.UDN : "") + ", service: " + lstServices[erm.ServiceIndex].Id + ") " + erm.ErrorCode + ": " + erm.ErrorText);
                }

                else
                {
                    translatedMessages.AppendLine("unknown message: " + message);
                }


                return translatedMessages.ToString();

        }

        #endregion


        /// <summary>
        /// prepares a string snapped/recorded from an exchange between device and client to translation
        /// </summary>
        /// <param name="communicationSnapped">snapped communcation</param>
        /// <param name="device">engine</param>
        /// <param name="removeCRLF">remove CRLF in message</param>
        /// <param name="lineStartDirectionFROMDevice">assumes the direction is not to device when message starts with this string</param>
        /// <param name="dataStartIndex">index where the actual data of a message after start of new line starts. Normally 1 for space</param>
        /// <param name="newLineConstant">alternative to \r\n. Used with other crypto-modules</param>
        /// <param name="insertDirectionArrows">insert arrows for direction of message</param>
        /// <returns>translated text of all messages</returns>
        public static string Translate(string communicationSnapped, IDevice device, bool removeCRLF, string lineStartDirectionFROMDevice, int dataStartIndex, string newLineConstant, bool insertDirectionArrows)
        {
            StringBuilder translatedMessages = new StringBuilder();
            string snapped = communicationSnapped;
            // "*Z" ends every XDOP message, so splitting on it yields one piece per message; Split
            // drops the terminator, which is why it is added back below.
            string[] splittedMessages = snapped.Split(new string[] { "*Z" }, StringSplitOptions.None);

            foreach (string s in splittedMessages)
            {
                // Skips pieces that are empty or hold only a line break, such as the remainder
                // after the final "*Z".
                if ((s.Length == 0) || (s.Equals(newLineConstant)))
                {
                    continue;
                }

                
                string XDOPMessage = "";
                // A piece counts as coming from the device if it starts with the given marker,
                // either directly or after one line break; every other piece is treated as sent to
                // the device. With newLineConstant "\r\n" and marker "<", a piece starting "\r\n<"
                // gives directionToDevice false.
                bool directionToDevice = !(s.StartsWith(newLineConstant + lineStartDirectionFROMDevice) || s.StartsWith(lineStartDirectionFROMDevice));

                // translation of XDOP Messages in *D2/XML-mode or FK xml mode is not supported, simply catch exceptions and make no further transaltion if something in translation is wrong
                try
                {

                    // Restores the terminator removed by Split, which the message parsers receive
                    // as part of the text.
                    XDOPMessage = s + "*Z";

                    // removes new line constant in messages (not allowed in XDOP messages when not using *D2/XML)
                    int indexKV = 0;
                    int indexNL = 0;

                    // Drops everything before the first "*", including the direction marker; the
                    // appended "*Z" guarantees a match, so the index is never negative.
                    int beginnIndex = XDOPMessage.IndexOf("*");
                    XDOPMessage = XDOPMessage.Remove(0, beginnIndex);


                    // no D2 or xml
                    if (XDOPMessage.IndexOf("*D") < 0)
                    {

                        // For messages without "*D", each line break is removed together with the
                        // dataStartIndex characters after it, and the search resumes at indexNL +
                        // newLineConstant.Length. For example, "*A\r\n b*Z" with "\r\n" and 1
                        // finds indexNL 2, removes three characters and becomes "*Ab*Z".
                        while (true)
                        {
                            indexNL = XDOPMessage.IndexOf(newLineConstant, indexKV);
                            if (indexNL < 0) break;
                            XDOPMessage = XDOPMessage.Remove(indexNL, newLineConstant.Length + dataStartIndex);
                            indexKV = indexNL + newLineConstant.Length;

                        }
                    }
                    
                    // Like the loop above, this step applies only to messages without "*D", which
                    // keep their line breaks throughout.
                    if (removeCRLF && XDOPMessage.IndexOf("*D") < 0)
                    {
                        XDOPMessage = XDOPMessage.Replace(newLineConstant, "");
                    }
                    

                    // adding translation to buffer
                    translatedMessages.Append(XDOPTranslator.TranslateSingleMessage(XDOPMessage, device, insertDirectionArrows, directionToDevice));
                }
                catch (Exception)
                {
                }
            }
            // A piece whose cleanup or translation threw is missing from the result, and no error
            // line is written for it.
            return translatedMessages.ToString();
        }


    }
}
