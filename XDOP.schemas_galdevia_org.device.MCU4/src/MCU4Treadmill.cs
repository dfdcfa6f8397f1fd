/*
 * Wraps one treadmill device reached through the XDOPLib device layer and exposes its services as
 * typed service objects keyed by service id. A caller either passes a transport to Connect, which
 * searches for devices of ClassDeviceType and keeps the first one found, or passes an already
 * found IDevice to the other Connect overload, which also requires all nine known services. Both
 * overloads fill MyXDOPDevice and the MyServiceObjects map, which the indexer, Services and the
 * descriptive properties then read. LazyLoading must be set before connecting. Disconnect disposes
 * the device and empties the map so that a later connect starts from nothing.
 */
namespace XDOP.schemas_galdevia_org.device {
    using CodeGenerator;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using XDOPLib;

    ///<summary>
    /// Device schemas-galdevia-org-device-MCU4Treadmill 
    /// Model name: MCU4Treadmill
    ///</summary>
    public class MCU4Treadmill : IDMCU4Treadmill, IDeviceObject {
        /// <summary>
        /// Static logger shared by every instance; init assigns it again on each construction, and
        /// both Connect overloads use it to record services that match no known id.
        /// </summary>
        static log4net.ILog log;
        /// <summary>
        /// Null until a Connect succeeds in assigning it and again after Disconnect; most members
        /// below read through it, and several do so without a null check, so they throw
        /// NullReferenceException when no device is connected.
        /// </summary>
        private IDevice MyXDOPDevice = null;
        /// <summary>
        /// Service objects keyed by their ServiceId, filled by either Connect overload and emptied
        /// only by Disconnect; Dictionary.Add throws on a key already present, so connecting again
        /// without Disconnect can fail.
        /// </summary>
        private Dictionary<string, IServiceObject> MyServiceObjects = new Dictionary<string, IServiceObject>();
        /// <summary>
        /// Passed to the device search in Connect(transport) and guarded by the LazyLoading setter
        /// so it cannot change while a device is held.
        /// </summary>
        private bool MyLazyLoading = false;
        /// <summary>
        /// Read only by Connect(transport) when it calls FindByType, so changing it later has no
        /// effect on a device already found.
        /// </summary>
        private bool MyAcceptNewerVersions = false;
        private bool MyAcceptOlderVersions = false;

        /// <summary>
        /// Returns null when no device is connected instead of throwing, unlike ConnectionStatus
        /// and DeviceType.
        /// </summary>
        public ITransportObject GetTransportObject () {
            if (MyXDOPDevice != null)
                return MyXDOPDevice.GetTransportObject();
            return null;
        }

        ///<summary>
        /// Returns the connection status of the device
        ///</summary>
        public ConnectionStatus ConnectionStatus {
            get { 
                // Throws a plain Exception here, while LoadDevice and DeviceLoaded throw
                // NullReferenceException for the same state.
                if (MyXDOPDevice == null) throw new Exception ("You must first connect to the device");
                return MyXDOPDevice.CurrentConnectionStatus;
            }
        }
        ///<summary>
        /// Returns the IDevice implementation
        ///</summary>
        public IDevice XDOPDevice {
            get { return MyXDOPDevice; }
        }
        ///<summary>
        /// Returns a service by its reference id
        ///</summary>
        ///<param name="serviceId"> Service id </param>
        public IServiceObject this[String serviceId] {
            // Looks up a service by its full id first and, failing that, by the part of the id
            // that starts at "serviceId:".
            get {
                // A null serviceId makes ContainsKey throw ArgumentNullException before any
                // fallback is tried.
                if (MyServiceObjects.ContainsKey(serviceId))
                    return MyServiceObjects [serviceId];

                //Second try
                int IdentifierIndex = serviceId.IndexOf("serviceId:");

                // Ids without the "serviceId:" marker get no second try and fail at once.
                if (IdentifierIndex == -1) {
                    throw new XDOPAPIException("service '" + serviceId + "' not found");
                }
                // Keeps the marker and everything after it, so "urn:other-org:serviceId:Measures"
                // yields "serviceId:Measures".
                String ShortId = serviceId.Substring(IdentifierIndex);

                // Linear scan over the stored objects; the first one whose suffix matches is
                // returned, so "serviceId:Measures" finds the object stored under
                // "urn:schemas-galdevia-org:serviceId:Measures" even though the domain part
                // differs.
                foreach (var obj in MyServiceObjects.Values) {
                    int objIdentifierIndex = obj.ServiceId.IndexOf("serviceId:");
                    // Stored ids without the marker cannot match a suffix and are skipped.
                    if (objIdentifierIndex == -1) { continue; }

                    if (obj.ServiceId.Substring(objIdentifierIndex).Equals(ShortId))
                        return obj;
                }
                // Reached only when no stored object shares the suffix.
                throw new XDOPAPIException("service '" + serviceId + "' not found");
            }
        }
        ///<summary>
        /// Returns all the services of the device
        ///</summary>
        public ICollection<IServiceObject> Services {
            get {
                // Copies the values into a new list, so the returned collection does not follow
                // later changes to the map.
                IList<IServiceObject> tempList = new List<IServiceObject>();
                foreach (IServiceObject tempService in MyServiceObjects.Values)
                    tempList.Add(tempService);
                // The read-only wrapper keeps callers from adding or removing services through
                // this collection.
                return new ReadOnlyCollection<IServiceObject>(tempList);
            }
        }
        ///<summary>
        /// Returns the EPC of the device
        ///</summary>
        public string EPC {
            // Like the other descriptive properties without a guard, this needs a connected
            // device.
            get { return MyXDOPDevice.EPC; }
        }
        
        ///<summary>
        /// Retrieves the device details.
        ///</summary>
        public void LoadDevice () {
            // Details are fetched only on demand here, which pairs with LazyLoading set to true
            // before connecting.
            if (MyXDOPDevice == null)
                throw new NullReferenceException("You must first connect to a device!");
            MyXDOPDevice.LoadDevice();
        }
        ///<summary>
        /// Returns true if the device's details have already been loaded
        ///</summary>
        public bool DeviceLoaded {
            get {
                if (MyXDOPDevice == null) throw new NullReferenceException("You must first connect to a device!");
                return MyXDOPDevice.DeviceLoaded;
            }
        }
        ///<summary>
        /// Returns the description of the device's characteristics
        ///</summary>
        public string FriendlyName {
            get { return MyXDOPDevice.FriendlyName; }
        }
        ///<summary>
        /// Returns the manufacturer's name.
        ///</summary>
        public string ManufacturerName {
            get { return MyXDOPDevice.ManufacturerName; }
        }
        ///<summary>
        /// Returns the URL for the manufacturer's site.
        ///</summary>
        public string ManufacturerURL {
            get { return MyXDOPDevice.ManufacturerURL; }
        }
        ///<summary>
        /// Returns the description of the model of the device
        ///</summary>
        public string ModelDescription {
            get { return MyXDOPDevice.Description; }
        }
        ///<summary>
        /// Returns the model name in the model of the device
        ///</summary>
        public string ModelName {
            get { return MyXDOPDevice.ModelName; }
        }
        ///<summary>
        /// Returns the Device type
        ///</summary>
        public static string ClassDeviceType {
            get {
                // The type searched for by Connect(transport); only devices of this type are
                // returned by FindByType.
                return "urn:schemas-galdevia-org:device:MCU4Treadmill:1";
            }
        }
        ///<summary>
        /// Returns the model number
        ///</summary>
        public string ModelNumber {
            get { return MyXDOPDevice.ModelNumber; }
        }
        ///<summary>
        /// Returns the URL of the model description page
        ///</summary>
        public string ModelURL {
            get { return MyXDOPDevice.ModelURL; }
        }
        ///<summary>
        /// Returns the serail number of the device
        ///</summary>
        public string SerialNumber {
            get { return MyXDOPDevice.SerialNumber; }
        }
        ///<summary>
        /// Returns the type of the device
        ///</summary>
        public string DeviceType {
            get {
                // Guards the device reference in the same way as ConnectionStatus and DeviceUDN.
                if (MyXDOPDevice == null) throw new Exception ("You must first connect to the device");
                return MyXDOPDevice.Type;
            }
        }
        /// <summary>
        /// Return a ProtocolParameter that has been used to Discover this device
        /// </summary>
        public ProtocolParameter GetProtocolParameter() {
            // No null check, so calling this before a connect throws NullReferenceException.
            return MyXDOPDevice.GetProtocolParameter();
        }

        ///<summary>
        /// Returns the unique device name (UDN) of the device 
        ///</summary>
        public string DeviceUDN {
            get { 
                if (MyXDOPDevice == null) throw new Exception ("You must first connect to the device");
                return MyXDOPDevice.UniqueDeviceName;
            }
        }
        ///<summary>
        /// Connects to the device.
        ///</summary>
        ///<param name="transportObject"> The transport object used to connect </param>
        ///<param name="protocolParameter"> The protocol to be used for contacting the device (optional) </param>
        public void Connect (ITransportObject transportObject, ProtocolParameter protocolParameter) {

            // FindByType receives this list by ref and adds the errors it met during the search;
            // they are shown only if the first device is null.
            List<Exception> errorList = new List<Exception> ();
            IDeviceFinder devFinder = new DeviceFinderClass();
            // The search runs over just the one transport passed in.
            List<ITransportObject> transportList = new List<ITransportObject>();
            transportList.Add(transportObject);
            // The current LazyLoading and version acceptance flags are handed to the search, so
            // they must be set before this call to take effect.
            IDevices devices = devFinder.FindByType(ClassDeviceType, transportList, ref errorList, LazyLoading, 
                                    AcceptNewerVersions, AcceptOlderVersions, protocolParameter);

            var deviceEnumerator = devices.GetEnumerator();
            // An empty result ends the connect before any state is changed.
            if (!deviceEnumerator.MoveNext()) {
                throw new Exception("No device found");
            }
            // Only the first device is kept; any further devices the search returned are ignored.
            MyXDOPDevice = (IDevice) deviceEnumerator.Current;
            
            if (MyXDOPDevice == null) {
                // With two errors "A" and "B" the message becomes "No device found: A, B, ", each
                // message followed by a comma and a space.
                string errorMsgs = "";
                foreach (Exception e in errorList) {
                    errorMsgs += e.Message + ", ";
                }
                throw new Exception("No device found: " + errorMsgs);
            }

            // Each service the device reports is wrapped in the class matching its id; only one id
            // test can succeed per service, since the ids compared are all different.
            foreach (IService svc in MyXDOPDevice.Services) {
                IServiceObject svcObj = null;
                //Service Options
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Options") {
                    // The service type identifier must contain at least one colon, otherwise the
                    // whole connect stops with an exception while the device stays assigned.
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.TreadmillOptions (svc);
                }
                //Service Measures
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Measures") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.TreadmillMeasures (svc);
                }
                //Service TangoBP
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:TangoBP") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.SunTechTangoStressBPBridge (svc);
                }
                //Service Profiles
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Profiles") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.TreadmillProfileEditor (svc);
                }
                //Service Direct Control
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:DirectControl") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.TreadmillDirectControl (svc);
                }
                //Service Logger
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Logger") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.DataLogger (svc);
                }
                //Service General Config
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:GeneralConfig") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.TreadmillGeneralConfig (svc);
                }
                //Service Terminal
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Terminal") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.TerminalLCD6x4Panel (svc);
                }
                //Service UserControl
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:UserControl") {
                    int indexIdentifier = svc.ServiceTypeIdentifier.LastIndexOf(":");
                    if (indexIdentifier < 0) throw new Exception("service type string is incorrect");
                    if (svcObj == null)
                        svcObj = new XDOP.schemas_galdevia_org.service.TreadmillUserControl (svc);
                }

                // Unknown ids are not fatal here; they are logged at debug level and left out of
                // the map, and this overload does not check that every known service was found.
                if (svcObj != null) {
                    // Keyed by the wrapper's own ServiceId, which is also the key that the
                    // indexer's exact lookup tries first.
                    MyServiceObjects.Add(svcObj.ServiceId, svcObj);
                } else
                    log.Debug("No matching service found in device, searched: " + svc.Id);
            }
        }
        ///<summary>
        ///Disconnect the device.
        ///</summary>
        public void Disconnect () {
            // Disposes the device before dropping the reference, so it is released even though no
            // other member uses it again.
            if (MyXDOPDevice != null) 
                MyXDOPDevice.Dispose();
            MyXDOPDevice = null;
            // Clearing the map lets a later Connect add the same service ids without Add throwing.
            MyServiceObjects.Clear();
        }
        ///<summary>
        /// Specifies whether the device details should be access immediately or not (defaultValue=false)
        ///</summary>
        public bool LazyLoading {
            get { 
                return  MyLazyLoading;                
            }
            set {
                // Only the setter is guarded; once a device is held, Disconnect must run before
                // the flag can change.
                if (MyXDOPDevice != null) throw new Exception ("Lazy loading can only be set before connecting to a device");
                MyLazyLoading = value;                
            }
        }

        /// <summary>
        /// Unguarded, unlike LazyLoading; it affects only the next Connect(transport) search.
        /// </summary>
        public bool AcceptNewerVersions {
            set { MyAcceptNewerVersions = value; }
            get { return MyAcceptNewerVersions; }
        }

        /// <summary>
        /// Same handling as AcceptNewerVersions, passed to FindByType on the next search.
        /// </summary>
        public bool AcceptOlderVersions {
            set { MyAcceptOlderVersions = value; }
            get { return MyAcceptOlderVersions; }
        }
        /// <summary>
        /// Sets up logging configuration before the logger is fetched, so the logger is created
        /// with that configuration in place.
        /// </summary>
        private void init() {
            GeneralSources.Logging.LoggerConfig.configLogger();
            log = GeneralSources.Logging.Logger.GetLogger(typeof(MCU4Treadmill));
        }
        /// <summary>
        /// Every construction runs init, which also reassigns the static log shared by all
        /// instances.
        /// </summary>
        public MCU4Treadmill() {
            init();            
        } 

        /// <summary>
        /// Adopts a device that has already been found, with no search, no error list and no check
        /// of the service type strings.
        /// </summary>
        public void Connect (IDevice device) {
            // Assigned before the service checks, so if this method throws later the device and
            // any wrappers already added stay in place until Disconnect.
            MyXDOPDevice = device;
            // Maps ids to wrapper classes in the same way as Connect(transport); unknown ids are
            // again only logged.
            foreach (IService svc in MyXDOPDevice.Services) {
                IServiceObject svcObj = null;
                //Service Options
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Options") {
                    svcObj = new XDOP.schemas_galdevia_org.service.TreadmillOptions (svc);
                }
                //Service Measures
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Measures") {
                    svcObj = new XDOP.schemas_galdevia_org.service.TreadmillMeasures (svc);
                }
                //Service TangoBP
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:TangoBP") {
                    svcObj = new XDOP.schemas_galdevia_org.service.SunTechTangoStressBPBridge (svc);
                }
                //Service Profiles
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Profiles") {
                    svcObj = new XDOP.schemas_galdevia_org.service.TreadmillProfileEditor (svc);
                }
                //Service Direct Control
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:DirectControl") {
                    svcObj = new XDOP.schemas_galdevia_org.service.TreadmillDirectControl (svc);
                }
                //Service Logger
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Logger") {
                    svcObj = new XDOP.schemas_galdevia_org.service.DataLogger (svc);
                }
                //Service General Config
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:GeneralConfig") {
                    svcObj = new XDOP.schemas_galdevia_org.service.TreadmillGeneralConfig (svc);
                }
                //Service Terminal
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:Terminal") {
                    svcObj = new XDOP.schemas_galdevia_org.service.TerminalLCD6x4Panel (svc);
                }
                //Service UserControl
                if (svc.Id == "urn:schemas-galdevia-org:serviceId:UserControl") {
                    svcObj = new XDOP.schemas_galdevia_org.service.TreadmillUserControl (svc);
                }

                if (svcObj != null) {
                    MyServiceObjects.Add(svcObj.ServiceId, svcObj);
                } else
                    log.Debug("No matching service found in device, searched: " + svc.Id);
            }
            // Unlike Connect(transport), this overload requires all nine known services and throws
            // naming the first missing one, in the order checked here.
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Options")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Options'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Measures")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Measures'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:TangoBP")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:TangoBP'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Profiles")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Profiles'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:DirectControl")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:DirectControl'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Logger")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Logger'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:GeneralConfig")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:GeneralConfig'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Terminal")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Terminal'");
            if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:UserControl")) throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU4Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:UserControl'");
        }
        /// <summary>
        /// Disposes the device but keeps the reference and the service map, unlike Disconnect,
        /// which also clears both.
        /// </summary>
        public void DisposeDevice () {
            if (MyXDOPDevice != null)
                MyXDOPDevice.Dispose();
        }
    } // End class
} // End namespace
