/*
 * Turns the line-based text of a device description response into a DeviceDescription that holds
 * the device fields, a list of Service values and the device-level vendor extensions. FromString
 * builds the response message and passes it to MakeDescription. MakeDescription drops the header
 * line and the closing marker, then reads the body one line at a time. For each non-empty line, a
 * switch on a state variable checks that index and level arrive in the allowed order and picks a
 * field slot; a second switch on that slot checks the field name and stores the value in a local.
 * Service fields build up in locals and become a Service when the next service starts or the input
 * ends, and any failure is logged and raised as an XDOPException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GeneralSources.Logging;
using log4net;
using XDOP.DataTypes;
using XDOP.General;

namespace XDOP
{
    /// <summary>
    /// Represents a Device Description as described in chapter 5.5.4.6 of the specification.
    /// </summary>
    [Serializable]
    public class DeviceDescription : Description
    {
        /// <summary>
        /// Shared by every instance and by the static parse path. It stays null until the first
        /// MakeDescription call. As a static field it is not part of the serialized state.
        /// </summary>
        private static ILog Log;
        /// <summary>
        /// Kept as the raw text of the index-0 line and never parsed to a number, unlike the
        /// service index, which goes through int.Parse.
        /// </summary>
        private String MyDeviceIndex;
        private String MyUdn;
        private String MyDeviceType;
        private String MyFriendlyName;
        private String MyManufacturer;
        private String MyManufacturerURL;
        private String MyModelDescription;
        private String MyModelName;
        private String MyModelNumber;
        private String MyModelURL;
        private String MySerialNumber;
        private String MyEPC;
        /// <summary>
        /// Holds only the device-level vendor extensions (slot 17). Service-level extensions live
        /// in each Service instead.
        /// </summary>
        List<VendorExtensionDescription> MyVendorExtensions;
        /// <summary>
        /// The getter returns this list itself, not a copy, so changes made through ServiceList
        /// show up in this object.
        /// </summary>
        List<Service> MyServiceList;
        /// <summary>
        /// Holds the body that MakeDescription parsed, with the header line and the trailing
        /// "\r\n*Z" already removed, not the full received text.
        /// </summary>
        private String MyXDOPMessage;

        /// <summary>
        /// Gets the device index.
        /// </summary>
        public string DeviceIndex
        {
            get { return MyDeviceIndex; }
        }

        /// <summary>
        /// Gets the vendor extension list.
        /// </summary>
        public List<VendorExtensionDescription> VendorExtensions
        {
            // For an object built by MakeDescription this is a fresh list, possibly empty, and not
            // null.
            get { return MyVendorExtensions; }
        }

        /// <summary>
        /// Gets a list containing the services contained within the device description.
        /// </summary>
        public List<Service> ServiceList
        {
            get { return MyServiceList; }
        }

        /// <summary>
        /// Restores the device description from a received string. <b>DO NOT USE!</b>
        /// </summary>
        /// <param name="description">the string to parse</param>
        /// <returns>a DeviceDescription</returns>
        public static DeviceDescription FromString(string description, ProtocolParameter parameter)
        {
            // Both casts run outside MakeDescription's try. A failed cast therefore reaches the
            // caller as an InvalidCastException, not as a wrapped XDOP error. The outer cast holds
            // because MakeDescription only ever returns a DeviceDescription.
            return (DeviceDescription) MakeDescription((DescriptionResponseMessage) DeviceDescriptionResponseMessage.makeMessage(description), parameter);
        }

        /// <summary>
        /// Returns a device description by the received message string.
        /// </summary>
        /// <param name="deviceMessage">the device description message</param>
        /// <param name="parameter">the protocol parameter</param>
        /// <returns>a device description</returns>
        internal static Description MakeDescription(DescriptionResponseMessage deviceMessage, ProtocolParameter parameter)
        {
            // The logger is created lazily on the first call, because the static field has no
            // initializer.
            LoggerConfig.configLogger();
            // configLogger runs on every call. The logger itself is fetched only once and then
            // reused.
            if (Log == null)
                Log = Logger.GetLogger(typeof(DeviceDescription));

            // The first line (the header) is dropped along with the closing "\r\nZ". If there is
            // no "\r\n", IndexOf returns -1 and +2 skips only the first char.
            string message = deviceMessage.Text.Substring(deviceMessage.Text.IndexOf("\r\n") + 2).Replace("\r\n*Z", "");

            // Declared outside the try so the catch can report where parsing stopped. line is null
            // once the reader is exhausted, so errors raised after the loop log no line text.
            string line = null;
            int linenumber = 0;
            try
            {
                // lastLinenumber is the field slot for the current line, not the raw index. It
                // picks the field handler in the second switch, so 13–16 and 20 stand for service
                // lines and 17 for device vendor extensions.
                int lastLinenumber = 0;
                // The state machine runs this way: 0–4 need indices 0–4 at level 0, in order. 5
                // accepts 5, or skips to 6. 6 is index 6. 7 takes the optional 7–11, then 12 (the
                // service list), or goes straight to device vendor extensions 100–199. 8 reads the
                // services at level 1. 9 allows only device vendor extensions.
                int state = 0;

                // ReadLine splits on "\r\n", "\r" or "\n" and returns null at the end, which ends
                // the loop below.
                StringReader reader = new StringReader(message);
                // Fields whose lines never appear keep the empty string. For example, a
                // description without a manufacturerURL line yields "" for that property, not
                // null.
                string deviceIndex = "";
                string deviceType = "";
                string udn = "";
                string friendlyName = "";
                string manufacturer = "";
                string manufacturerURL = "";
                string modelName = "";
                string modelNumber = "";
                string modelDescription = "";
                string modelURL = "";
                string serialNumber = "";
                string epc = "";
                // Reset to "" after each service is closed, so a service without a UTV line does
                // not take the value of the service before it.
                string utv = "";
                int serviceIndex = 0;
                string serviceType = "";
                string serviceId = "";
                // Set by the first level-1 index-0 line. It gates the final flush after the loop,
                // so a description with no service lines adds no Service.
                bool serviceRead = false;
                // Buffer for the extensions of the service currently being read. It is handed to
                // that Service and then swapped for a new list.
                List<VendorExtensionDescription> vendorExtensions = new List<VendorExtensionDescription>();
                List<Service> serviceList = new List<Service>();
                // One list for the whole description. It is separate from the per-service buffer,
                // so the same extension may appear under a service and at device level without a
                // duplicate error.
                List<VendorExtensionDescription> deviceVendorExtensions = new List<VendorExtensionDescription>();

                while ((line = reader.ReadLine()) != null)
                {
                    linenumber++;
                    // Empty lines are skipped, but they still count toward linenumber for error
                    // messages.
                    if (line.Length != 0)
                    {
                        Description.DescriptionLine descriptionLine = new Description.DescriptionLine(line, linenumber);
                        // Both switches run for every non-empty line. This first one only checks
                        // order and sets state and lastLinenumber; the second one reads Comment
                        // and Value.
                        switch (state)
                        {
                            // The X_DeviceIndex line must come first at level 0. A body that
                            // starts with index 1, or with a level-1 line, throws 1036.
                            case 0:
                                if (descriptionLine.Index != 0 || descriptionLine.Level != 0)
                                    throw new XDOPAPIException(1036, line);
                                lastLinenumber = 0;
                                state = 1;
                                break;
                            // States 1 to 4 work like state 0. Each demands exactly the next index
                            // at level 0, so deviceType, UDN, friendlyName and manufacturer are
                            // mandatory and must come in this order.
                            case 1:
                                if (descriptionLine.Index != 1 || descriptionLine.Level != 0)
                                    throw new XDOPAPIException(1036, line);
                                lastLinenumber = 1;
                                state = 2;
                                break;
                            case 2:
                                if (descriptionLine.Index != 2 || descriptionLine.Level != 0)
                                    throw new XDOPAPIException(1036, line);
                                lastLinenumber = 2;
                                state = 3;
                                break;
                            case 3:
                                if (descriptionLine.Index != 3 || descriptionLine.Level != 0)
                                    throw new XDOPAPIException(1036, line);
                                lastLinenumber = 3;
                                state = 4;
                                break;
                            case 4:
                                if (descriptionLine.Index != 4 || descriptionLine.Level != 0)
                                    throw new XDOPAPIException(1036, line);
                                lastLinenumber = 4;
                                state = 5;
                                break;
                            case 5:
                                // manufacturerURL is optional here. A line with index 6 goes
                                // straight to slot 6 and state 7. Any other line, including a
                                // level-1 line, throws 1042 rather than 1036.
                                if (descriptionLine.Index == 5 && descriptionLine.Level == 0)
                                {
                                    lastLinenumber = 5;
                                    state = 6;
                                }
                                else if (descriptionLine.Index == 6 && descriptionLine.Level == 0)
                                {
                                    lastLinenumber = 6;
                                    state = 7;
                                }
                                else
                                    throw new XDOPAPIException(1042, line);
                                break;
                            case 6:
                                // Reached only after a manufacturerURL line, because modelName is
                                // still mandatory.
                                if (descriptionLine.Index != 6 || descriptionLine.Level != 0)
                                    throw new XDOPAPIException(1036, line);
                                lastLinenumber = 6;
                                state = 7;
                                break;
                            case 7:
                                // Optional indices 7–12 must rise strictly. For example, after 9
                                // an index of 8 or 9 throws 1043, while 10 or 12 is accepted.
                                if (lastLinenumber > descriptionLine.Index - 1)
                                    throw new XDOPAPIException(1043, line);
                                // The check above runs before the index is matched. So an index
                                // below 7 fails with 1043 (lastLinenumber is at least 6: for index
                                // 6, 6 > 5), while an index of 100 or more always passes it.
                                // Because of this rising order, each device field slot from 0 to
                                // 12 is written at most once.
                                if (descriptionLine.Index == 7 && descriptionLine.Level == 0)
                                    lastLinenumber = 7;
                                else if (descriptionLine.Index == 8 && descriptionLine.Level == 0)
                                    lastLinenumber = 8;
                                else if (descriptionLine.Index == 9 && descriptionLine.Level == 0)
                                    lastLinenumber = 9;
                                else if (descriptionLine.Index == 10 && descriptionLine.Level == 0)
                                    lastLinenumber = 10;
                                else if (descriptionLine.Index == 11 && descriptionLine.Level == 0)
                                    lastLinenumber = 11;
                                else if (descriptionLine.Index == 12 && descriptionLine.Level == 0)
                                {
                                    lastLinenumber = 12;
                                    // From state 8 on, level-0 indices 7 to 11 are rejected with
                                    // 1046, so the optional device fields must all come before
                                    // serviceList.
                                    state = 8;
                                }
                                else if ((descriptionLine.Index > 99 && descriptionLine.Index < 200)
                                         && descriptionLine.Level == 0)
                                {
                                    // 17 is the slot for device-level vendor extensions. Once
                                    // state 9 is reached, only these are accepted.
                                    lastLinenumber = 17;
                                    // Entering state 9 from here means no serviceList line was
                                    // seen. serviceRead stays false and the returned service list
                                    // is empty.
                                    state = 9;
                                }
                                else
                                    throw new XDOPAPIException(1042, line);
                                break;
                            case 8:
                                // Level 1 holds the service fields. At level 0, only vendor
                                // extensions 100 to 199 are allowed, and they end the service
                                // list; any other line throws 1046.
                                if (descriptionLine.Level == 1)
                                {
                                    if (descriptionLine.Index == 0)
                                    {
                                        // A new service (level-1 index 0) closes the one before
                                        // it. The earlier one is only complete after its serviceId
                                        // (15), UTV (20) or vendor extensions (16).
                                        if (lastLinenumber == 20 || lastLinenumber == 16 || lastLinenumber == 15)
                                        {
                                            // serviceIndex, serviceType and serviceId are not
                                            // reset afterwards. Each later service must supply
                                            // indices 0, 1 and 2 before it can be closed, so it
                                            // overwrites them. One case is different: if level-1
                                            // extensions follow serviceList directly, the next
                                            // index-0 line builds a Service with index 0, empty
                                            // type and empty id that holds those extensions.
                                            Service service = new Service(serviceIndex, serviceType, serviceId, utv,
                                                                          vendorExtensions);
                                            serviceList.Add(service);
                                            // A fresh list is made so the stored Service keeps its
                                            // own extensions.
                                            vendorExtensions = new List<VendorExtensionDescription>();
                                            utv = "";
                                        }
                                        // Index 0 may follow only serviceList (12) or a complete
                                        // service. Anything else means the previous service was
                                        // cut short.
                                        switch (lastLinenumber)
                                        {
                                            case 12:
                                            case 20:
                                            case 16:
                                            case 15:
                                                break;
                                            default:
                                                throw new XDOPAPIException(1044, line);
                                        }
                                        // Slot 13 is X_ServiceIndex. The service lines must then
                                        // run 0, 1, 2 in strict order (slots 13, 14, 15), while 3
                                        // and extensions are optional.
                                        lastLinenumber = 13;
                                        serviceRead = true;
                                    }
                                    else if (descriptionLine.Index == 1)
                                    {
                                        // For example, a service index line followed directly by
                                        // index 2 fails here, because lastLinenumber is 13, not
                                        // 14, and throws 1044.
                                        if (lastLinenumber != 13)
                                            throw new XDOPAPIException(1044, line);
                                        lastLinenumber = 14;
                                    }
                                    else if (descriptionLine.Index == 2)
                                    {
                                        if (lastLinenumber != 14)
                                            throw new XDOPAPIException(1044, line);
                                        lastLinenumber = 15;
                                    }
                                    else if (descriptionLine.Index == 3)
                                    {
                                        if (lastLinenumber != 15)
                                            throw new XDOPAPIException(1044, line);
                                        // The service's index 3 maps to slot 20 (UTV). 16 is
                                        // already used for vendor extensions.
                                        lastLinenumber = 20;
                                    }
                                    else if (descriptionLine.Index > 99 && descriptionLine.Index < 200)
                                    {
                                        // Service vendor extensions are allowed only after a UTV
                                        // line, after other extensions, or straight after
                                        // serviceList. They are not allowed after serviceId alone.
                                        switch (lastLinenumber)
                                        {
                                            case 12:
                                            case 20:
                                            case 16:
                                                lastLinenumber = 16;
                                                break;
                                            default:
                                                throw new XDOPAPIException(1044, line);
                                        }
                                    }
                                    else
                                        throw new XDOPAPIException(1045, line);
                                }
                                else if ((descriptionLine.Index > 99 && descriptionLine.Index < 200)
                                         && descriptionLine.Level == 0)
                                {
                                    // Level-0 extensions end the service list. The service still
                                    // being read is not closed here but by the flush after the
                                    // loop.
                                    lastLinenumber = 17;
                                    state = 9;
                                }
                                else
                                    throw new XDOPAPIException(1046, line);
                                break;
                            // Once device extensions start, only more of them may follow. Any
                            // level-1 service line now throws 1036.
                            case 9:
                                // This accepts index 99 as well, unlike the 100–199 check that
                                // leads into state 9.
                                if (descriptionLine.Index < 99 || descriptionLine.Index > 199 || descriptionLine.Level != 0)
                                    throw new XDOPAPIException(1036, line);
                                break;
                            default:
                                throw new XDOPAPIException(1047, line);
                        }
                        // Every field check lets an empty comment through. A non-empty comment
                        // must match the expected field name exactly.
                        switch (lastLinenumber)
                        {
                            case 0:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "X_DeviceIndex")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'X_DeviceIndex' but was '" +
                                                               descriptionLine.Comment + "'");
                                // Stored exactly as DescriptionLine returns it. No check of its
                                // form happens here.
                                deviceIndex = descriptionLine.Value;
                                break;
                            case 1:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "deviceType")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'deviceType' but was '" +
                                                               descriptionLine.Comment + "'");
                                deviceType = descriptionLine.Value;
                                break;
                            case 2:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "UDN")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'UDN' but was '" + descriptionLine.Comment +
                                                               "'");
                                udn = descriptionLine.Value;
                                break;
                            case 3:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "friendlyName")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'friendlyName' but was '" +
                                                               descriptionLine.Comment + "'");
                                friendlyName = descriptionLine.Value;
                                break;
                            case 4:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "manufacturer")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'manufacturer' but was '" +
                                                               descriptionLine.Comment + "'");
                                manufacturer = descriptionLine.Value;
                                break;
                            case 5:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "manufacturerURL")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'manufacturerURL' but was '" +
                                                               descriptionLine.Comment + "'");
                                manufacturerURL = descriptionLine.Value;
                                break;
                            case 6:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "modelName")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'modelName' but was '" +
                                                               descriptionLine.Comment + "'");
                                modelName = descriptionLine.Value;
                                break;
                            // Slots 7 to 11 are reached only from state 7, whose rising-index
                            // check allows each optional field at most once.
                            case 7:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "modelNumber")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'modelNumber' but was '" +
                                                               descriptionLine.Comment + "'");
                                modelNumber = descriptionLine.Value;
                                break;
                            case 8:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "modelDescription")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'modelDescription' but was '" +
                                                               descriptionLine.Comment + "'");
                                modelDescription = descriptionLine.Value;
                                break;
                            case 9:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "modelURL")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'modelURL' but was '" + descriptionLine.Comment +
                                                               "'");
                                modelURL = descriptionLine.Value;
                                break;
                            case 10:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "serialNumber")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'serialNumber' but was '" +
                                                               descriptionLine.Comment + "'");
                                serialNumber = descriptionLine.Value;
                                break;
                            case 11:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "EPC")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'EPC' but was '" + descriptionLine.Comment +
                                                               "'");
                                epc = descriptionLine.Value;
                                break;
                            case 12:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "serviceList")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'serviceList' but was '" +
                                                               descriptionLine.Comment + "'");
                                // The serviceList line is only a header and must have no value.
                                if (descriptionLine.Value != "")
                                    throw new XDOPAPIException(1048);
                                // No local is written for slot 12. Only the name check and the
                                // empty-value check apply.
                                break;
                            case 13:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "X_ServiceIndex")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'X_ServiceIndex' but was '" +
                                                               descriptionLine.Comment + "'");
                                // A non-numeric service index throws a FormatException here, which
                                // the catch wraps as 1040.
                                serviceIndex = int.Parse(descriptionLine.Value);
                                break;
                            case 14:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "serviceType")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'serviceType' but was '" +
                                                               descriptionLine.Comment + "'");
                                // Overwritten for each service. The value belongs to the service
                                // that is closed next.
                                serviceType = descriptionLine.Value;
                                break;
                            case 15:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "serviceId")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'serviceId' but was '" + descriptionLine.Comment +
                                                               "'");
                                serviceId = descriptionLine.Value;
                                break;
                            case 16:
                                // Unlike the field slots, a vendor extension line must carry a
                                // name in its comment. An empty comment throws 1049, because the
                                // name is part of the extension.
                                if (descriptionLine.Comment == "")
                                    throw new XDOPAPIException(1049, line);
                                VendorExtensionDescription vendorExtension =
                                    new VendorExtensionDescription(descriptionLine.Index, descriptionLine.Comment,
                                                                   descriptionLine.Value);
                                // Duplicates are found by VendorExtensionDescription's own
                                // Contains/Equals, and a duplicate raises 1050.
                                if (vendorExtensions.Contains(vendorExtension))
                                    throw new XDOPAPIException(1050, line);
                                vendorExtensions.Add(vendorExtension);
                                break;
                            case 17:
                                // The same rule applies to device extensions. Duplicates are
                                // checked only against deviceVendorExtensions, not against any
                                // service's list.
                                if (descriptionLine.Comment == "")
                                    throw new XDOPAPIException(1049, line);
                                VendorExtensionDescription deviceExtension =
                                    new VendorExtensionDescription(descriptionLine.Index, descriptionLine.Comment,
                                                                   descriptionLine.Value);
                                if (deviceVendorExtensions.Contains(deviceExtension))
                                    throw new XDOPAPIException(1050, line);
                                deviceVendorExtensions.Add(deviceExtension);
                                break;
                            case 20:
                                if (descriptionLine.Comment != "" && descriptionLine.Comment != "UTV")
                                    throw new XDOPAPIException(1038,
                                                               "expected 'UTV' but was '" + descriptionLine.Comment +
                                                               "'");
                                utv = descriptionLine.Value;
                                break;
                            default:
                                throw new XDOPAPIException(1047);
                        }
                    }
                }

                // The last service has no following index-0 line to close it, so it is added here.
                // This also runs when state 9 was reached, but only if a service was read.
                if ((state == 8 || state == 9) && serviceRead)
                {
                    // The last service keeps the current buffer without replacement. Device
                    // extension lines in state 9 write only to deviceVendorExtensions, so this
                    // buffer still holds only that service's extensions.
                    Service service = new Service(serviceIndex, serviceType, serviceId, utv, vendorExtensions);
                    serviceList.Add(service);
                }

                // message is the stripped body, so XDOPMessage later returns text without the
                // header line and the "\r\n*Z" marker.
                return
                    new DeviceDescription(deviceIndex, deviceType, friendlyName, manufacturer, manufacturerURL,
                                          modelDescription, modelName, modelNumber, modelURL, serialNumber, udn, epc,
                                          serviceList, deviceVendorExtensions, message);
            }
            catch (Exception e)
            {
                // The logged line number counts from the first body line. The line text is added
                // only while the loop was still reading.
                Log.Error("Exception in XDOPDeviceDescription, makeDescription at line " + linenumber + @": " +
                          ((line != null) ? "Line was: \"" + line + "\"" : ""), e);
                // XDOP exceptions are rethrown with "throw e", which resets the stack trace. Any
                // other exception is wrapped as 1040.
                if (e is XDOPException) throw e;
                // Non-XDOP failures become 1040, with the cause attached. Examples are a
                // FormatException from parsing the service index and any error from
                // DescriptionLine or the string calls.
                throw new XDOPAPIException(1040, e);
            }
        }

        /// <summary>
        /// Private, so MakeDescription is the only way to build one. The parameter order differs
        /// from the order of the lines in the description, and most parameters are strings, so a
        /// swapped argument still compiles; keep this signature and the call in MakeDescription
        /// aligned.
        /// </summary>
        private DeviceDescription(string x_DeviceIndex, string deviceType, string friendlyName, string manufacturer,
                                 string manufacturerURL, String modelDescription, string modelName, string modelNumber,
                                 String modelURL, string serialNumber, string udn, string epc, 
                                 List<Service> serviceList,
                                 List<VendorExtensionDescription> vendorExtensions, string message)
        {
            // The lists are stored as passed, not copied, so this object owns the lists that
            // MakeDescription built.
            MyXDOPMessage = message;
            MyDeviceIndex = x_DeviceIndex;
            MyEPC = epc;
            MyUdn = udn;
            MyServiceList = serviceList;
            MySerialNumber = serialNumber;
            MyModelURL = modelURL;
            MyModelNumber = modelNumber;
            MyModelName = modelName;
            MyModelDescription = modelDescription;
            MyManufacturerURL = manufacturerURL;
            MyManufacturer = manufacturer;
            MyFriendlyName = friendlyName;
            MyDeviceType = deviceType;
            MyVendorExtensions = vendorExtensions;
        }

        /// <summary>
        /// This structure represents a service contained within a device.
        /// </summary>
        public struct Service
        {
            /// <summary>
            /// This is a value type, but VendorExtensions is a shared reference, so copies of a
            /// Service all see the same list.
            /// </summary>
            int MyServiceIndex;
            string MyServiceType;
            string MyServiceId;
            string MyServiceUTV;
            List<VendorExtensionDescription> MyVendorExtensions;

            /// <summary>
            /// Stores the list reference it is given. MakeDescription gives each Service its own
            /// buffer by replacing the buffer after every flush.
            /// </summary>
            public Service(int serviceIndex, string serviceType, string serviceId, string serviceUTV, 
                           List<VendorExtensionDescription> vendorExtensions)
            {
                MyServiceId = serviceId;
                MyServiceType = serviceType;
                MyServiceIndex = serviceIndex;
                MyVendorExtensions = vendorExtensions;
                MyServiceUTV = serviceUTV;
            }

            /// <summary>
            /// Gets the vendor extension list.
            /// </summary>
            public List<VendorExtensionDescription> VendorExtensions
            {
                get { return MyVendorExtensions; }
            }

            /// <summary>
            /// "" when the service had no UTV line (level-1 index 3).
            /// </summary>
            public string ServiceUTV
            {
                get { return MyServiceUTV; }
            }

            /// <summary>
            /// Parsed from the X_ServiceIndex value. It is 0 for a Service built before any index
            /// line was read.
            /// </summary>
            public int ServiceIndex
            {
                get { return MyServiceIndex; }
            }

            public string ServiceType
            {
                get { return MyServiceType; }
            }

            public string ServiceId
            {
                get { return MyServiceId; }
            }
        }

        public string DeviceType
        {
            get { return MyDeviceType; }
        }

        public string FriendlyName
        {
            get { return MyFriendlyName; }
        }

        public string Manufacturer
        {
            get { return MyManufacturer; }
        }

        /// <summary>
        /// "" when the optional manufacturerURL line (index 5) was absent.
        /// </summary>
        public string ManufacturerURL
        {
            get { return MyManufacturerURL; }
        }

        public string ModelDescription
        {
            get { return MyModelDescription; }
        }

        public string ModelName
        {
            get { return MyModelName; }
        }

        /// <summary>
        /// Like modelDescription, modelURL, serialNumber and EPC, this comes from an optional line
        /// and is "" when that line is missing.
        /// </summary>
        public string ModelNumber
        {
            get { return MyModelNumber; }
        }

        public string ModelURL
        {
            get { return MyModelURL; }
        }

        public string SerialNumber
        {
            get { return MySerialNumber; }
        }

        public string UDN
        {
            get { return MyUdn; }
        }

        public string EPC
        {
            get { return MyEPC; }
        }

        /// <summary>
        /// Returns the body parsed by MakeDescription: the received text without its first line and
        /// without the trailing "\r\n*Z".
        /// </summary>
        public override string XDOPMessage
        {
            get { return MyXDOPMessage; }
        }
    }
}
