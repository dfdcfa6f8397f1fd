/*
 * Accepts one TreadmillOptions service whose identifier ends in a colon and a whole version of 1
 * or more, with the exact TreadmillOptions name before it. The constructor does all checking and
 * wiring. The other members either report the wrapped service's identifier, id and loaded flag or
 * forward LoadService to it. Loading progress arrives through this object's ServiceLoading event.
 */
using XDOPLib;
using CodeGenerator;

namespace XDOP.schemas_galdevia_org.service {
    /// <summary>
    /// Wraps one XDOPLib service of type TreadmillOptions; the devices create it for the service id they
    /// list, and its actions and variables are reached through the wrapped IService.
    /// </summary>
    public class TreadmillOptions : IServiceObject {

        public event ILoadServiceCallback ServiceLoading;

        /// <summary>
        /// Generation-time type with version 1; the wrapped service may report a later one.
        /// </summary>
        public static string CodeGeneratorServiceType { get { return "urn:schemas-galdevia-org:service:TreadmillOptions:1"; } }

        public string ServiceType { get { return MyService.ServiceTypeIdentifier; } }

        public string ServiceId { get { return MyService.Id; } }

        /// <summary>
        /// Example: "urn:schemas-galdevia-org:service:TreadmillOptions" has its last colon before
        /// "TreadmillOptions", so only "urn:schemas-galdevia-org:service" is compared. Any service
        /// of that namespace then matches.
        /// </summary>
        public bool IsServiceOfType(string serviceType) {
            if (serviceType.Length < 1) {
                return false;
            }

            var index = serviceType.LastIndexOf(":");
            if (index < 0) {
                return false;
            }

            var serviceName = serviceType.Substring(0, index);
            return MyService.ServiceTypeIdentifier.StartsWith(serviceName);
        }

        public void LoadService() {
            if (MyService == null) {
                throw new System.NullReferenceException("You must first connect to a device!");
            }
            MyService.LoadService();
        }

        public bool ServiceLoaded {
            get {
                if (MyService == null) {
                    throw new System.NullReferenceException("You must first connect to a device!");
                }
                return MyService.ServiceLoaded;
            }
        }

        public int MajorVersion { get { return majorVersion; } }
        public int MinorVersion { get { return minorVersion; } }
        /// <summary>
        /// The version floor: services below it are refused in the constructor.
        /// </summary>
        private readonly int majorVersion = 1;
        private readonly int minorVersion = 1;

        public TreadmillOptions(XDOPLib.IService service) {
            int max_version;
            // The name must match exactly before the version is read; a different service type is
            // refused here.
            if (!service.ServiceTypeIdentifier.Substring(0, service.ServiceTypeIdentifier.LastIndexOf(":")).Equals("urn:schemas-galdevia-org:service:TreadmillOptions")) {
                throw new XDOPAPIException(Result.SERVICE_NOT_COMPATIBLE);
            }
            if (!(int.TryParse(service.ServiceTypeIdentifier.Substring(service.ServiceTypeIdentifier.LastIndexOf(":") + 1), out max_version))) {
                throw new XDOPAPIException(Result.SERVICE_NOT_COMPATIBLE);
            }
            if (majorVersion <= max_version) {
                MyService = service;
                // Attached after validation, so a refused service never calls back into this
                // object.
                MyService.ServiceLoading += MyLoadServiceCallback;
            }
            else {
                throw new XDOPAPIException(Result.SERVICE_NOT_COMPATIBLE);
            }
        }

        /// <summary>
        /// Repeats the wrapped service's id and flag to this wrapper's subscribers.
        /// </summary>
        private void MyLoadServiceCallback(string serviceId, bool startLoading) {
            if (ServiceLoading != null) {
                ServiceLoading(serviceId, startLoading);
            }
        }

        private IService MyService;
    }
}
