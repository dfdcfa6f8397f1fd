/*
 * Wraps a single treadmill device object from XDOPLib, exposing its descriptive properties and a
 * table of typed service wrappers keyed by service id. A caller either connects through a
 * transport, where a device finder searches for the first device of ClassDeviceType using the
 * lazy-loading and version settings, or passes in a device that was already found. Both connect
 * paths walk the device's services and build a wrapper for each of ten known service ids into
 * MyServiceObjects, while unknown ids are only logged. Most other members forward to the wrapped
 * device, so they need a prior Connect. Disconnect disposes the device and empties the table
 * before the next Connect.
 */
using System;
using System.Collections.Generic;

using XDOPLib;
using CodeGenerator;

namespace XDOP.schemas_galdevia_org.device {

	public class MCU5Treadmill : IDMCU5Treadmill {
		#region Attributes
		/// <summary>
		/// Null until a Connect call assigns it, and null again after Disconnect; the LazyLoading
		/// setter uses it to tell whether a connection exists.
		/// </summary>
		private XDOPLib.IDevice						MyXDOPDevice				= null;
		/// <summary>
		/// Service wrappers keyed by each wrapper's ServiceId. Connect fills the table and only
		/// Disconnect empties it, so a second Connect without Disconnect calls Dictionary.Add with
		/// existing keys and can throw ArgumentException.
		/// </summary>
		private Dictionary<string, IServiceObject>	MyServiceObjects			= new Dictionary<string, IServiceObject>();
		/// <summary>
		/// Static, so all instances share it and each constructor reassigns it through init;
		/// Connect writes unmatched service ids to it at debug level.
		/// </summary>
		private static log4net.ILog					log;
		/// <summary>
		/// These three flags are read only by the transport-based Connect, which passes them to the
		/// device finder.
		/// </summary>
		private bool								MyLazyLoading				= false;
		private bool								MyAcceptNewerVersions		= false;
		private bool								MyAcceptOlderVersions		= false;
		#endregion

		/// <summary>
		/// Returns null when no device is connected, where ConnectionStatus and DeviceType throw
		/// instead.
		/// </summary>
		public ITransportObject GetTransportObject() {
			if (MyXDOPDevice != null) {
				return MyXDOPDevice.GetTransportObject();
			}
			return null;

		}
		public ConnectionStatus ConnectionStatus {
			get {
				if (MyXDOPDevice == null) {
					throw new Exception("You must first connect to the device");
				}
				return MyXDOPDevice.CurrentConnectionStatus;
			}
		}
		public XDOPLib.IDevice XDOPDevice {
			get {
				return MyXDOPDevice;
			}
		}
		/// <summary>
		/// Looks up a service wrapper by exact key first, then by the part of the id from its first
		/// "serviceId:" onward. For example, "urn:x:serviceId:Logger" misses the exact key, but its
		/// suffix "serviceId:Logger" matches a stored wrapper whose ServiceId is
		/// "urn:schemas-galdevia-org:serviceId:Logger". Throws XDOPAPIException when the id has no
		/// such tag or nothing matches, and a null id throws from the dictionary lookup.
		/// </summary>
		public IServiceObject this[string serviceId] {
			get {
				if (MyServiceObjects.ContainsKey(serviceId)) return MyServiceObjects[serviceId];

				// try this because a serviceId can have several times the tag so we really can't know the order...
				int		pos = serviceId.IndexOf("serviceId:");
				if (pos == -1) {
					throw new XDOPAPIException("service '" + serviceId + "' not found");
				}
				// IndexOf finds the first occurrence, so only the text from that tag to the end is
				// compared.
				string	tmp = serviceId.Substring(pos);
				// If several wrappers share the same suffix, dictionary enumeration order decides
				// which one is returned; wrappers whose id lacks the tag are skipped.
				foreach (IServiceObject service in MyServiceObjects.Values) {
					pos = service.ServiceId.IndexOf("serviceId:");
					if (pos == -1) continue;
					if ( service.ServiceId.Substring(pos).Equals(tmp) ) return service;
				}

				throw new XDOPAPIException("service '" + serviceId + "' not found");
			}
		}
		/// <summary>
		/// Copies the current wrappers into a new list before wrapping it read-only, so the caller
		/// gets a snapshot that later Connect or Disconnect calls do not change.
		/// </summary>
		public System.Collections.Generic.ICollection<IServiceObject> Services {
			get {
				IList<IServiceObject> lst1 = new List<IServiceObject>();
				foreach (IServiceObject lsto in MyServiceObjects.Values) {
					lst1.Add(lsto);
				}
				System.Collections.ObjectModel.ReadOnlyCollection<IServiceObject>
					lst2 = new System.Collections.ObjectModel.ReadOnlyCollection<IServiceObject>(lst1);
				return lst2;
			}
		}
		/// <summary>
		/// This getter and the other unchecked forwarding getters below dereference MyXDOPDevice
		/// directly, so before Connect they throw NullReferenceException instead of the explicit
		/// message that DeviceType uses.
		/// </summary>
		public string EPC {
			get {
				return MyXDOPDevice.EPC;
			}
		}
		/// <summary>
		/// Requires a connected device; the wrapped device does the loading itself, and
		/// DeviceLoaded reports its state.
		/// </summary>
		public void LoadDevice() {
			if (MyXDOPDevice == null) throw new System.NullReferenceException("You must first connect to a device!");
			MyXDOPDevice.LoadDevice();
		}
		public bool DeviceLoaded {
			get {
				if (MyXDOPDevice == null) throw new System.NullReferenceException("You must first connect to a device!");
				return MyXDOPDevice.DeviceLoaded;
			}
		}
		public string FriendlyName {
			get {
				return MyXDOPDevice.FriendlyName;
			}
		}
		public string ManufacturerName {
			get {
				return MyXDOPDevice.ManufacturerName;
			}
		}
		public string ManufacturerURL {
			get {
				return MyXDOPDevice.ManufacturerURL;
			}
		}
		public string ModelDescription {
			get {
				// ModelDescription maps to the device's Description property, not to a property
				// with a matching name.
				return MyXDOPDevice.Description;
			}
		}
		public string ModelName {
			get {
				return MyXDOPDevice.ModelName;
			}
		}
		/// <summary>
		/// Static device type string that the transport-based Connect passes to the device finder
		/// as the type to search for.
		/// </summary>
		public static string ClassDeviceType {
			get {
				return "urn:schemas-galdevia-org:device:MCU5Treadmill:1";
			}
		}
		public string ModelNumber {
			get {
				return MyXDOPDevice.ModelNumber;
			}
		}
		public string ModelURL {
			get {
				return MyXDOPDevice.ModelURL;
			}
		}
		public string SerialNumber {
			get {
				return MyXDOPDevice.SerialNumber;
			}
		}
		public string DeviceType {
			get {
				if (MyXDOPDevice == null) {
					throw new Exception("You must first connect to the device");
				}
				return MyXDOPDevice.Type;
			}
		}
		/// <summary>
		/// Forwards without a null check, like the unchecked getters.
		/// </summary>
		public ProtocolParameter GetProtocolParameter() {
			return MyXDOPDevice.GetProtocolParameter();
		}
		public string DeviceUDN {
			get {
				if (MyXDOPDevice == null) {
					throw new Exception("You must first connect to the device");
				}
				return MyXDOPDevice.UniqueDeviceName;
			}
		}
		#region connect / disconnect
		/// <summary>
		/// Finds the device through a one-element transport list, keeps the first result and wraps
		/// its known services. Unlike the other Connect, it does not require every known service to
		/// be present, so the table may hold any subset of the ten.
		/// </summary>
		public void Connect(ITransportObject transportObject, ProtocolParameter protocolParameter) {
			List<Exception> MatchingFailures = new List<Exception>();
			IDeviceFinder df = new DeviceFinderClass();
			List<ITransportObject> lst = new List<ITransportObject>();
			lst.Add(transportObject);
			// MatchingFailures is passed by reference so the finder can report errors into it;
			// they are joined into the message below when the first result is null.
			IDevices dvlst1 = df.FindByType(ClassDeviceType, lst, ref MatchingFailures, LazyLoading, AcceptNewerVersions, AcceptOlderVersions, protocolParameter);
			System.Collections.IEnumerator	enum1 = dvlst1.GetEnumerator();
			// An empty result set throws here without including MatchingFailures.
			if (!enum1.MoveNext()) {
				throw new Exception("No device found");
			}
			// Assigned before the services are wrapped, so if wrapping throws, the device stays
			// set and LazyLoading can no longer be changed.
			MyXDOPDevice = (IDevice)enum1.Current;
			if (MyXDOPDevice == null) {
				// A ", " follows each message, so two failures A and B give "No device found: A,
				// B, ".
				string tmp = "";
				foreach (Exception ex in MatchingFailures) {
					tmp += ex.Message + ", ";
				}
				throw new Exception("No device found: " + tmp);
			}
			foreach (IService service in MyXDOPDevice.Services) {
				IServiceObject sobj = null;
				// Each known service id maps to its wrapper type. The id must match exactly, and
				// the service type identifier must contain a colon or the whole Connect throws.
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Profiles") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.TreadmillProfileEditor(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Logger") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.DataLogger(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:TangoBP") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.SunTechTangoStressBPBridge(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:GeneralConfig") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.TreadmillGeneralConfig(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Options") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.TreadmillOptions(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:DirectControl") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.TreadmillDirectControl(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:UserControl") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.TreadmillUserControl(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Measures") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.TreadmillMeasures(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Terminal") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.TerminalLCD6x4Panel(service);
				}
				if (service.Id == "urn:schemas-galdevia-org:serviceId:MCU5FlashUpdate") {
					int pos = service.ServiceTypeIdentifier.LastIndexOf(":");
					if (pos < 0) throw new Exception("service type string is incorrect");
					if (sobj == null) sobj = new schemas_galdevia_org.service.MCU5FlashUpdate(service);
				}
                // Wrappers are keyed by their own ServiceId, which the indexer's exact-match
                // lookup relies on.
                if (sobj != null) {
                    MyServiceObjects.Add(sobj.ServiceId, sobj); 
                } else log.Debug("No matching service found in device, searched: " + service.Id);
			}
		}
		/// <summary>
		/// Clearing both the reference and the table lets a later Connect run without duplicate-key
		/// errors and lets LazyLoading change again.
		/// </summary>
		public void Disconnect() {
			if (MyXDOPDevice != null) MyXDOPDevice.Dispose();
			MyXDOPDevice = null;
			MyServiceObjects.Clear();
		}
		#endregion
		#region properties
		public bool LazyLoading {
			set {
				// Blocked only while a device reference is held. The version flags below have no
				// such guard, but a change after connecting takes effect only on the next
				// transport-based Connect.
				if (MyXDOPDevice != null) throw new Exception("Lazy loading can only be set before connecting to a device");
				MyLazyLoading = value;
			}
			get {
				return MyLazyLoading;
			}
		}
		public bool AcceptNewerVersions {
			set {
				MyAcceptNewerVersions = value;
			}
			get {
				return MyAcceptNewerVersions;
			}
		}
		public bool AcceptOlderVersions {
			set {
				MyAcceptOlderVersions = value;
			}
			get {
				return MyAcceptOlderVersions;
			}
		}
		#endregion

		/// <summary>
		/// Configures logging before the static log is fetched; the constructor runs this so that
		/// either Connect can write to log.
		/// </summary>
		private void init() {
			GeneralSources.Logging.LoggerConfig.configLogger();
            log = GeneralSources.Logging.Logger.GetLogger(typeof(MCU5Treadmill));
		}
		public	MCU5Treadmill() {
			init();
		}
		/// <summary>
		/// Adopts a device found elsewhere, so the lazy-loading and version flags are not used
		/// here, and services are wrapped without checking their service type identifier.
		/// </summary>
		public void Connect(IDevice device) {
			MyXDOPDevice = device;
			foreach (IService service in MyXDOPDevice.Services) {
				IServiceObject sobj = null;
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Profiles") sobj = new schemas_galdevia_org.service.TreadmillProfileEditor(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Logger") sobj = new schemas_galdevia_org.service.DataLogger(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:TangoBP") sobj = new schemas_galdevia_org.service.SunTechTangoStressBPBridge(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:GeneralConfig") sobj = new schemas_galdevia_org.service.TreadmillGeneralConfig(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Options") sobj = new schemas_galdevia_org.service.TreadmillOptions(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:DirectControl") sobj = new schemas_galdevia_org.service.TreadmillDirectControl(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:UserControl") sobj = new schemas_galdevia_org.service.TreadmillUserControl(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Measures") sobj = new schemas_galdevia_org.service.TreadmillMeasures(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:Terminal") sobj = new schemas_galdevia_org.service.TerminalLCD6x4Panel(service);
				if (service.Id == "urn:schemas-galdevia-org:serviceId:MCU5FlashUpdate") sobj = new schemas_galdevia_org.service.MCU5FlashUpdate(service);

                if (sobj != null) {
                    MyServiceObjects.Add(sobj.ServiceId, sobj);
                } else log.Debug("No matching service found in device, searched: " + service.Id);
			}
			// All ten known ids are then required as exact keys, which holds only when each
			// wrapper's ServiceId equals the device service id. The first missing id throws and
			// leaves the device and the wrappers built so far in place.
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Profiles")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Profiles'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Logger")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Logger'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:TangoBP")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:TangoBP'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:GeneralConfig")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:GeneralConfig'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Options")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Options'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:DirectControl")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:DirectControl'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:UserControl")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:UserControl'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Measures")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Measures'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:Terminal")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:Terminal'");
			}
			if (!MyServiceObjects.ContainsKey("urn:schemas-galdevia-org:serviceId:MCU5FlashUpdate")) {
				throw new Exception("service id not found: device: 'urn:schemas-galdevia-org:device:MCU5Treadmill:1' service: 'urn:schemas-galdevia-org:serviceId:MCU5FlashUpdate'");
			}
		}
		/// <summary>
		/// Disposes the device but keeps the reference and the service table, so forwarding members
		/// still reach the disposed device and a later Connect still meets the old keys; Disconnect
		/// resets both.
		/// </summary>
		public void DisposeDevice() {
			if (MyXDOPDevice != null) MyXDOPDevice.Dispose();
		}
	}
}
