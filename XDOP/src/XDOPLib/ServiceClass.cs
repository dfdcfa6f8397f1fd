/*
 * Represents one service of a device on top of the XDOPCore singleton. It turns the service
 * description into named state variables and actions, and checks arguments against their declared
 * types, allowed values and ranges. Invocations, variable updates and queries are forwarded to the
 * core by transport, device and service index. LoadService builds these tables once, either from
 * the constructor or from the first operation that needs them. Events from the core enter through
 * EventCallbackXDOP, which caches the latest value per variable and notifies the subscriber list
 * and then VariableChanged. A connection timeout in a core call starts a background thread that
 * reruns the load through PurgeServiceConnection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using GeneralSources.Logging;
using log4net;
using XDOP;
using XDOP.General;

namespace XDOPLib
{
    [Serializable]
    internal class ServiceClass : IService
    {
        /// <summary>
        /// Holds one action's call data. Index is the action index passed to the core, and InArgs
        /// and OutArgs hold the arguments in ascending argument-index order as LoadService fills
        /// them. Copies of the struct share the same argument lists.
        /// </summary>
        public struct Action
        {
            public string Name;
            public int Index;
            public List<Argument> InArgs;
            public List<Argument> OutArgs;

            // VendorExtensions
            internal readonly List<VendorExtensionDescription> MyVendorExtensions;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="name">Action Name</param>
            /// <param name="index">Action Index</param>
            public Action(string name, int index, List<VendorExtensionDescription> vendorExtensions)
            {
                Name = name;
                Index = index;
                InArgs = new System.Collections.Generic.List<Argument>();
                OutArgs = new System.Collections.Generic.List<Argument>();
                // The vendor extension list is stored as passed and may be null, which LoadService
                // checks before reading it.
                MyVendorExtensions = vendorExtensions;
            }
        }

        private static ILog Log = Logger.GetLogger(typeof(ServiceClass));

        /// <summary>
        /// Becomes true during LoadService as soon as any variable, allowed list, range, action,
        /// argument or the description itself has at least one vendor extension. It is reset only
        /// in the constructor.
        /// </summary>
        private bool HasVendorExtensions = false;

        /// <summary>
        /// True only after a LoadService run has reached its last step without an exception. Every
        /// public operation checks it first and loads on demand.
        /// </summary>
        public bool ServiceLoaded
        {
            get { return MyServiceLoaded; }
        }

        /// <summary>
        /// Guards the whole of LoadService. A second concurrent caller waits, and once the first
        /// run has succeeded it returns at the loaded check instead of building the tables twice.
        /// </summary>
        private object lockLoad = new object();

        /// <summary>
        /// Builds MyStateVariables and MyActions from the service description. This must happen
        /// before any action, variable or subscription call, which is why each of them calls it
        /// while ServiceLoaded is false.
        /// </summary>
        public void LoadService()
        {
            // prevent Deadlocks
            lock(lockLoad)
            {
                // if it is Loaded return
                if (ServiceLoaded)
                    return;

                // XDOPCore
                XDOPCore core = XDOPCore.GetInstance();
                // Lädt den Service aus dem XDOP-Device
                // und meldet dies über den ServiceLoading Callback
                bool loadservice = true;

                // The description may already be present because the constructor filled it from
                // the cache. Only when it is null is the cache tried, and only a cache miss leads
                // to a download.
                if (MyXDOPServiceDescription == null)
                {
                    // On a cache miss, ServiceLoading subscribers get (MyId, true) before the
                    // download and (MyId, false) once building has finished or failed. Setting
                    // loadservice to false records that this closing call is still owed.
                    if (core.GetCachedServiceDescription(MyServiceTypeIdentifier, MyServiceUTV, out MyXDOPServiceDescription) == false)
                    {
                        // Download ist notwending
                        if (f != null)
                            f.Invoke(MyId, true);
                        loadservice = false;
                        // The description is requested by transport, device and service index
                        // together with service type and UTV, and the result is cast to
                        // ServiceDescription.
                        MyXDOPServiceDescription = (XDOP.ServiceDescription)core.GetDescription(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex, Description.DescriptionTypes.ServiceDescription, MyServiceTypeIdentifier, MyServiceUTV);
                    }
                }

                // remember serviceType
                MyServiceTypeIdentifier = MyXDOPServiceDescription.ServiceType;

                // check ServiceDescription
                try
                {
                    // Parameter lesen
                    List<XDOP.ServiceDescription.Variable> variableList = MyXDOPServiceDescription.variableList;

                    // Each declared variable is validated and then registered by name. The first
                    // failing check throws, which aborts the whole load.
                    foreach (XDOP.ServiceDescription.Variable var in variableList)
                    {
                        // ist es eine allowedValueList
                        if (var.AllowedValueList.AllowedValues != null)
                        {
                            // hat diese Werte?
                            if (var.AllowedValueList.AllowedValues.Count > 0)
                            {
                                // hat sie vendorExtensions
                                if (var.AllowedValueList.VendorExtensions != null)
                                {
                                    // für erweiterungen, hier nur 1 Bit ist relevant
                                    IEnumerator vendorExtension = var.AllowedValueList.VendorExtensions.GetEnumerator();
                                    // Only whether the extension list has at least one entry
                                    // matters; the entries themselves are not inspected. The same
                                    // test is applied to ranges, variables, the service, actions
                                    // and arguments below.
                                    if (vendorExtension.MoveNext())
                                    {
                                        // hat VendorExtension in XDOPServiceDescription
                                        this.HasVendorExtensions = true;
                                    }
                                }

                                // dataType muss dt_string werden
                                try
                                {
                                    // A variable with a non-empty allowed value list must be of
                                    // string type. Any other type raises 1065, which is logged
                                    // with the variable name and rethrown.
                                    if (!Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_string))
                                        throw new XDOPAPIException(1065);
                                }
                                catch (XDOPAPIException ex)
                                {
                                    // say that it is wrong!
                                    Log.Error("Error in ServiceClass ctor, dataType invalid, variable name: " + var.Name + " dataType: " + var.DataType);
                                    throw ex;
                                }
                            }
                        }

                        // A Maximum of NaN marks a variable without a range. Double.Equals, unlike
                        // ==, treats NaN as equal to NaN, so this test works. Any other Maximum
                        // makes the variable ranged, and its type must then be numeric.
                        if (!var.AllowedValueRange.Maximum.Equals(double.NaN))
                        {
                            // hat diese Werte
                            if (var.AllowedValueRange.VendorExtensions != null)
                            {
                                IEnumerator vendorExtension = var.AllowedValueRange.VendorExtensions.GetEnumerator();
                                if (vendorExtension.MoveNext())
                                {
                                    // hat VendorExtension in XDOPServiceDescription
                                    this.HasVendorExtensions = true;
                                }
                            }

                            // dataType muss eine Zahl sein
                            try
                            {
                                // This call only tests whether the data type string parses at all.
                                // An unknown type throws XDOPAPIException, which is logged and
                                // rethrown before the numeric check below runs.
                                Argument.DataTypeFromString(var.DataType);
                            }
                            catch (XDOPAPIException ex)
                            {
                                // say that it is wrong!
                                Log.Error("Error in ServiceClass ctor, dataType invalid, Variable name: " + var.Name  + " dataType: " + var.DataType);
                                throw ex;
                            }
                            // A ranged variable must have one of the eleven listed numeric types.
                            // For example, a string variable with a Maximum of 100 raises 1066.
                            if (!Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_float) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_i1) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_i2) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_i4) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_int) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_number) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_r4) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_r8) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_ui1) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_ui2) &&
                                !Argument.DataTypeFromString(var.DataType).Equals(dataTypes.dt_ui4))
                            {
                                throw new XDOPAPIException(1066);
                            }
                        }

                        // The variable's own extensions count toward HasVendorExtensions
                        // separately from those of its allowed list and its range.
                        if (var.VendorExtensions != null)
                        {
                            // für erweiterungen, hier nur 1 Bit ist relevant
                            // test rule 02.02
                            IEnumerator vendorExtension = var.VendorExtensions.GetEnumerator();
                            if (vendorExtension.MoveNext())
                            {
                                // hat VendorExtension in XDOPServiceDescription
                                this.HasVendorExtensions = true;
                            }
                        }

                        // Variable names must be unique within the service. A second variable with
                        // the same name raises 1077 and ends the load.
                        if (MyStateVariables.ContainsKey(var.Name))
                        {
                            XDOPAPIException e = new XDOPAPIException(1077, "variables already contains variable with name: " + var.Name + ", Service: " + ServiceTypeIdentifier);
                            Log.Error("Error load service", e);
                            // rule 02.16
                            throw e;
                        }

                        // The Variable keeps the description's variable index, which later
                        // identifies it in updates, queries and incoming events. It also holds the
                        // type, flags, default value, range, allowed list and extensions.
                        MyStateVariables.Add(var.Name, new Variable(var.Name, var.VariableIndex, var.DataType, var.Flags, var.DefaultValue, new Variable.AllowedValueRange(var.AllowedValueRange.Minimum, var.AllowedValueRange.Maximum, var.AllowedValueRange.Step, var.AllowedValueRange.VendorExtensions), var.AllowedValueList, var.VendorExtensions));
                    }

                    // sind hier vendorExtensions aus ServiceDescription
                    if (MyXDOPServiceDescription.VendorExtensions != null)
                    {
                        // für erweiterungen, test rule 02.02
                        IEnumerator vendorExtension = MyXDOPServiceDescription.VendorExtensions.GetEnumerator();
                        // Extensions declared on the service description as a whole also set
                        // HasVendorExtensions.
                        if (vendorExtension.MoveNext())
                        {
                            //hat vendorExtensions in XDOPServiceDescription
                            HasVendorExtensions = true;
                        }
                    }

                    // Aktions einlesen
                    List<ServiceDescription.Action> actions = MyXDOPServiceDescription.ActionList;

                    // durchlaufen
                    foreach (XDOP.ServiceDescription.Action action in actions)
                    {
                        // eintrag anlegen
                        ServiceClass.Action mAction = new ServiceClass.Action(action.Name, action.ActionIndex, action.VendorExtensions);

                        // wird VendorExtension verwendet
                        if (mAction.MyVendorExtensions != null)
                        {
                            // test rule 02.02
                            IEnumerator vendorExtension = mAction.MyVendorExtensions.GetEnumerator();
                            if (vendorExtension.MoveNext())
                            {
                                // hat vendorExtensions in XDOPServiceDescription
                                HasVendorExtensions = true;
                            }
                        }

                        // Argumente sortieren
                        List<ServiceDescription.Argument> args = action.ArgumentList;

                        // Arguments are collected by ArgumentIndex so that a repeated index can be
                        // caught with 1077 and the indices can then be sorted. For example,
                        // indices 2, 0, 1 are processed as 0, 1, 2, which fixes the order in which
                        // InvokeAction sends input values to the core.
                        Dictionary<int, ServiceDescription.Argument> temp = new Dictionary<int, ServiceDescription.Argument>();

                        // durchlaufen
                        foreach (ServiceDescription.Argument arg in args)
                        {
                            // ist dieser index schon vergeben
                            if (temp.ContainsKey(arg.ArgumentIndex))
                            {
                                XDOPAPIException e = new XDOPAPIException(1077, "Arguments already contains argument with same index: " + arg.ArgumentIndex + ", name: " + arg.Name + ", action: " + action.Name + ", service: " + ServiceTypeIdentifier);
                                Log.Error("Error load service", e);
                                // rule 02.17
                                throw e;
                            }

                            temp.Add(arg.ArgumentIndex, arg);
                        }

                        // Keys holen
                        List<int> Keys = new System.Collections.Generic.List<int>(temp.Keys);
                        // sortieren
                        Keys.Sort();

                        // alle verarbeiten
                        foreach (int key in Keys)
                        {
                            // das Argument zum aktullen Key
                            ServiceDescription.Argument arg = temp[key];

                            // wird diese Erweiterung verwendet
                            if (arg.VendorExtensions != null)
                            {
                                // test rule 02.02
                                IEnumerator vendorExtension = arg.VendorExtensions.GetEnumerator();
                                if (vendorExtension.MoveNext())
                                {
                                    // hat vendorExtensions in XDOPServiceDescription
                                    HasVendorExtensions = true;
                                }
                            }

                            // Temperäres Argument erstellen
                            Argument argument;

                            //ist dies eine RelatedVariable
                            if (arg.DataType == null)
                            {
                                // muss auf eine Variable verwiesen werden
                                if (!MyStateVariables.ContainsKey(arg.RelatedVariable))
                                {
                                    // An argument without its own data type must name an already
                                    // registered state variable through RelatedVariable, or 1072
                                    // is raised. A typed argument instead shares a placeholder
                                    // variable named A_ARG_TYPE_ plus its type, such as
                                    // A_ARG_TYPE_ui4, which is created once with index -1. A
                                    // direction of "in", in any letter case, adds the argument to
                                    // InArgs; every other direction adds it to OutArgs.
                                    throw new XDOPAPIException(1072, "'" + arg.RelatedVariable + "', service: '" + MyServiceTypeIdentifier + "', action: '" + action.Name + "', Argument: '" + arg.Name + "'");
                                }
                                else
                                    // argument anlegen
                                    argument = new Argument(arg.Name, arg.ArgumentIndex, null, dataTypes.dt_relatedStateVariable.ToString(), MyStateVariables[arg.RelatedVariable], arg.RetVal, arg.VendorExtensions);
                            }
                            // ansonsten
                            else
                            {
                                // noch nicht vorhanden?
                                if (!MyStateVariables.ContainsKey("A_ARG_TYPE_" + arg.DataType))
                                    // neue Variable von diesem Typen erzeugen und einfügen
                                    MyStateVariables.Add("A_ARG_TYPE_" + arg.DataType, new Variable("A_ARG_TYPE_" + arg.DataType, -1, arg.DataType, ""));

                                // Argument anlegen
                                argument = new Argument(arg.Name, arg.ArgumentIndex, null, arg.DataType, MyStateVariables["A_ARG_TYPE_" + arg.DataType], arg.RetVal, arg.VendorExtensions);
                            }

                            // Richtung !!! nur in oder out ist zulässig
                            if (arg.Direction.ToLower().Equals("in"))
                            {
                                // Eingangsparameter Arugument einfügen
                                mAction.InArgs.Add(argument);
                            }
                            else
                            {
                                // sonst ist es ein OutParameter
                                mAction.OutArgs.Add(argument);
                            }
                        }

                        // ist diese Action schon vorhanden?
                        if (MyActions.ContainsKey(mAction.Name))
                        {
                            // Action names must be unique, and a repeated name raises 1077. The
                            // check comes after the action's arguments are built, so those
                            // argument checks run first.
                            XDOPAPIException e = new XDOPAPIException(1077, "Actions already contains action with same name: " + mAction.Name + ", service: " + ServiceTypeIdentifier);
                            Log.Error("Error load service", e);
                            // rule 02.17
                            throw e;
                        }
                        // eintrag einfügen
                        MyActions.Add(mAction.Name, mAction);
                    }
                }
                catch (Exception ex)
                {
                    // On any failure the ServiceLoading call owed after a download is made and the
                    // exception is rethrown. ServiceLoaded stays false, while variables and
                    // actions added before the failure keep their entries.
                    Log.Error("Error initalize service: ", ex);
                    if ((loadservice == false) && (f != null))
                        f.Invoke(MyId, false);
                    throw ex;
                }

                // On success the owed ServiceLoading call is made, and the service is marked
                // loaded as the very last step.
                if ((loadservice == false) && (f != null))
                    f.Invoke(MyId, false);

                MyServiceLoaded = true;
            }
        }

        // Ein ID, eindeutig für Service im Device
        public string Id
        {
            // Taken from the device description's ServiceId in the constructor.
            get { return this.MyId; }
        }

        // Ein ID um den Type zu erkennen allg. http://schemas.upnp.org/services/SwitchPower/service.xml
        public string ServiceTypeIdentifier
        {
            get { return this.MyServiceTypeIdentifier; }
        }

        // Member
        private IDevice MyDevice;
        /// <summary>
        /// True while EventCallbackXDOP is registered with the core and the service is subscribed.
        /// AddCallback sets it and RemoveCallback clears it when the list becomes empty.
        /// </summary>
        private bool SubscribedToXDOPService;
        /// <summary>
        /// Subscribers that EventCallbackXDOP notifies. The list also serves as the lock object for
        /// changes to itself.
        /// </summary>
        private List<IServiceCallback> Subscriptions;

        public IDevice Device
        {
            get { return MyDevice; }
        }

        /// <summary>
        /// Backing delegate for VariableChanged. EventCallbackXDOP invokes it for every matched
        /// event, after notifying the subscriber list.
        /// </summary>
        private IServiceCallback c;

        public event IServiceCallback VariableChanged
        {
            // Synchronized accessors lock on the instance, so concurrent add and remove calls on
            // both events run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                c += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                c -= value;
            }
        }

        /// <summary>
        /// Backing delegate for ServiceLoading, invoked by LoadService with (MyId, true) before a
        /// download and (MyId, false) afterwards.
        /// </summary>
        private ILoadServiceCallback f;

        public event ILoadServiceCallback ServiceLoading
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                f += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                f -= value;
            }
        }

        public void RemoveCallback(IServiceCallback callback)
        {
            lock(Subscriptions)
            {
                if (Subscriptions.Contains(callback))
                    Subscriptions.Remove(callback);

                // The core callback and the subscription are dropped whenever the list is empty
                // after this call, whether or not the callback was in it. The delegate passed is
                // built from the same method and instance that AddCallback registered.
                if (Subscriptions.Count == 0)
                {
                    XDOPCore.GetInstance().RemoveEventCallback(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex, new XDOPCore.OnVariableChanged(EventCallbackXDOP));
                    XDOPCore.GetInstance().UnSubscribe(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex);
                    SubscribedToXDOPService = false;
                }
            }
        }

        /// <summary>
        /// Loads the service if needed, records the callback, and subscribes to the core while no
        /// subscription is active. When one is active, the new callback instead receives the cached
        /// last value of each variable, with reason "VariableUpdate".
        /// </summary>
        public void AddCallback(IServiceCallback callback)
        {
            if (!ServiceLoaded)
                LoadService();

            // Records whether the callback was listed before this call, so that a failed
            // subscription removes only a callback that this call itself added.
            bool hasSubscription = true;

            if (!Subscriptions.Contains(callback))
            {
                hasSubscription = false;
                // hinzufügen
                lock (Subscriptions)
                {
                    Subscriptions.Add(callback);
                }
            }

            if (SubscribedToXDOPService == false)
            {
                // XDOPDevice anmelden
                try
                {
                    // Both the event callback registration and the subscription are keyed by
                    // transport, device and service index.
                    XDOPCore.GetInstance().AddEventCallback(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex, new XDOPCore.OnVariableChanged(EventCallbackXDOP));

                    XDOPCore.GetInstance().Subscribe(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex);
                }
                // zurücksetzen, sonst könnt ich es nicht mehr registrieren
                catch (Exception ex)
                {
                    // wenn ein timeout exceptioniert wird, im transport identifer haben wir den mibind transporttype gespeichert
                    // dann kann ich einen neuen Thread starten der den betroffenen Partner purged
                    if (ex is ConnectionException)
                    {
                        // Only a connection timeout starts a purge thread, and only while
                        // MyPurgeThread is null. Every other error is just rethrown.
                        if (((ConnectionException)ex).ErrorCode.Equals(ConnectionException.ErrorCodes.ConnectionTimeoutOccured) && (MyPurgeThread == null))
                        {
                            // start Thread zum purgen
                            MyPurgeThread = new Thread(new ThreadStart(PurgeServiceConnection));
                            MyPurgeThread.Start();
                        }
                    }

                    // Removing the callback that this call added lets a later AddCallback with the
                    // same callback try to subscribe again.
                    if (hasSubscription != true)
                    {
                        // nach feheler im service wiede von liste löschen
                        // würde sonst immer jedem verursacher eine Exception schmeißen!
                        lock (Subscriptions)
                        {
                            Subscriptions.Remove(callback);
                        }
                    }

                    // und die Exception natürlich werfen!
                    throw ex;
                }

                // Set only after both core calls have succeeded.
                SubscribedToXDOPService = true;
            }
            else
            {
                // The replay makes one call per cached variable and runs outside the Subscriptions
                // lock. It also happens when the callback was already listed.
                foreach (string variableName in MyVariableValues.Keys)
                {
                    callback("VariableUpdate", this, variableName, MyVariableValues[variableName]);
                }
            }
        }

        /// <summary>
        /// Runs on the purge thread. It loads the service if it is not yet loaded, then clears
        /// MyPurgeThread so that the next connection timeout can start a new thread.
        /// </summary>
        private void PurgeServiceConnection()
        {
            if (!ServiceLoaded)
                LoadService();

            MyPurgeThread = null;

            return;
        }

        /// <summary>
        /// Checks the caller's inputs against the action's declared arguments and sends them to the
        /// core in ascending argument-index order. The returned values are mapped back to names in
        /// argumentsOut. The result is the value of the out argument flagged as return value, or
        /// null if there is none.
        /// </summary>
        public object InvokeAction(string bstrActionName, Dictionary<string, object> argumentsIn, ref Dictionary<string, object> argumentsOut)
        {
            if (!ServiceLoaded)
                LoadService();

            try
            {
                if (!MyActions.ContainsKey(bstrActionName))
                {
                    throw new XDOPAPIException(1067, "Action was: '" + bstrActionName + "'");
                }

                Action action = MyActions[bstrActionName];

                // Argumente abgleichen!
                List<XDOP.Argument> inArgs = new List<XDOP.Argument>();

                // The input count must match exactly. For example, an action with two inputs
                // called with three entries raises 1068 even if both expected names are present.
                if (action.InArgs.Count != argumentsIn.Count)
                {
                    throw new XDOPAPIException(1068);
                }

                // The Argument objects are shared by every call of this action and have their
                // Value written below, so the list stays locked for the whole conversion and
                // check.
                lock (action.InArgs)
                foreach (Argument arg in action.InArgs)
                {
                    if (!argumentsIn.ContainsKey(arg.Name))
                    {
                        throw new XDOPAPIException(1069, "name: '" + arg.Name + "'");
                    }
                    else
                        arg.Value = argumentsIn[arg.Name];

                    // The value is converted to its wire string and paired with the argument's
                    // index. The allowed-value check below compares this string form.
                    XDOP.Argument xdopArg = new XDOP.Argument(arg.Index, arg.ValueToString());

                    // hat Argument eine StateVariable?
                    if (arg.RelatedStateVariable != null)
                    {
                        // wird diese VendorExtension verwendet?
                        if (arg.RelatedStateVariable.AllowedValueList.AllowedValues != null)
                        {
                            // hat diese Werte
                            if (arg.RelatedStateVariable.AllowedValueList.AllowedValues.Count > 0)
                            {
                                // dataType muss dt_string werden
                                if (!arg.RelatedStateVariable.DataType.Equals(dataTypes.dt_string))
                                    throw new XDOPAPIException(1065);

                                // allowedValues testen
                                bool isOk = false;

                                ServiceDescription.AllowedValueList allowedValues = arg.RelatedStateVariable.AllowedValueList;
                                foreach (string allowedValue in allowedValues.AllowedValues)
                                {
                                    // Allowed values are compared by exact, case-sensitive string
                                    // equality. With allowed values On and Off, an input of on
                                    // raises 1070.
                                    if (xdopArg.Value.Equals(allowedValue))
                                        isOk = true;
                                }

                                // wenn es nicht in der Liste enthalten ist
                                if (isOk == false)
                                    throw new XDOPAPIException(1070, "Argument: " + arg.Name + ", value: " + xdopArg.Value);
                            }
                        }

                        // wird diese VendorExtension verwendet?
                        if (!arg.RelatedStateVariable.ValueRange.Maximum.Equals(double.NaN))
                        {
                            double value = System.Convert.ToDouble(arg.Value);

                            // Wert muss im Range liegen
                            if (value < arg.RelatedStateVariable.ValueRange.Minimum || value > arg.RelatedStateVariable.ValueRange.Maximum)
                                throw new XDOPAPIException(1071);

                            // wenn Step nan ist, ist kein Step gesetzt, dann wird nur der Range geprüft
                            if (!arg.RelatedStateVariable.ValueRange.Step.Equals(double.NaN))
                            {
                                // testen ob der StepSize überstimmt
                                double div = (value - arg.RelatedStateVariable.ValueRange.Minimum) % arg.RelatedStateVariable.ValueRange.Step;
                                // The step check takes (value - Minimum) % Step. For example, with
                                // min 0, step 5 and value 12, 12 % 5 = 2, so 1071 is raised.
                                if (!div.Equals(0.0))
                                    throw new XDOPAPIException(1071);
                            }
                        }
                    }

                    // neues Argument
                    inArgs.Add(xdopArg);
                }

                // Action aufrufen
                List<XDOP.Argument> outs;
                try
                {
                    // action in Device (Argumente sind geordnet)
                    outs = XDOPCore.GetInstance().InvokeAction(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex, action.Index, inArgs);
                }
                catch (Exception ex)
                // zurücksetzen, sonst könnt ich es nicht mehr registrieren
                {
                    // wenn ein timeout exceptioniert wird, im transport identifer haben wir den mibind transporttype gespeichert
                    // dann kann ich einen neuen Thread starten der den betroffenen Partner purged
                    if (ex is ConnectionException)
                    {
                        // Same rule as in AddCallback: a purge thread starts only for a connection
                        // timeout while none is recorded, and the exception is always rethrown.
                        if (((ConnectionException)ex).ErrorCode.Equals(ConnectionException.ErrorCodes.ConnectionTimeoutOccured) && (MyPurgeThread == null))
                        {
                            // start Thread zum purgen
                            MyPurgeThread = new Thread(new ThreadStart(PurgeServiceConnection));
                            MyPurgeThread.Start();
                        }
                    }
                    // und die Exception natürlich werfen!
                    throw ex;
                }

                // Stays null unless an out argument is flagged as return value. If several are
                // flagged, the last one in index order wins.
                object retVal = null;

                // zeit die Ergebnisse
                if (action.OutArgs.Count != outs.Count)
                {
                    // A reply whose value count differs from the declared out arguments is logged
                    // with every received index and value, then rejected with 1068.
                    Log.Error("Invoke Action: Out Argument count invalid! Expected: " + action.OutArgs.Count + "Received: " + outs.Count);

                    string temp2 = "";
                    foreach (XDOP.Argument arg in outs)
                    {
                        temp2 = temp2 + " Index: " + arg.Index + ", Value: '" + arg.Value + "'";
                    }
                    Log.Error("     Reveived Values:" + temp2);
                    // Count valid?
                    throw new XDOPAPIException(1068, "Expected: " + action.OutArgs.Count + "Received: " + outs.Count);
                }

                List<Argument> temp = action.OutArgs;

                // The out list is locked like the input list because its shared Argument objects
                // convert the reply values.
                lock (temp)
                foreach (Argument arg in temp)
                {
                    // Out indices follow the inputs, so subtracting the input count selects the
                    // reply slot. With two inputs, out indices 2 and 3 read outs[0] and outs[1].
                    // An index of 4 with two replies gives 2 >= 2 and raises 1074.
                    if (((arg.Index - argumentsIn.Count)) >= outs.Count)
                    {
                        System.Text.StringBuilder builder = new System.Text.StringBuilder();
                        Log.Error("Invoke Action: Indices of Arguments doesn't match");

                        builder.Append("received Indices: ");

                        foreach (XDOP.Argument x in outs)
                            builder.Append(x.Index);

                        builder.Append("Expected Indices : ");

                        foreach (Argument a in action.OutArgs)
                            builder.Append(a.Index);

                        Log.Error(builder.ToString());

                        // Index valid?
                        throw new XDOPAPIException(1074);
                    }

                    // argumentsOut must be non-null and must not already hold an out argument's
                    // name, since Dictionary.Add throws on a duplicate key. The caller's
                    // dictionary is filled in place.
                    argumentsOut.Add(arg.Name, arg.ValueFromString(outs[arg.Index - argumentsIn.Count].Value));

                    // wenn dieses Arugment der return value ist dann den Wert holen
                    if (arg.ReturnValue)
                    {
                        retVal = arg.ValueFromString(outs[arg.Index - argumentsIn.Count].Value);
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                // Every failure in the method, including the validation errors above, is logged
                // with the action name before it is rethrown.
                Log.Error("Error invoke Action '" + bstrActionName + "': ", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Converts newValue to the wire string for the variable's data type and sends it to the
        /// core under the variable's index.
        /// </summary>
        public void UpdateVariable(string bstrVariableName, object newValue)
        {
            if (!ServiceLoaded)
                LoadService();

            // global variablen
            if (!MyStateVariables.ContainsKey(bstrVariableName))
            {
                Log.Error("Unknown variable '" + bstrVariableName + "'");
                throw new XDOPAPIException(1072, bstrVariableName);
            }

            Variable var = MyStateVariables[bstrVariableName];

            // Index -1 marks the A_ARG_TYPE_ placeholder variables that LoadService creates, so
            // they are refused with 1073.
            if (var.Index < 0)
            {
                throw new XDOPAPIException(1073);
            }
            else
            {
                try
                {
                    // A temporary Argument named temp with index 0 is used only to run the
                    // data-type conversion through ValueToString.
                    Argument arg = new Argument("temp", 0, newValue, var.DataType.ToString(), null, false, null);
                    XDOPCore.GetInstance().UpdateVariable(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex, var.Index, arg.ValueToString());
                }
                catch (Exception ex)
                // zurücksetzen, sonst könnt ich es nicht mehr registrieren
                {
                    // wenn ein timeout exceptioniert wird, im transport identifer haben wir den mibind transporttype gespeichert
                    // dann kann ich einen neuen Thread starten der den betroffenen Partner purged
                    if (ex is ConnectionException)
                    {
                        if (((ConnectionException)ex).ErrorCode.Equals(ConnectionException.ErrorCodes.ConnectionTimeoutOccured) && (MyPurgeThread == null))
                        {
                            // start Thread zum purgen
                            MyPurgeThread = new Thread(new ThreadStart(PurgeServiceConnection));
                            MyPurgeThread.Start();
                        }
                    }

                    // und die Exception natürlich werfen!
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Reads the variable's string value from the core by index and converts it with
        /// MakeNewValue to the variable's type. Unknown names raise 1072 and placeholder variables
        /// raise 1073, as in UpdateVariable.
        /// </summary>
        public System.Object QueryVariable(System.String bstrVariableName)
        {
            if (!ServiceLoaded)
                LoadService();

            // global variablen
            if (!MyStateVariables.ContainsKey(bstrVariableName))
            {
                Log.Error("Unknown variable '" + bstrVariableName + "'");
                throw new XDOPAPIException(1072, bstrVariableName);
            }

            Variable var = MyStateVariables[bstrVariableName];

            if (var.Index < 0)
            {
                throw new XDOPAPIException(1073);
            }
            else
            {
                try
                {
                    string value = XDOPCore.GetInstance().QueryVariable(MyTransportIdentifier, MyDeviceIndex, MyServiceIndex, var.Index);
                    return var.MakeNewValue(value);
                }
                catch (Exception ex)
                // zurücksetzen, sonst könnt ich es nicht mehr registrieren
                {
                    // wenn ein timeout exceptioniert wird, im transport identifer haben wir den mibind transporttype gespeichert
                    // dann kann ich einen neuen Thread starten der den betroffenen Partner purged
                    if (ex is ConnectionException)
                    {
                        // Same timeout rule as in AddCallback.
                        if (((ConnectionException)ex).ErrorCode.Equals(ConnectionException.ErrorCodes.ConnectionTimeoutOccured) && (MyPurgeThread == null))
                        {
                            // start Thread zum purgen
                            MyPurgeThread = new Thread(new ThreadStart(PurgeServiceConnection));
                            MyPurgeThread.Start();
                        }
                    }

                    // und die Exception natürlich werfen!
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Receives value changes from the core once AddCallback has registered it, and fans each
        /// change out to the subscribers and to VariableChanged.
        /// </summary>
        private void EventCallbackXDOP(int transportIdentifier, int deviceIndex, int serviceIndex, string reason, int varIndex, string varValue, List<VendorExtension> vendorExtensions)
        {
            // Variable zum varIndex holen
            Variable variable = null;

            // The variable is found by a linear search on its index and the first match is used.
            // An event for an unknown index is dropped without notifying anyone.
            foreach (Variable xx in MyStateVariables.Values)
            {
                if (varIndex == xx.Index)
                {
                    variable = xx;
                    break;
                }
            }

            if (variable == null)
                return;

            Log.Debug("Event in service : s" + serviceIndex + ", " + variable.Name + ": " + varValue);

            // wer verlangt einen Event
            List<IServiceCallback> RemovableSubscriptions = null;

            lock (Subscriptions)
            {
                Log.Debug("Count Of Subscriptions: " + Subscriptions.Count);

                // The loop runs over a copy because the lock is reentrant. A subscriber that calls
                // AddCallback or RemoveCallback on this thread changes Subscriptions while the
                // loop is running.
                foreach (IServiceCallback x in new List<IServiceCallback>(Subscriptions))
                {
                    // prüfen ob es funktioniert das Argument einfach so zu filtern...
                    try
                    {
                        // A trial conversion filters bad values. A FormatException,
                        // InvalidCastException, XDOPException or InvalidArgumentException skips
                        // only this subscriber, which stays subscribed. Any other exception leaves
                        // the handler.
                        variable.MakeNewValue(varValue);
                    }
                    catch (Exception ex)
                    {
                        if (ex is System.FormatException || ex is System.InvalidCastException || ex is XDOPException || ex is XDOP.InvalidArgumentException)
                        {
                            Log.Error("Event Callback cause a Exceptionbecause of bad parameter, service index: " + serviceIndex + " variableIndex: " + varIndex + ", variable value: '" + varValue + "'", ex);
                            continue;
                        }
                        else
                            throw ex;
                    }


                    try
                    {
                        // The cache keeps only the latest value per variable name and is written
                        // only here. It therefore changes only while at least one subscriber
                        // exists and conversion succeeds. AddCallback replays it.
                        if (MyVariableValues.ContainsKey(variable.Name))
                            MyVariableValues.Remove(variable.Name);

                        MyVariableValues.Add(variable.Name, variable.MakeNewValue(varValue));

                        // Each subscriber gets a freshly converted value. A subscriber that throws
                        // is logged and collected by either catch clause below, and is not removed
                        // during the loop.
                        x(reason, this, variable.Name, variable.MakeNewValue(varValue));
                    }
                    catch (TargetException ex)
                    {
                        // A subscriber that raised an exception is removed after the loop.
                        Log.Error("Event Callback cause a Exception", ex);
                        if (RemovableSubscriptions == null)
                            RemovableSubscriptions = new List<IServiceCallback>();

                        // liste einfügen von denen wir uns abmelden müssen
                        RemovableSubscriptions.Add(x);
                    }
                    catch (Exception ex)
                    {
                        // tritt auf wenn das delegate das gefeuert wird eine Exception schmeißt
                        Log.Error("Event Callback cause a Exception", ex);

                        if (RemovableSubscriptions == null)
                            RemovableSubscriptions = new List<IServiceCallback>();

                        // liste einfügen von denen wir uns abmelden müssen
                        RemovableSubscriptions.Add(x);
                    }
                }
            }

            // sich abmelden von einem delegate das hier nicht mehr arbeiten kann!
            if (RemovableSubscriptions != null)
            {
                // Each collected subscriber is removed under its own acquisition of the lock,
                // after all subscribers have been notified.
                foreach (IServiceCallback x in RemovableSubscriptions)
                {
                    lock (Subscriptions)
                    {
                        Subscriptions.Remove(x);
                    }
                }
                RemovableSubscriptions.Clear();
                RemovableSubscriptions = null;
            }

            // wird für eine Variable immer gefeuert
            if (this.c != null)
            {
                // VariableChanged fires for every matched event, whether or not any subscriber
                // exists. Only an InvalidArgumentException in the conversion suppresses it; other
                // conversion errors leave the handler.
                object newValue;
                try
                {
                    newValue = variable.MakeNewValue(varValue);
                }
                catch (XDOP.InvalidArgumentException ex)
                {
                    Log.Error("Event Callback cause a Exception because of bad parameter, service index: " + serviceIndex + " variableIndex: " + varIndex + ", variable value: '" + varValue + "'", ex);
                    return;
                }
                this.c(reason, this, variable.Name, newValue);
            }
        }

        /// <summary>
        /// Two instances are equal when transport identifier, device index and service index all
        /// match, regardless of device object, service id or loaded state.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is ServiceClass)
            {
                // cast
                ServiceClass b = (ServiceClass)obj;

                // vergleiche erstellen!
                return ((b.MyTransportIdentifier == this.MyTransportIdentifier) &&
                    (b.MyDeviceIndex == this.MyDeviceIndex) &&
                    (b.MyServiceIndex == this.MyServiceIndex));
            }
            else
                return false;
        }

        private int MyTransportIdentifier;
        public XDOP.ServiceDescription ServiceDescription
        {
            get { return MyXDOPServiceDescription; }
        }
        private int MyServiceIndex;
        private int MyDeviceIndex;
        private string MyId;
        private string MyServiceTypeIdentifier;
        /// <summary>
        /// Together with the service type, this forms the key for the description cache in
        /// LoadService.
        /// </summary>
        private string MyServiceUTV;
        /// <summary>
        /// Remains null until the description is found in the cache or downloaded.
        /// </summary>
        private XDOP.ServiceDescription MyXDOPServiceDescription;

        /// <summary>
        /// Actions by name, each with its sorted input and output arguments.
        /// </summary>
        private Dictionary<string, ServiceClass.Action> MyActions;
        /// <summary>
        /// State variables by name, including the A_ARG_TYPE_ placeholders created for typed
        /// arguments.
        /// </summary>
        private Dictionary<string, Variable> MyStateVariables;
        /// <summary>
        /// Latest converted event value per variable name, filled by EventCallbackXDOP and replayed
        /// by AddCallback.
        /// </summary>
        private Dictionary<string, object> MyVariableValues = new Dictionary<string, object>();

        private bool MyServiceLoaded;

        // attributes

        private Thread MyPurgeThread = null;

        private XDOP.ProtocolEngine MyProtocolEngine;

        public override int GetHashCode()
        {
            // Combines the three indices that Equals compares, so equal services hash alike. For
            // example, transport 2, device 3 and service 4 give 200 + 30 + 4 = 234. Different
            // triples can share a value, such as (1, 1, 0) and (1, 0, 10), both 110, which only
            // costs a hash collision.
            return (this.MyTransportIdentifier * 100 + this.MyDeviceIndex * 10 + this.MyServiceIndex);
        }

        /// <summary>
        /// Stores the indices and identifiers and creates empty tables, then loads the service
        /// either now or on first use.
        /// </summary>
        internal ServiceClass(IDevice device, XDOP.DeviceDescription.Service serviceInfo, int transportIdentifier, int deviceIndex, int serviceIndex, bool lazyLoading, string serviceUTV)
        {
            this.MyProtocolEngine = XDOP.ProtocolEngine.GetInstance();
            this.MyTransportIdentifier = transportIdentifier;
            this.MyDeviceIndex = deviceIndex;
            this.MyDevice = device;

            this.MyServiceUTV = serviceUTV;

            // im ctor setzen
            this.MyServiceIndex = serviceIndex;
            this.HasVendorExtensions = false;

            // purge
            this.MyPurgeThread = null;

            // subscriber
            this.Subscriptions = new List<IServiceCallback>();

            // Aktion speichern
            MyActions = new Dictionary<string, ServiceClass.Action>();
            // generelle Parmater, speichern von Position!
            MyStateVariables = new Dictionary<string, Variable>();

            SubscribedToXDOPService = false;
            //eindeutiger Service Type speichern
            MyServiceTypeIdentifier = serviceInfo.ServiceType;
            MyId = serviceInfo.ServiceId;

            // lazy laden
            if (lazyLoading)
            {
                // No ServiceLoading handler can be attached while the constructor runs, so a
                // download triggered from here raises no ServiceLoading calls.
                XDOPCore core = XDOPCore.GetInstance();

                // With lazy loading, the service is built at once only if the cache already holds
                // its description, so no download is needed. Otherwise the description stays null,
                // and the first operation that needs it calls LoadService, which downloads it.
                if (core.GetCachedServiceDescription(serviceInfo.ServiceType, serviceInfo.ServiceUTV, out MyXDOPServiceDescription))
                    LoadService();
                else
                {
                    MyServiceLoaded = false;
                    MyXDOPServiceDescription = null;
                }
            }
            else
                LoadService();
        }
    }
}
