/*
 * Builds and parses the action request message. ToString emits "*A<action>", then optional
 * "s<service>" and "d<device>" parts, one "*I<index>:<value>" per in-argument, any vendor
 * extensions and the message end; makeMessage reads such text back into an ActionRequestMessage.
 * makeMessage takes the service and device indices from the whole text through
 * XDOPMessage.getServiceAndDeviceIndex, and a character-by-character state machine collects the
 * action index, the arguments and the vendor extensions. Every instance goes through the
 * constructor, which rejects negative indices, so a parsed message whose service or device index
 * stays at -1 fails there. Vendor extensions are kept in the inherited MyVendorExtensions field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XDOP.General;
using log4net;
using GeneralSources.Logging;

namespace XDOP.DataTypes
{
    class ActionRequestMessage : XDOPMessage
    {
        #region Members
        private int MyServiceIndex;
        private int MyDeviceIndex;
        /// <summary>
        /// Never null after construction: a null argument list is replaced by an empty one, and a
        /// non-null list is kept by reference, so later changes to the caller's list show up here.
        /// </summary>
        private List<Argument> MyInArgs;
        private int MyActionIndex;
        #endregion

        #region Properties
        public int ActionIndex
        {
            get { return this.MyActionIndex; }
        }

        public List<Argument> InArgs
        {
            get { return this.MyInArgs; }
        }

        public int ServiceIndex
        {
            get { return this.MyServiceIndex; }
        }

        public int DeviceIndex
        {
            get { return this.MyDeviceIndex; }
        }
        #endregion

        /// <summary>
        /// Any negative index throws before a field is set. Unlike inArgs, vendorExtensions may
        /// stay null, and ToString checks for that.
        /// </summary>
        internal ActionRequestMessage(int serviceIndex, int deviceIndex, int actionIndex, List<Argument> inArgs, List<VendorExtension> vendorExtensions)
        {
            if (deviceIndex < 0 || serviceIndex < 0 || actionIndex < 0)
                throw new InvalidArgumentException("Index must be 0 or positiv");
            if (inArgs == null)
            {
                this.MyInArgs = new List<Argument>();
            }
            else
            {
                this.MyInArgs = inArgs;
            }
            this.MyServiceIndex = serviceIndex;
            this.MyDeviceIndex = deviceIndex;
            this.MyActionIndex = actionIndex;
            this.MyVendorExtensions = vendorExtensions;           
                      
        }

        /// <summary>
        /// With sendDefaultIndices false, a service or device index of 0 is left out. Example:
        /// action 3, service 0, device 2 and one argument with index 1 and value "on" give
        /// "*A3d2*I1:on" plus the message end; with the flag set the result is "*A3s0d2*I1:on" plus
        /// the end.
        /// </summary>
        internal override string ToString(bool sendDefaultIndices)
        {
            StringBuilder message = new StringBuilder("*A" + this.ActionIndex.ToString());
            if (this.ServiceIndex != 0 || sendDefaultIndices)
            {
                message.Append("s"+this.ServiceIndex.ToString());
            }
            if (this.DeviceIndex != 0 || sendDefaultIndices )
            {
                message.Append("d"+this.DeviceIndex.ToString());
            }
            foreach (Argument a in this.MyInArgs)
            {
                // makeMessage reverses this escaping with deleteEscape when it reads an argument
                // value back.
                message.Append("*I" + a.Index + ":" + XDOPParser.insertEscape(a.Value));
            }
            if (this.MyVendorExtensions != null)
            {
                foreach (VendorExtension v in this.MyVendorExtensions)
                {
                    message.Append(v.ToString());
                }
            }
            message.Append(XDOPMessage.MessageEnd);
            return message.ToString();
        }

        /// <summary>
        /// Returns at the first 'Z', or at the first other uppercase letter that follows a '*' in
        /// the argument section. If the text ends before either, the message is built from what was
        /// collected. Any failure that is not already an XDOPException becomes error 1014, for
        /// example int.Parse on an empty action index.
        /// </summary>
        internal static XDOPMessage makeMessage(string message)
        {
            try
            {
                int serviceIndex = -1;
                int deviceIndex = -1;
                List<Argument> inArgs = new List<Argument>();
                List<VendorExtension> vendorExtensions = new List<VendorExtension>();
                // The service and device indices come from this helper, not from the loop; states
                // 4 and 5 below only check that their characters are digits.
                XDOPMessage.getServiceAndDeviceIndex(message, ref serviceIndex, ref deviceIndex);

                StringBuilder inIndex = new StringBuilder();
                StringBuilder inValue = new StringBuilder();
                StringBuilder actionIndex = new StringBuilder();

                // States: 0 before the start, 1 after the opening '*', 2 action index, 4 service
                // index, 5 device index, 6 after a '*' in the body, 7 argument index, 8 argument
                // value.
                int state = 0;

                for (int i = 0; i < message.Length; i++)
                {
                    char x = message[i];
                    switch (state)
                    {
                        case 0://vor Message Start
                            // A '*' followed by 'X' does not start the message, so such text
                            // before the start is skipped. A '*' as the last character still moves
                            // to state 1, and the loop then ends.
                            if (x == '*' && (message.Length > (i + 1)?(message[i + 1] != 'X') : true))
                            {
                                state = 1;

                            }

                            break;
                        case 1://*
                            if (x != 'A')
                                throw new XDOPAPIException(1013, message);

                            state = 2;
                            break;
                        // At least one digit must come before 's', 'd' or '*'. For example, "*As"
                        // throws 1013 because the action index is still empty.
                        case 2://Action Index
                            if (x >= '0' && x <= '9')
                            {
                                actionIndex.Append(x);
                                break;
                            }
                            else if (actionIndex.Length < 1)
                            {
                                throw new XDOPAPIException(1013, message);
                            }
                            else if (x == 's')
                            {
                                state = 4;
                                break;
                            }
                            else if (x == 'd')
                            {
                                state = 5;
                                break;
                            }
                            else if (x == '*')
                            {
                                state = 6;
                                break;
                            }
                            else
                            {
                                throw new XDOPAPIException(1013, message);
                            }
                        
                       
                        case 4://service Index
                            if (x >= '0' && x <= '9')
                            {
                                break;
                            }
                            else if (x == 'd')
                            {
                               
                                state = 5;
                                break;
                            }
                            else if (x == '*')
                            {
                                state = 6;
                                break;
                            }
                            else
                            {
                                throw new XDOPAPIException(1013, message);
                            }
                        case 5://device Index
                            if (x >= '0' && x <= '9')
                            {
                                break;

                            }
                            else if (x == '*')
                            {
                                state = 6;
                                break;

                            }
                            else
                            {
                                throw new XDOPAPIException(1013, message);
                            }
                        // 'Z' ends the message and 'I' opens an argument. Any other uppercase
                        // letter starts the vendor extensions, which are read from i - 1 so that
                        // the substring begins with their '*'. Lowercase letters, digits and
                        // symbols throw 1013.
                        case 6://Anfang ende oder Argument
                            if (x == 'Z')
                            {
                                return new ActionRequestMessage(serviceIndex,deviceIndex, int.Parse(actionIndex.ToString()),inArgs,vendorExtensions);
                            }
                            else if (x == 'I')
                            {
                                state = 7;
                                break;
                            }
                            else if (char.IsUpper(x))
                            {
                                XDOPMessage.getVendorExtensions(message.Substring(i - 1), ref vendorExtensions);
                                return new ActionRequestMessage(serviceIndex, deviceIndex, int.Parse(actionIndex.ToString()), inArgs, vendorExtensions);
                            }
                            else
                            {
                                throw new XDOPAPIException(1013, message);
                            }
                        // Digits build the argument index until ':' appears. An empty index
                        // reaches int.Parse in state 8 and comes out as 1014 through the catch
                        // below.
                        case 7://Argument Index
                            if (x >= '0' && x <= '9')
                            {
                                inIndex.Append(x);
                                break;
                            }
                            else if (x == ':')
                            {
                                state = 8;
                                break;
                            }
                            else
                            {
                                throw new XDOPAPIException(1013, message);
                            }
                        case 8://Argument Value
                            // A value ends only at a '*' that is not followed by 'X', so "*X"
                            // stays inside the value. Example: "*I2:ab*Z" adds Argument(2,
                            // deleteEscape("ab")), clears both builders for the next argument and
                            // returns to state 6, where 'Z' finishes the message.
                            if (x == '*' && (message.Length > (i + 1) ? (message[i + 1] != 'X') : true))
                            {
                                inArgs.Add(new Argument(int.Parse(inIndex.ToString()), XDOPParser.deleteEscape(inValue.ToString())));
                                inIndex.Remove(0, inIndex.Length);
                                inValue.Remove(0, inValue.Length);
                                state = 6;
                                break;
                            }
                            else
                            {
                                inValue.Append(x);
                                break;
                            }
                        // Only states 0, 1, 2 and 4 to 8 are handled; any other state throws 1014.
                        default:
                            throw new XDOPAPIException(1014, message);

                    }
                }
                ActionRequestMessage action = new ActionRequestMessage(serviceIndex, deviceIndex, int.Parse(actionIndex.ToString()), inArgs, vendorExtensions);
                return action;
            }
            catch (Exception e)
            {
                // XDOPAPIException derives from XDOPException, so the 1013 errors thrown above
                // pass through unchanged instead of becoming 1014.
                if (e is XDOPException)
                {
                    throw e;
                }
                else
                {
                    throw new XDOPAPIException(1014, e);
                }
            }
        }

    }


}
