/*
 * Wraps one XDOPLib service of the TreadmillMeasures type and exposes its state variables as typed
 * properties and change events, and its actions as methods. The constructor accepts a service only
 * when its identifier names this type with a version of at least 1, and it forwards the service's
 * loading notifications through ServiceLoading. Property getters query the service on every read,
 * while action methods pack their arguments into a name-keyed dictionary and call InvokeAction.
 * All change events share one service callback: the first handler added to any event registers it,
 * XDOPServiceCallback caches each reported value and raises the matching event, and removing the
 * last handler of all eight events unregisters it.
 */
using System;
using System.Collections.Generic;
using XDOPLib;
using CodeGenerator;

namespace XDOP.schemas_galdevia_org.service {
    public class TreadmillMeasures : ISTreadmillMeasures {
        
        /// <summary>
        /// Re-raised by MyLoadServiceCallback for each ServiceLoading notification of the wrapped
        /// service, with the same id and start flag.
        /// </summary>
        public event ILoadServiceCallback ServiceLoading;

        /// <summary>
        /// Fixed identifier with version 1 that this wrapper targets; it does not follow the
        /// connected service, whose identifier ServiceType reports and may end in a higher version
        /// such as ":3".
        /// </summary>
        public static string CodeGeneratorServiceType { get { return "urn:schemas-galdevia-org:service:TreadmillMeasures:1"; } }

        public string ServiceType { get { return MyService.ServiceTypeIdentifier; } }

        public string ServiceId { get { return MyService.Id; } }

        /// <summary>
        /// Compares only the part before the last colon, so the version suffix is ignored:
        /// "…:TreadmillMeasures:7" matches a wrapped ":1" service. Because the wrapped identifier
        /// only has to start with that part, a shorter name such as
        /// "urn:schemas-galdevia-org:service:Treadmill:1" also returns true. An empty string or a
        /// string with no colon returns false.
        /// </summary>
        public bool IsServiceOfType(string serviceType) {
            if (serviceType.Length < 1) {
                return false;
            }

            var index = serviceType.LastIndexOf(":");
            if (index < 0) {
                return false;
            }

            // For "urn:schemas-galdevia-org:service:TreadmillMeasures:1" this keeps everything up
            // to "TreadmillMeasures", and the check is a prefix match against the wrapped
            // service's identifier.
            var serviceName = serviceType.Substring(0, index);
            return MyService.ServiceTypeIdentifier.StartsWith(serviceName);
        }

        /// <summary>
        /// Loading is done by the wrapped service; its progress notifications reach subscribers of
        /// ServiceLoading through MyLoadServiceCallback.
        /// </summary>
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
        /// Lowest version the connected service may report; the constructor compares it with the
        /// number after the identifier's last colon.
        /// </summary>
        private readonly int majorVersion = 1;
        private readonly int minorVersion = 1;
        /// <summary>
        /// Guards SubscribedToServiceEvents together with the AddCallback and RemoveCallback calls,
        /// so registering and unregistering the shared callback cannot interleave across different
        /// events.
        /// </summary>
        private readonly object LockSubscribedToServiceEvents = new object();
        /// <summary>
        /// Latest value the service callback reported for each variable name, used to hand the
        /// current value to a handler that subscribes while the callback is already registered.
        /// Only XDOPServiceCallback writes it, and entries stay after the callback is unregistered.
        /// </summary>
        private readonly Dictionary<string, object> MyVariableValues = new Dictionary<string, object>();
        /// <summary>
        /// Splits the identifier at its last colon into a name and a version, and throws
        /// SERVICE_NOT_COMPATIBLE unless the name is exactly this type, the version parses as an
        /// int, and that int is at least majorVersion. For example "…:TreadmillMeasures:1" and
        /// "…:TreadmillMeasures:2" are accepted, while "…:TreadmillMeasures:0" and
        /// "…:TreadmillMeasures:1a" are rejected.
        /// </summary>
        public TreadmillMeasures(XDOPLib.IService service) {
            int max_version;
            // Unlike IsServiceOfType, this requires the name part to match exactly, not just as a
            // prefix.
            if (!service.ServiceTypeIdentifier.Substring(0, service.ServiceTypeIdentifier.LastIndexOf(":")).Equals("urn:schemas-galdevia-org:service:TreadmillMeasures")) {
                throw new XDOPAPIException(Result.SERVICE_NOT_COMPATIBLE);
            }
            if (!(int.TryParse(service.ServiceTypeIdentifier.Substring(service.ServiceTypeIdentifier.LastIndexOf(":") + 1), out max_version))) {
                throw new XDOPAPIException(Result.SERVICE_NOT_COMPATIBLE);
            }
            // Only an accepted service is stored and gets the loading handler attached; a rejected
            // one is left without any subscription from this object.
            if (majorVersion <= max_version) {
                MyService = service;
                MyService.ServiceLoading += MyLoadServiceCallback;
            }
            else {
                throw new XDOPAPIException(Result.SERVICE_NOT_COMPATIBLE);
            }
        }
        /// <summary>
        /// Receives each variable change the wrapped service reports while the callback is
        /// registered; reports naming any other service object are ignored. The value is cached
        /// first and then the event matching varName is raised, so a name matching none of the
        /// eight variables is cached but raises nothing. The casts unbox, so they succeed only when
        /// the boxed value has exactly the event's type: float, byte or uint.
        /// </summary>
        private void XDOPServiceCallback(String reason, IService service, string varName, object value) {
            if (service.Equals(MyService)) {
                if (MyVariableValues.ContainsKey(varName)) {
                    // Removing before adding keeps one entry per name, so after this call the
                    // cache holds the value just reported.
                    MyVariableValues.Remove(varName);
                }
                MyVariableValues.Add(varName, value);
                if (varName.Equals("Distance")){
                    // Handlers run synchronously on the thread that delivers the callback, without
                    // taking the per-event locks that the add and remove accessors use.
                    if (EventStorageDistance != null) { EventStorageDistance((float)value); }
                }
                if (varName.Equals("Energy")){
                    if (EventStorageEnergy != null) { EventStorageEnergy((float)value); }
                }
                if (varName.Equals("Grade")){
                    if (EventStorageGrade != null) { EventStorageGrade((float)value); }
                }
                if (varName.Equals("HeartRate")){
                    // HeartRate arrives as byte and Time below as uint; the other six are float.
                    if (EventStorageHeartRate != null) { EventStorageHeartRate((byte)value); }
                }
                if (varName.Equals("MET")){
                    if (EventStorageMET != null) { EventStorageMET((float)value); }
                }
                if (varName.Equals("Power")){
                    if (EventStoragePower != null) { EventStoragePower((float)value); }
                }
                if (varName.Equals("Speed")){
                    if (EventStorageSpeed != null) { EventStorageSpeed((float)value); }
                }
                if (varName.Equals("Time")){
                    if (EventStorageTime != null) { EventStorageTime((uint)value); }
                }
            }
        }

        /// <summary>
        /// Wrapped service, assigned only in the constructor and used by the properties, the
        /// actions and the callback registration.
        /// </summary>
        private XDOPLib.IService MyService;
        /// <summary>
        /// True while XDOPServiceCallback is registered with MyService; it is read and changed only
        /// under LockSubscribedToServiceEvents.
        /// </summary>
        private bool SubscribedToServiceEvents;
        /// <summary>
        /// Backing delegates for the eight change events: the custom add and remove accessors
        /// change them, and XDOPServiceCallback invokes them.
        /// </summary>
        private OnChangeTreadmillMeasuresDistance EventStorageDistance;
        private OnChangeTreadmillMeasuresEnergy EventStorageEnergy;
        private OnChangeTreadmillMeasuresGrade EventStorageGrade;
        private OnChangeTreadmillMeasuresHeartRate EventStorageHeartRate;
        private OnChangeTreadmillMeasuresMET EventStorageMET;
        private OnChangeTreadmillMeasuresPower EventStoragePower;
        private OnChangeTreadmillMeasuresSpeed EventStorageSpeed;
        private OnChangeTreadmillMeasuresTime EventStorageTime;

        /// <summary>
        /// Invokes the service action with an empty argument dictionary. The action's return object
        /// and output arguments are not handed back, so the caller sees no result unless
        /// InvokeAction throws.
        /// </summary>
        public void ResetDistance() {
            System.Collections.Generic.Dictionary<string, object> parameter = new Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> actionRetArgs = new Dictionary<string, object>();
            object retObject = MyService.InvokeAction("ResetDistance", parameter, ref actionRetArgs);
        }

        public void ResetEnergy() {
            System.Collections.Generic.Dictionary<string, object> parameter = new Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> actionRetArgs = new Dictionary<string, object>();
            object retObject = MyService.InvokeAction("ResetEnergy", parameter, ref actionRetArgs);
        }

        public void ResetTime() {
            System.Collections.Generic.Dictionary<string, object> parameter = new Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> actionRetArgs = new Dictionary<string, object>();
            object retObject = MyService.InvokeAction("ResetTime", parameter, ref actionRetArgs);
        }

        /// <summary>
        /// The dictionary keys act as the action's argument names, so the value is sent under
        /// "distance".
        /// </summary>
        public void SetDistance(float distance) {
            System.Collections.Generic.Dictionary<string, object> parameter = new Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> actionRetArgs = new Dictionary<string, object>();
            parameter.Add("distance", distance);
            object retObject = MyService.InvokeAction("SetDistance", parameter, ref actionRetArgs);
        }

        /// <summary>
        /// Passes the byte array unchanged as "eventMask"; its layout is not interpreted here.
        /// </summary>
        public void SetEventMask(byte[] eventMask) {
            System.Collections.Generic.Dictionary<string, object> parameter = new Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> actionRetArgs = new Dictionary<string, object>();
            parameter.Add("eventMask", eventMask);
            object retObject = MyService.InvokeAction("SetEventMask", parameter, ref actionRetArgs);
        }

        /// <summary>
        /// Sends hours, minutes and seconds as three separate byte arguments. No range check is
        /// made here, so a value such as 25 hours is forwarded as given.
        /// </summary>
        public void SetTime(byte hrs, byte min, byte sec) {
            System.Collections.Generic.Dictionary<string, object> parameter = new Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> actionRetArgs = new Dictionary<string, object>();
            parameter.Add("hrs", hrs);
            parameter.Add("min", min);
            parameter.Add("sec", sec);
            object retObject = MyService.InvokeAction("SetTime", parameter, ref actionRetArgs);
        }

        /// <summary>
        /// Queries the service on every read instead of using MyVariableValues; the unboxing cast
        /// needs the service to return a boxed float.
        /// </summary>
        public float Distance { get { return (float)MyService.QueryVariable("Distance"); } }
        public event OnChangeTreadmillMeasuresDistance DistanceChanged {
            // Takes lockDistance and then LockSubscribedToServiceEvents. If no event has the
            // shared callback registered yet, this add registers XDOPServiceCallback and the
            // handler waits for the next report. Otherwise, if a Distance value is cached, the
            // handler is called at once with it on the subscribing thread while both locks are
            // held.
            add {
                lock (lockDistance) {
                    lock (LockSubscribedToServiceEvents) {
                        // After an unregister the cache still holds the old values, but this first
                        // branch does not replay them.
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            if (MyVariableValues.ContainsKey("Distance")) {
                                // Calls only the new handler, so Distance handlers that are
                                // already attached do not receive the cached value again.
                                value((float)MyVariableValues["Distance"]);
                            }
                        }
                        // Set in both branches, so only the first add after construction or after
                        // an unregister calls AddCallback.
                        SubscribedToServiceEvents = true;
                    }
                    EventStorageDistance += value;
                }
            }
            remove {
                lock (lockDistance) {
                    // The handler is removed first, so the emptiness test below already sees the
                    // shortened list.
                    EventStorageDistance -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            // Unregisters only when all eight backing delegates are empty. For
                            // example, with one DistanceChanged and one TimeChanged handler
                            // attached, removing the Distance handler keeps the callback, and
                            // removing the Time handler afterwards unregisters it.
                            if ((EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                // Clearing the flag makes the next add on any event register the
                                // callback again.
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Energy is read from the service on each call; EnergyChanged follows the same add, replay
        /// and remove steps as DistanceChanged, under lockEnergy.
        /// </summary>
        public float Energy { get { return (float)MyService.QueryVariable("Energy"); } }
        public event OnChangeTreadmillMeasuresEnergy EnergyChanged {
            add {
                // lockEnergy makes EnergyChanged add and remove wait for each other but not for
                // other events' accessors, apart from the shared inner lock.
                lock (lockEnergy) {
                    lock (LockSubscribedToServiceEvents) {
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            // The replay casts the cached object to float, so it relies on the
                            // service having reported Energy as a boxed float.
                            if (MyVariableValues.ContainsKey("Energy")) {
                                value((float)MyVariableValues["Energy"]);
                            }
                        }
                        SubscribedToServiceEvents = true;
                    }
                    EventStorageEnergy += value;
                }
            }
            remove {
                lock (lockEnergy) {
                    EventStorageEnergy -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            if ((EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Grade is queried on each read; a GradeChanged handler added while another event keeps
        /// the callback registered gets the cached Grade immediately.
        /// </summary>
        public float Grade { get { return (float)MyService.QueryVariable("Grade"); } }
        public event OnChangeTreadmillMeasuresGrade GradeChanged {
            add {
                lock (lockGrade) {
                    lock (LockSubscribedToServiceEvents) {
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            if (MyVariableValues.ContainsKey("Grade")) {
                                value((float)MyVariableValues["Grade"]);
                            }
                        }
                        SubscribedToServiceEvents = true;
                    }
                    EventStorageGrade += value;
                }
            }
            remove {
                lock (lockGrade) {
                    // Removing a handler that is not attached leaves EventStorageGrade unchanged,
                    // and the emptiness test below still runs.
                    EventStorageGrade -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            if ((EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unboxed as byte, so a heart rate the service boxes as any other numeric type makes this
        /// getter throw InvalidCastException.
        /// </summary>
        public byte HeartRate { get { return (byte)MyService.QueryVariable("HeartRate"); } }
        public event OnChangeTreadmillMeasuresHeartRate HeartRateChanged {
            add {
                lock (lockHeartRate) {
                    lock (LockSubscribedToServiceEvents) {
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            if (MyVariableValues.ContainsKey("HeartRate")) {
                                value((byte)MyVariableValues["HeartRate"]);
                            }
                        }
                        SubscribedToServiceEvents = true;
                    }
                    EventStorageHeartRate += value;
                }
            }
            remove {
                lock (lockHeartRate) {
                    EventStorageHeartRate -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            if ((EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }
        public float MET { get { return (float)MyService.QueryVariable("MET"); } }
        public event OnChangeTreadmillMeasuresMET METChanged {
            add {
                // Each event has its own lock object, so adding a METChanged handler waits for
                // other events only while they hold LockSubscribedToServiceEvents, which includes
                // any replay call they make.
                lock (lockMET) {
                    lock (LockSubscribedToServiceEvents) {
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            if (MyVariableValues.ContainsKey("MET")) {
                                value((float)MyVariableValues["MET"]);
                            }
                        }
                        SubscribedToServiceEvents = true;
                    }
                    EventStorageMET += value;
                }
            }
            remove {
                lock (lockMET) {
                    EventStorageMET -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            if ((EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }
        public float Power { get { return (float)MyService.QueryVariable("Power"); } }
        public event OnChangeTreadmillMeasuresPower PowerChanged {
            add {
                lock (lockPower) {
                    lock (LockSubscribedToServiceEvents) {
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            if (MyVariableValues.ContainsKey("Power")) {
                                // As with the other events, the cached Power reaches only the
                                // handler being added.
                                value((float)MyVariableValues["Power"]);
                            }
                        }
                        SubscribedToServiceEvents = true;
                    }
                    EventStoragePower += value;
                }
            }
            remove {
                lock (lockPower) {
                    EventStoragePower -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            if ((EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }
        public float Speed { get { return (float)MyService.QueryVariable("Speed"); } }
        public event OnChangeTreadmillMeasuresSpeed SpeedChanged {
            add {
                lock (lockSpeed) {
                    lock (LockSubscribedToServiceEvents) {
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            if (MyVariableValues.ContainsKey("Speed")) {
                                value((float)MyVariableValues["Speed"]);
                            }
                        }
                        SubscribedToServiceEvents = true;
                    }
                    EventStorageSpeed += value;
                }
            }
            remove {
                lock (lockSpeed) {
                    // Removing a SpeedChanged handler checks all eight events, not only Speed,
                    // before unregistering the shared callback.
                    EventStorageSpeed -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            if ((EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Time comes back as one uint, while SetTime takes hours, minutes and seconds as separate
        /// bytes.
        /// </summary>
        public uint Time { get { return (uint)MyService.QueryVariable("Time"); } }
        public event OnChangeTreadmillMeasuresTime TimeChanged {
            add {
                lock (lockTime) {
                    lock (LockSubscribedToServiceEvents) {
                        if (!SubscribedToServiceEvents) {
                            MyService.AddCallback(XDOPServiceCallback);
                        }
                        else {
                            if (MyVariableValues.ContainsKey("Time")) {
                                // Replays the cached Time as uint, which matches the delegate's
                                // parameter type.
                                value((uint)MyVariableValues["Time"]);
                            }
                        }
                        SubscribedToServiceEvents = true;
                    }
                    EventStorageTime += value;
                }
            }
            remove {
                lock (lockTime) {
                    EventStorageTime -= value;
                    lock (LockSubscribedToServiceEvents) {
                        if (SubscribedToServiceEvents) {
                            if ((EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)
                            && (EventStorageDistance == null || EventStorageDistance.GetInvocationList().Length == 0)
                            && (EventStorageEnergy == null || EventStorageEnergy.GetInvocationList().Length == 0)
                            && (EventStorageGrade == null || EventStorageGrade.GetInvocationList().Length == 0)
                            && (EventStorageHeartRate == null || EventStorageHeartRate.GetInvocationList().Length == 0)
                            && (EventStorageMET == null || EventStorageMET.GetInvocationList().Length == 0)
                            && (EventStoragePower == null || EventStoragePower.GetInvocationList().Length == 0)
                            && (EventStorageSpeed == null || EventStorageSpeed.GetInvocationList().Length == 0)
                            && (EventStorageTime == null || EventStorageTime.GetInvocationList().Length == 0)) {
                                MyService.RemoveCallback(XDOPServiceCallback);
                                SubscribedToServiceEvents = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the wrapped service's ServiceLoading notifications. The event is copied to a
        /// local first, so a handler removed on another thread between the null check and the call
        /// cannot cause a call through null.
        /// </summary>
        private void MyLoadServiceCallback (string serviceId, bool startLoading) {
            var handler = ServiceLoading;
            if (handler != null) { handler (serviceId, startLoading); } 
        }

        /// <summary>
        /// One lock per event, taken first in that event's add and remove. Every accessor takes it
        /// before LockSubscribedToServiceEvents, so these locks are always acquired in the same
        /// order.
        /// </summary>
        private object lockDistance = new object();
        private object lockEnergy = new object();
        private object lockGrade = new object();
        private object lockHeartRate = new object();
        private object lockMET = new object();
        private object lockPower = new object();
        private object lockSpeed = new object();
        private object lockTime = new object();
    }
}
