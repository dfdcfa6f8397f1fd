/*
 * Turns the text of a root description response into a RootDescription. This holds the description
 * type, the major and minor version, an optional maximum request length, and a list of devices,
 * each with index, type and UDN. MakeDescription reads the text one line at a time through a state
 * machine. Each state expects one named entry and builds a DescriptionLine for it, and the three
 * device entries repeat until the text ends. The ProtocolParameter passed in gets the description
 * type and both version numbers as soon as their lines are read, so it may already be changed when
 * parsing later fails.
 */
using System;
using System.Collections.Generic;
using static XDOP.XDOPException;
using XDOP.DataTypes;
using Logging = GeneralSources.Logging;
using System.IO;
using log4net;

namespace XDOP
{
    [Serializable()]
    public class RootDescription : Description
    {

        /// <summary>
        /// Set on first use inside MakeDescription, after the logging configuration has run.
        /// </summary>
        static ILog Log;

        private string MyMaxRequestLength;

        public string MaxRequestLength
        {
            get { return MyMaxRequestLength; }
        }

        private string MyDescriptionType;

        public string DescriptionType
        {
            get { return MyDescriptionType; }
        }

        private string MyMajorVersion;

        public string MajorVersion
        {
            get { return MyMajorVersion; }
        }

        private string MyMinorVersion;

        public string MinorVersion
        {
            get { return MyMinorVersion; }
        }


        private List<Device> MydeviceList;

        public List<Device> DeviceList
        {
            get { return MydeviceList; }
        }

        /// <summary>
        /// Holds the text after the first line with "\r\n*Z" removed, not the full response. This
        /// is what XDOPMessage returns.
        /// </summary>
        public string OrginalMessage;

        internal static Description MakeDescription(RootDescriptionResponseMessage rootMessage, ProtocolParameter parameter)
        {
            Logging.LoggerConfig.configLogger();
            if (Log == null)
                Log = Logging.Logger.GetLogger(typeof(RootDescription));

            // Drops everything up to and including the first line break, so parsing starts at the
            // first entry.
            string message = rootMessage.Text.Substring(rootMessage.Text.IndexOf("\r\n") + 2);

            // Removes the terminator, so the last line read is the final entry rather than "*Z".
            message = message.Replace("\r\n*Z", "");

            string nextLine = null;
            int state = 0;

            // reading lines
            DescriptionLine dline;
            try
            {
                state = 0;
                StringReader reader = new StringReader(message);
                string MyDescriptionType = "";
                string majorversion = "";
                string minorversion = "";
                string deviceindex = "-1";
                string devicetype = "";
                string udn = "";
                string MyMaxRequestLength = "";

                List<Device> devices = new List<Device>();

                int line_nr = 0;
                while ((nextLine = reader.ReadLine()) != null)
                {
                    line_nr++;
                    // Empty lines are skipped without advancing the state. line_nr still counts
                    // them, so the number given to DescriptionLine matches the position in the
                    // trimmed text.
                    if (nextLine.Length == 0)
                        continue;

                    switch (state)
                    {
                        case 0:
                            dline = new DescriptionLine(nextLine, 0, 0, "descriptionType", true, line_nr);
                            MyDescriptionType = dline.Value;
                            parameter.DescriptionType = MyDescriptionType;
                            state++;
                            break;
                        case 1:
                            dline = new DescriptionLine(nextLine, 1, 0, "majorVersion", true, line_nr);
                            majorversion = dline.Value;
                            // int.Parse throws on a non-numeric version, and the catch turns that
                            // into RootDescriptionMakingError.
                            parameter.MajorDescriptionVersion = int.Parse(majorversion);
                            state++;
                            break;
                        case 2:
                            dline = new DescriptionLine(nextLine, 2, 0, "minorVersion", true, line_nr);
                            minorversion = dline.Value;
                            parameter.MinorDescriptionVersion = int.Parse(minorversion);
                            state++;
                            break;
                        case 3:
                            state = 4;
                            // The maximum request length is optional. A line starting with "3" is
                            // read as that entry. Any other line falls through to case 4 and is
                            // parsed as the rootDevice entry in the same pass.
                            if (nextLine.StartsWith("3"))
                            {
                                dline = new DescriptionLine(nextLine, 3, 0, "maxRequestLength", true, line_nr);
                                MyMaxRequestLength = dline.Value;
                                break;
                            }
                            goto case 4;
                        case 4:
                            dline = new DescriptionLine(nextLine, 4, 0, "rootDevice", true, line_nr);
                            // rootDevice only opens the device list, so a value on it is rejected.
                            if (dline.Value != "") throw new XDOPAPIException(ErrorCodes.DescriptionLineValueError, "deviceList item mustn't have a value");
                            state++;
                            break;
                        case 5:
                            dline = new DescriptionLine(nextLine, 0, 1, "X_DeviceIndex", true, line_nr);
                            deviceindex = dline.Value;
                            state++;
                            break;
                        case 6:
                            dline = new DescriptionLine(nextLine, 1, 1, "deviceType", true, line_nr);
                            devicetype = dline.Value;
                            state++;
                            break;
                        case 7:
                            dline = new DescriptionLine(nextLine, 2, 1, "UDN", true, line_nr);
                            udn = dline.Value;
                            // A device is added only once its UDN line is read; the state then
                            // returns to 5 so the next line starts another device. With two
                            // complete devices, the lines are handled in states 0, 1, 2, 3
                            // (falling to 4), 5, 6, 7, 5, 6, 7, leaving state 5.
                            Device device = new Device(int.Parse(deviceindex), devicetype, udn);
                            devices.Add(device);
                            state = 5;
                            break;
                        default:
                            break;
                    }
                }
                // Ending anywhere but 5 means the header was cut short or the last device lacks
                // its type or UDN. A root device with no devices at all still ends in 5 and is
                // accepted.
                if (state != 5)
                    throw new XDOPAPIException(ErrorCodes.RootDescriptionMakingError);
                return new RootDescription(MyDescriptionType, majorversion, minorversion,
                    MyMaxRequestLength, devices, message);
            }
            catch (Exception e)
            {
                Log.Error("Message was: " + rootMessage.Text);

                Log.Error("Exception in making XDOPRootDescription: ", e);
                // The full response text is logged first in every case. XDOPExceptions such as the
                // errors above are rethrown as they are; anything else is wrapped in
                // RootDescriptionMakingError.
                if (e is XDOPException)
                    throw e;
                else
                    throw new XDOPAPIException((int)ErrorCodes.RootDescriptionMakingError, e);
            }

        }


        private RootDescription(string descriptionType, string majorVersion, string minorVersion,
            string maxRequestLength, List<Device> devices, string message)
        {
            this.OrginalMessage = message;
            this.MyDescriptionType = descriptionType;
            this.MyMajorVersion = majorVersion;
            this.MyMinorVersion = minorVersion;
            this.MyMaxRequestLength = maxRequestLength;
            this.MydeviceList = devices;
        }

        public override string XDOPMessage
        {
            get { return this.OrginalMessage; }
        }

        /// <summary>
        /// Holds one device entry. Its fields are set only by the constructor and exposed
        /// read-only.
        /// </summary>
        public struct Device
        {
            private int MyDeviceIndex;
            private string MyDeviceType;
            private string MyUDN;

            public int DeviceIndex
            {
                get { return MyDeviceIndex; }
            }

            public string DeviceType
            {
                get { return MyDeviceType; }
            }

            public string UDN
            {
                get { return MyUDN; }
            }

            public Device(int x_DeviceIndex, string deviceType, string udn)
            {
                this.MyDeviceType = deviceType;
                this.MyDeviceIndex = x_DeviceIndex;
                this.MyUDN = udn;
            }
        }
    }


}
