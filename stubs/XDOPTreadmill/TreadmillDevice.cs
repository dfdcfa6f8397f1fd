// Stand-in for the MCU5 treadmill device, which is hardware and is not rebuilt here. It serves
// the device's Measures service (distance and speed, actions ResetDistance and SetDistance)
// through the library's own device base class (XDOPDeviceCore) and TCP server transport.
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using XDOP;
using XDOP.DataTypes;
using XDOPLib.Device;

namespace XDOPTreadmill
{
    public class TreadmillDevice : XDOPDeviceCore
    {
        public const string DeviceType = "urn:schemas-galdevia-org:device:MCU5Treadmill:1";
        public const string Udn = "uuid:MCU5Treadmill-stand-in";

        // Variable values by variable index: 0 Distance, 1 Speed.
        private readonly float[] values = new float[2];

        public TreadmillDevice(IPAddress address, int port)
            : base(new TransportObjectTCPServer { TCPParameter = new ConnectionParameterTCP(address, port) })
        {
        }

        public float Speed
        {
            get { return values[1]; }
            set
            {
                // A speed change is pushed to a subscribed client as an event.
                values[1] = value;
                SendEventMessageToClient(0, 0, new List<UpdatedVariable> { new UpdatedVariable(1, value.ToString(CultureInfo.InvariantCulture)) });
            }
        }

        protected override int GetDeviceCount()
        {
            return 1;
        }

        protected override int GetServiceCount(int deviceIndex)
        {
            return 1;
        }

        protected override string GetRootDescriptionString()
        {
            return "0:descriptionType=simple\r\n1:majorVersion=1\r\n2:minorVersion=0\r\n4:rootDevice=\r\n" +
                " 0:X_DeviceIndex=0\r\n 1:deviceType=" + DeviceType + "\r\n 2:UDN=" + Udn;
        }

        protected override string GetDeviceDescriptionString(int deviceIndex)
        {
            return "0:X_DeviceIndex=0\r\n1:deviceType=" + DeviceType + "\r\n2:UDN=" + Udn + "\r\n" +
                "3:friendlyName=Treadmill\r\n4:manufacturer=stand-in\r\n6:modelName=MCU5Treadmill\r\n12:serviceList=\r\n" +
                " 0:X_ServiceIndex=0\r\n 1:serviceType=urn:schemas-galdevia-org:service:TreadmillMeasures:1\r\n" +
                " 2:serviceId=urn:schemas-galdevia-org:serviceId:Measures";
        }

        protected override string GetServiceDescriptionString(int deviceIndex, int serviceIndex)
        {
            return "0:X_ServiceIndex=0\r\n1:serviceType=urn:schemas-galdevia-org:service:TreadmillMeasures:1\r\n" +
                "2:serviceId=urn:schemas-galdevia-org:serviceId:Measures\r\n4:majorVersion=1\r\n5:minorVersion=0\r\n" +
                "6:actionList=\r\n 0:X_ActionIndex=0\r\n 1:name=ResetDistance\r\n" +
                " 0:X_ActionIndex=1\r\n 1:name=SetDistance\r\n 2:argumentList=\r\n" +
                "  0:X_ArgumentIndex=0\r\n  1:name=distance\r\n  2:direction=in\r\n  4:relatedVariable=Distance\r\n" +
                "7:variableList=\r\n" +
                " 0:X_VariableIndex=0\r\n 1:name=Distance\r\n 2:dataType=r4\r\n 3:defaultValue=0\r\n 4:flags=\r\n" +
                " 0:X_VariableIndex=1\r\n 1:name=Speed\r\n 2:dataType=r4\r\n 3:defaultValue=0\r\n 4:flags=";
        }

        protected override void ProcessActionMessage(int actionindex, int serviceindex, int deviceindex, List<Argument> inargs, ref List<Argument> outargs)
        {
            // 0 ResetDistance, 1 SetDistance(distance)
            values[0] = actionindex == 0 ? 0 : float.Parse(inargs[0].Value, CultureInfo.InvariantCulture);
        }

        protected override void ProcessQueryMessage(int varIndex, int serviceindex, int deviceindex, ref string result)
        {
            result = values[varIndex].ToString(CultureInfo.InvariantCulture);
        }

        protected override void ProcessUpdateVariableMessage(int varIndex, int serviceindex, int deviceindex, string newValue)
        {
            values[varIndex] = float.Parse(newValue, CultureInfo.InvariantCulture);
        }
    }
}
