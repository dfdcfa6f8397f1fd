/*
 * Converts action responses between object form and the XDOP text format. The constructor checks
 * and stores the indices, out-arguments and vendor extensions, and ToString writes them as a
 * "*A..." string. makeMessage parses such a string back with a state machine that reads it one
 * character at a time. The base-class helper getServiceAndDeviceIndex reads the service and device
 * indices from the text, while the state machine reads the action index and out-arguments and
 * finds where the vendor extensions begin. Every failure while parsing is logged, then rethrown as
 * it is if it is an XDOPException, or otherwise wrapped in an XDOPAPIException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XDOP.General;
using GeneralSources.Logging;
using log4net;


namespace XDOP.DataTypes
{
    /// <summary>
    /// Diese Klasse Stellt die Response auf einen Action-Request dar, welche beim Aufrufen einer Action entsteht.
    /// </summary>
    class ActionResponseMessage : XDOPMessage
    {
        /// <summary>
        /// Instanz des Level Loggers
        /// </summary>
        private static ILog log = GeneralSources.Logging.Logger.GetLogger(typeof(ActionResponseMessage));
        /// <summary>
        /// Speichert den Action-Index
        /// </summary>
        private int MyActionIndex;
        /// <summary>
        /// Speichert den Service-Index
        /// </summary>
        private int MyServiceIndex;
        /// <summary>
        /// Speichert den Device-Index
        /// </summary>
        private int MyDeviceIndex;
        /// <summary>
        /// Speichert die Out-Argumente
        /// </summary>
        private List<Argument> MyOutArgs;
        /// <summary>
        /// Gibt den ActionIndex zurück.
        /// </summary>
        public int ActionIndex
        {
            get { return this.MyActionIndex; }
        }
        /// <summary>
        /// Gibt die OutArgs zurück.
        /// </summary>
        public List<Argument> OutArgs
        {
            // Returns the stored list itself, the same reference given to the constructor, so
            // changes made through it change what ToString writes.
            get { return this.MyOutArgs; }
        }
        /// <summary>
        /// Gibt den Service-Index zurück.
        /// </summary>
        public int ServiceIndex
        {
            get { return this.MyServiceIndex; }
        }
        /// <summary>
        /// Gibt den Device-Index zurück.
        /// </summary>
        public int DeviceIndex
        {
            get { return this.MyDeviceIndex; }
        }

        /// <summary>
        /// Appends the parts in a fixed order: action, then optional service and device, then each
        /// out-argument, then vendor extensions, then the end marker. Example: action 3, service 0,
        /// device 2, one argument (1, "x") and sendDefaultIndices false give "*A3d2*O1:x" followed
        /// by MessageEnd.
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            StringBuilder MyMessage = new StringBuilder("*A" + this.ActionIndex.ToString());
            // A zero service or device index is left out unless sendDefaultIndices is true.
            if (this.ServiceIndex != 0 || sendDefaultIndices)
            {
                MyMessage.Append("s" + this.ServiceIndex.ToString());
            }
            if (this.DeviceIndex != 0 || sendDefaultIndices)
            {
                MyMessage.Append("d" + this.DeviceIndex.ToString());
            }
            // MyOutArgs must not be null here. Values are escaped with insertEscape, and
            // makeMessage reverses this with deleteEscape when it parses.
            foreach (Argument Arg in this.MyOutArgs)
            {
                MyMessage.Append("*O" + Arg.Index + ":" + XDOPParser.insertEscape(Arg.Value));
            }
            // Vendor extensions may be null, in which case none are written.
            if (this.MyVendorExtensions != null)
            {
                foreach (VendorExtension Ext in MyVendorExtensions)
                {
                    MyMessage.Append(Ext.ToString());
                }
            }
            MyMessage.Append(XDOPMessage.MessageEnd);
            return MyMessage.ToString();
        }

        /// <summary>
        /// Erzeugt eine ActionResponseMessage
        /// </summary>
        /// <param name="serviceIndex">Speichert den Service-Index</param>
        /// <param name="deviceIndex">Speichert den Device-Index</param>
        /// <param name="actionIndex">Speichert den Action-Index</param>
        /// <param name="outArgs">Speichert die OutArgs</param>
        /// <param name="vendorExtensions">Speichert die Vendor-Extensions</param>
        internal ActionResponseMessage(int serviceIndex, int deviceIndex, int actionIndex, List<Argument> outArgs, List<VendorExtension> vendorExtensions)
        {
            if (deviceIndex < 0 ||
                serviceIndex < 0 ||
                actionIndex < 0)
            {
                throw new InvalidArgumentException("Index must be 0 or positiv");
            }
            this.MyServiceIndex = serviceIndex;
            this.MyDeviceIndex = deviceIndex;
            // The list is stored by reference, not copied. A null list is accepted here but makes
            // ToString throw.
            this.MyOutArgs = outArgs;
            this.MyActionIndex = actionIndex;
            this.MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// Walks the string once. State 0 skips to the first '*' not followed by 'X', state 1
        /// expects 'A', and state 2 reads the action digits. States 4 and 5 skip the service and
        /// device digits, and state 6 expects the next tag after a '*'. State 7 reads an
        /// out-argument index up to ':', and state 8 collects its value. Example: "*A3s1*O2:ab*Z"
        /// passes through states 0,1,2,4,6,7,8, adds Argument(2, "ab"), goes back to 6 and returns
        /// on 'Z'.
        /// </summary>
        internal static XDOPMessage makeMessage(string message)
        {
            int serviceIndex;
            int deviceIndex;
            List<Argument> outArgs;
            List<VendorExtension> vendorExtensions;

            try
            {
                // These values are passed by ref to getServiceAndDeviceIndex together with the
                // whole message. Whatever that call leaves in them goes to the constructor, which
                // throws on any negative value.
                serviceIndex = -1;
                deviceIndex = -1;
                outArgs = new List<Argument>();
                vendorExtensions = new List<VendorExtension>();
                XDOPMessage.getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

                StringBuilder CurrentOutArgIndex = new StringBuilder();
                StringBuilder CurrentOutArgValue = new StringBuilder();
                StringBuilder ActionIndex = new StringBuilder();

                short State = 0;
                for (int i = 0; i < message.Length; i++)
                {
                    Char MyChar = message[i];
                    switch (State)
                    {
                        case 0:
                            if (MyChar == '*')
                            {
                                // A '*' followed by 'X' does not start the action, so such
                                // segments before the action tag are skipped. A '*' at the very
                                // end also moves to state 1; the loop then ends with no action
                                // digits, so Int32.Parse on the empty text throws and the
                                // exception is wrapped.
                                if (message.Length <= (i + 1) ||
                                    message[i + 1] != 'X')
                                {
                                    State = 1;
                                }
                            }
                            break;
                        case 1:
                            if (MyChar != 'A')
                            {
                                throw new XDOPAPIException(ExceptionType.invalidResponce, message);
                            }
                            State = 2;
                            break;
                        case 2:
                            if (MyChar >= '0' && MyChar <= '9')
                            {
                                ActionIndex.Append(MyChar);
                            }
                            else
                            {
                                // At least one digit must come before the first non-digit, so
                                // "*As1..." is rejected.
                                if (ActionIndex.Length < 1)
                                {
                                    throw new XDOPAPIException(ExceptionType.invalidResponce, message);
                                }
                                if (MyChar == 's')
                                {
                                    State = 4;
                                }
                                else if (MyChar == 'd')
                                {
                                    State = 5;
                                }
                                else if (MyChar == '*')
                                {
                                    State = 6;
                                }
                                else
                                {
                                    throw new XDOPAPIException(ExceptionType.invalidResponce, message);
                                }
                            }
                            break;
                        //ServiceIndex
                        case 4:
                            // The digits themselves are ignored here because the indices were
                            // already taken by getServiceAndDeviceIndex; only the tag that follows
                            // is checked.
                            if (MyChar < '0' || MyChar > '9')
                            {
                                if (MyChar == 'd')
                                {
                                    State = 5;
                                }
                                else if (MyChar == '*')
                                {
                                    State = 6;
                                }
                                else
                                {
                                    throw new XDOPAPIException(ExceptionType.invalidResponce, message);
                                }
                            }
                            break;
                        //DeviceIndex
                        case 5:
                            if (MyChar < '0' || MyChar > '9')
                            {
                                if (MyChar == '*')
                                {
                                    State = 6;
                                }
                                else
                                {
                                    throw new XDOPAPIException(ExceptionType.invalidResponce, message);
                                }
                            }
                            break;
                        case 6:
                            // 'Z' ends parsing at once, and anything after it is not read.
                            if (MyChar == 'Z')
                            {
                                return new ActionResponseMessage(serviceIndex, deviceIndex, Int32.Parse(ActionIndex.ToString()), outArgs, vendorExtensions);
                            }
                            else if (MyChar == 'O')
                            {
                                State = 7;
                            }
                            else if (Char.IsUpper(MyChar))
                            {
                                // Once 'Z' and 'O' are ruled out, any other uppercase tag starts
                                // the vendor extensions. State 6 is only active on the character
                                // right after a '*', so i - 1 points at that '*', and the rest of
                                // the message from there goes to getVendorExtensions.
                                XDOPMessage.getVendorExtensions(message.Substring(i - 1), ref vendorExtensions);
                                return new ActionResponseMessage(serviceIndex, deviceIndex, Int32.Parse(ActionIndex.ToString()), outArgs, vendorExtensions);
                            }
                            else
                            {
                                throw new XDOPAPIException(ExceptionType.invalidResponce, message);
                            }
                            break;
                        case 7:
                            // The index digits may be empty before ':'. In that case Int32.Parse
                            // throws when the value is closed, for example with "*O:ab*Z".
                            if (MyChar >= '0' && MyChar <= '9')
                            {
                                CurrentOutArgIndex.Append(MyChar);
                            }
                            else if (MyChar == ':')
                            {
                                State = 8;
                            }
                            else
                            {
                                throw new XDOPAPIException(ExceptionType.invalidResponce, message);
                            }
                            break;
                        case 8:
                            if (MyChar == '*')
                            {
                                // Only a '*' not followed by 'X' closes the value. A "*X" stays
                                // inside it, and deleteEscape is then applied to the collected
                                // text.
                                if (message.Length <= (i + 1) ||
                                    message[i + 1] != 'X')
                                {
                                    outArgs.Add(new Argument(Int32.Parse(CurrentOutArgIndex.ToString()), XDOPParser.deleteEscape(CurrentOutArgValue.ToString())));
                                    // Both builders are cleared so the next out-argument starts
                                    // empty. The break leaves the switch before the append below,
                                    // so the closing '*' is not added to any value.
                                    CurrentOutArgIndex.Remove(0, CurrentOutArgIndex.Length);
                                    CurrentOutArgValue.Remove(0, CurrentOutArgValue.Length);
                                    State = 6;
                                    break;
                                }
                            }
                            CurrentOutArgValue.Append(MyChar);
                            break;
                        default:
                            throw new XDOPAPIException(ExceptionType.invalidResponce);
                    }
                }
                // Reached when the text ends without a 'Z' or a vendor-extension tag. The action
                // index read so far is used.
                return new ActionResponseMessage(serviceIndex, deviceIndex, Int32.Parse(ActionIndex.ToString()), outArgs, vendorExtensions);
            }
            catch (Exception e)
            {
                // Every exception is logged first. XDOPException instances are rethrown as they
                // are, and all others, such as a FormatException from Int32.Parse, are wrapped in
                // an XDOPAPIException of type invalidResponce.
                log.Error(e);
                if (e is XDOPException)
                {
                    throw e;
                }
                else
                {
                    throw new XDOPAPIException(ExceptionType.invalidResponce, e);
                }
            }
        }
    }
}
