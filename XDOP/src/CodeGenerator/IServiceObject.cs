using XDOPLib;

namespace CodeGenerator
{
    /// <summary>
    /// A generated, typed wrapper of one XDOPLib service.
    /// </summary>
    public interface IServiceObject
    {
        string ServiceType { get; }

        string ServiceId { get; }

        bool IsServiceOfType(string serviceType);

        void LoadService();

        bool ServiceLoaded { get; }

        int MajorVersion { get; }

        int MinorVersion { get; }

        event ILoadServiceCallback ServiceLoading;
    }
}
