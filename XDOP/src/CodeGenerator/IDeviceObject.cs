using System.Collections.Generic;
using XDOP;
using XDOPLib;

namespace CodeGenerator
{
    /// <summary>
    /// A generated, typed wrapper of one XDOPLib device and its service wrappers.
    /// </summary>
    public interface IDeviceObject
    {
        void Connect(ITransportObject transportObject, ProtocolParameter protocolParameter);

        void Connect(IDevice device);

        void Disconnect();

        ICollection<IServiceObject> Services { get; }

        IServiceObject this[string serviceId] { get; }

        string FriendlyName { get; }

        string DeviceType { get; }

        string DeviceUDN { get; }
    }
}
