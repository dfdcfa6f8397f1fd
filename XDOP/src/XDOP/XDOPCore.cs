/*
 * Exposes one process-wide facade over the protocol engine. Connection, description, action,
 * state-variable, subscription, callback and transport-object calls are forwarded to the
 * ProtocolEngine taken in the constructor, and most wrappers log any exception before rethrowing
 * it. Overloads without vendor-extension arguments pass a fresh empty list in and drop the list
 * that comes back. Searches run on an ActualSearch worker that the calling thread joins. While a
 * search runs, its worker is kept in SearchThreads so another thread can abort it through
 * StopSearch. EventThread delivers each updated variable through FireXDOPEvent, which raises
 * VariableChanged, and the diagnose tool is shown on its own STA thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using log4net;
using GeneralSources.Logging;
using XDOP.DataTypes;
using XDOP.General;
using XDOPLib;
using XDOPLib.Search;

namespace XDOP
{
    /// <summary>
    /// Instances come only from GetInstance, since the constructor is private, so every caller
    /// shares one object, one ProtocolEngine and one SearchThreads table.
    /// </summary>
    public class XDOPCore
    {
        /// <summary>
        /// Delegate for the <see cref="XDOPCore.VariableChanged"/> event.
        /// </summary>
        /// <param name="transportIdentifier">Transport-Id for the connection from which the event was received.</param>
        /// <param name="deviceIndex">Index of the device of which a state variable has changed. Has the same value as 
        /// <see cref="Description.DeviceDescription.DeviceIndex"/> </param>
        /// <param name="serviceIndex">Index of the service of which a state variable has changed. Has the same value as
        ///  <see cref="Description.ServiceDescription.ServiceIndex"/> </param>
        /// <param name="reason">Reason for the event - can only be 'VariableUpdate' in current implementation.</param>
        /// <param name="varIndex">Index of the state variable that changed. Has the same value as
        ///  <see cref="Description.StateVariableDescription.StateVariableIndex"/> </param>
        /// <param name="varValue">The new value of the state variable.</param>
        /// <param name="vendorExtensions">List which may contain <see cref="VendorExtension"/></param>
        public delegate void OnVariableChanged(int transportIdentifier, int deviceIndex, int serviceIndex, string reason, int varIndex, string varValue,
                                      List<VendorExtension> vendorExtensions);

        /// <summary>
        /// This object is used to forward incorrect messages to the calling application.
        /// </summary>
        /// <param name="message">The incorrect message.</param>
        /// <param name="errorDescription">The error message.</param>
        public delegate void InvalidMessageCallback(string message, string errorDescription);

        /// <summary>
        /// <see cref="XDOP.XDOPCore.OnVariableChanged">Delegate</see> for the variable changed event.
        /// </summary>
        public event OnVariableChanged VariableChanged;

        /// <summary>
        /// Runs once, from GetInstance while its lock is held. Log is static but is assigned only
        /// here, so it stays null until the first instance has been built.
        /// </summary>
        private XDOPCore()
        {
            LoggerConfig.configLogger();
            MyProtocolEngine = ProtocolEngine.GetInstance();
            Log = Logger.GetLogger(typeof (XDOPCore));
        }

        public void StopSearch(Thread thread)
        {
            // Uses the thread's managed id. This matches the key FindByType stores, which is the
            // id of the thread that called FindByType, not of the search worker.
            StopSearch(thread.ManagedThreadId);
        }

        /// <summary>
        /// An unknown id is ignored. The dictionary is locked, so calls from several threads at
        /// once are safe.
        /// </summary>
        public void StopSearch(int threadId)
        {
            // Removing the entry here means the searching call finds no entry after its Join and
            // skips its own removal.
            lock (SearchThreads)
            {
                if (SearchThreads.ContainsKey(threadId))
                {
                    ActualSearch search = SearchThreads[threadId];
                    search.Abort();
                    SearchThreads.Remove(threadId);
                }
            }
        }

        internal void FireXDOPEvent(int myTransportIdentifier, int deviceIndex, int serviceIndex, string reason,
                                    int index, string newValue, List<VendorExtension> vendorExtensions)
        {
            // Handlers run in the order of the invocation list. If one throws, the later handlers
            // are skipped, and the exception is logged and rethrown to EventThread, which logs it
            // again and still goes on to the per-subscription callbacks.
            try
            {
                if (VariableChanged != null)
                {
                    // Builds the invocation list array on every raise, only to log its length.
                    Log.Debug("Count of event callbacks: " + VariableChanged.GetInvocationList().Length);
                    VariableChanged(myTransportIdentifier, deviceIndex, serviceIndex, reason, index, newValue,
                                    vendorExtensions);
                }
            }
            catch (Exception e)
            {
                Log.Error("Error fireXDOPEvent: ", e);
                throw e;
            }
        }

        /**
         * \M_div
         * \Parameter{extensionIn,NONE}
         * \Parameter{extensionOut,NONE}
         * \M_enddiv
         * 
         * \M_div{initial,
         * Subscribe\(\)}
         * Calls Subscribe via ProtocolEngine
         * \M_enddiv 
         */
        public void Subscribe(int transportIdentifier, int deviceIndex, int serviceIndex)
        {
            // Empty list in, returned list discarded: the same pattern as the other short
            // overloads that carry vendor extensions.
            var vendorExtensionIn = new List<VendorExtension>();
            List<VendorExtension> vendorExtensionOut;
            Subscribe(transportIdentifier, deviceIndex, serviceIndex, vendorExtensionIn, out vendorExtensionOut);
        }

        /**
         * \M_div
         * \Parameter{extensionIn,NONE}
         * \Parameter{extensionOut,NONE}
         * \M_enddiv
         * 
         * \M_div{initial,
         * Subscribe\(\)}
         * Calls Subscribe via ProtocolEngine
         * \M_enddiv 
         */
        public void Subscribe(int transportIdentifier, int deviceIndex, int serviceIndex, List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            // Goes straight to the engine with no log-and-rethrow wrapper, so a failure reaches
            // the caller without being logged here.
            MyProtocolEngine.SubscribeToDevice(transportIdentifier, deviceIndex, serviceIndex, vendorExtensionIn, out vendorExtensionOut);
        }

        /**
         * \M_div
         * \Parameter{callback,.}
         * \M_enddiv
         * 
         * \M_div{initial,
         * AddEventCallback\(\)}
         * Calls AddEventCallback via ProtocolEngine to add the callback object to the store
         * dictionary
         * 
         * List of exceptions raised by the method::
         * \begin{itemize}
         *     \item Exceptions from other called methods are simply delegated upwards.
         * \end{itemize}
         * \M_enddiv 
         */
        public void AddEventCallback(int transportIdentifier, int deviceIndex, int serviceIndex,
                                     OnVariableChanged callback)
        {
            try
            {
                // The callback is handed to the engine with the transport, device and service
                // index it was given. VariableChanged handlers, by contrast, are raised by
                // EventThread for every updated variable of every device and service.
                MyProtocolEngine.AddEventCallback(transportIdentifier, deviceIndex, serviceIndex, callback);
            }
            catch (Exception e)
            {
                Log.Error("Error AddEventCallback: ", e);
                throw e;
            }
        }

        /**
         * \M_div
         * \Parameter{callback,.}
         * \M_enddiv
         * 
         * \M_div{initial,
         * RemoveEventCallback\(\)}
         * Calls RemoveEventCallback via ProtocolEngine to remove the callback object from the store
         * dictionary
         * 
         * List of exceptions raised by the method::
         * \begin{itemize}
         *     \item Exceptions from other called methods are simply delegated upwards.
         * \end{itemize}
         * \M_enddiv 
         */
        public void RemoveEventCallback(int transportIdentifier, int deviceIndex, int serviceIndex,
                                        OnVariableChanged callback)
        {
            try
            {
                // Removal goes through the engine's Unsubscribe with the callback. This is a
                // different engine call from UnSubscribeFromDevice, which UnSubscribe below uses.
                MyProtocolEngine.Unsubscribe(transportIdentifier, deviceIndex, serviceIndex, callback);
            }
            catch (Exception e)
            {
                Log.Error("Error RemoveEventCallback: ", e);
                throw e;
            }
        }

 
        /**
         * \M_div
         * \Parameter{extensionIn,NONE}
         * \Parameter{extensionOut,NONE}
         * \M_enddiv
         * 
         * \M_div{initial,
         * UnSubscribe\(\)}
         * Calls UnSubscribe via ProtocolEngine
         * \M_enddiv 
         */
        public void UnSubscribe(int transportIdentifier, int deviceIndex, int serviceIndex)
        {
            var vendorExtensionIn = new List<VendorExtension>();
            List<VendorExtension> vendorExtensionOut;
            UnSubscribe(transportIdentifier, deviceIndex, serviceIndex, vendorExtensionIn, out vendorExtensionOut);
        }

        /**
         * \M_div
         * \Parameter{extensionIn,NONE}
         * \Parameter{extensionOut,NONE}
         * \M_enddiv
         * 
         * \M_div{initial,
         * UnSubscribe\(\)}
         * Calls UnSubscribe via ProtocolEngine
         * \M_enddiv 
         */
        public void UnSubscribe(int transportIdentifier, int deviceIndex, int serviceIndex, List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            // Like Subscribe, this is forwarded without the logging wrapper.
            MyProtocolEngine.UnSubscribeFromDevice(transportIdentifier, deviceIndex, serviceIndex, vendorExtensionIn, out vendorExtensionOut);
        }

        public void AddInvalidMessageCallback(int transportIdentifier, InvalidMessageCallback callback)
        {
            try
            {
                // These callbacks are registered per transport identifier. EventThread is one
                // source of entries for the engine's IncorrectMessages queue, which it fills when
                // event sequence numbers are out of order.
                MyProtocolEngine.AddInvalidMessageCallback(transportIdentifier, callback);
            }
            catch (Exception e)
            {
                Log.Error("Error AddInvalidMessageCallback: ", e);
                throw e;
            }
        }

        public void RemoveInvalidMessageCallback(int transportIdentifier, InvalidMessageCallback callback)
        {
            try
            {
                MyProtocolEngine.RemoveInvalidMessageCallback(transportIdentifier, callback);
            }
            catch (Exception e)
            {
                Log.Error("Error AddInvalidMessageCallback: ", e);
                throw e;
            }
        }

        internal bool AddObserver(General.Observer observer)
        {
            try
            {
                // Unlike the public wrappers, the observer methods swallow the exception after
                // logging it and report failure as false. They also fetch the engine through
                // GetInstance rather than the cached field.
                ProtocolEngine.GetInstance().AddObserver(observer);
            }
            catch (Exception e)
            {
                Log.Error("Error AddObserver: ", e);
                return false;
            }
            return true;
        }


        internal bool AddObserver(int transportIdentifier, General.Observer observer)
        {
            try
            {
                // Same as the overload above, but limited to one transport identifier.
                ProtocolEngine.GetInstance().AddObserver(transportIdentifier, observer);
            }
            catch (Exception e)
            {
                Log.Error("Error AddObserver: ", e);
                return false;
            }
            return true;
        }

        /**
         * Disposes all managed transport objects.
         */
        public void DisposeAllTransportObjects()
        {
            try
            {
                MyProtocolEngine.DisposeAllTransportObjects();
            }
            catch (Exception e)
            {
                Log.Error("Error Dispose: ", e);
                throw e;
            }
        }

        /**
         * Disposes a managed transport object by transportIdentifier.
         * <param name="transportIdentifier"></param>
         */
        public void DisposeTransportObject(int transportIdentifier)
        {
            try
            {
                MyProtocolEngine.DisposeTransportObject(transportIdentifier);
            }
            catch (Exception e)
            {
                Log.Error("Error Dispose: ", e);
                throw e;
            }
        }

        /**
         * \M_div
         * \Parameter{typeUri,NONE}
         * \Parameter{Com,NONE}
         * \M_enddiv
         * 
         * \M_div{initial,
         * FindByType\(\)}
         * Finds the service with type 'typeUri' on device 'Com'
         * 
         * \M_enddiv 
         */
        public int[] FindByType(string typeUri, IEnumerable<ITransportObject> xdopcoms, bool acceptNewerVersions, ProtocolParameter protocolParameter)
        {
            try
            {
                var exceptions = new List<Exception>();
                // SearchType.ByType carries typeUri and no UDN. The exception list, version flag,
                // protocol parameter and the transport objects to search travel inside the search
                // data.
                var parameter = new ActualSearch.SearchData(ActualSearch.SearchType.ByType, typeUri, null, exceptions,
                                                            acceptNewerVersions, protocolParameter, xdopcoms);
                ActualSearch searcher = new ActualSearch(parameter);
                // The entry is keyed by the calling thread's id and added before the worker
                // starts. This lets StopSearch(callingThread), called from another thread, abort
                // it for the whole run. Dictionary.Add throws if that id already has an entry.
                int id = Thread.CurrentThread.ManagedThreadId;
                lock (SearchThreads) SearchThreads.Add(id, searcher);
                searcher.Start();
                // Blocks the caller until the worker ends, either normally or through Abort from
                // StopSearch.
                searcher.Join();
                lock (SearchThreads)
                {
                    // The entry may already be gone if StopSearch removed it, hence the check
                    // before removing.
                    if (SearchThreads.ContainsKey(id))
                    {
                        SearchThreads.Remove(id);
                    }
                }
                // Result is read only after Join. What it holds after an abort is up to
                // ActualSearch.
                return searcher.Result;
            }
            catch (Exception e)
            {
                Log.Error("Error FindByType: ", e);
                throw e;
            }
        }

        public int[] Find(IEnumerable<ITransportObject> xdopcoms, ProtocolParameter protocolParameter)
        {
            // This method has no try/catch, so its failures are not logged here. SearchType.Find
            // takes neither a type nor a UDN and always passes true for the version flag.
            var exceptions = new List<Exception>();
            var searcherParameter = new ActualSearch.SearchData(ActualSearch.SearchType.Find, null, null,
                                                        exceptions, true, protocolParameter, xdopcoms);
            ActualSearch searcher = new ActualSearch(searcherParameter);

            // Here the key is the id that Start returns, and the entry is added only once Start
            // has returned. A StopSearch call made before then finds nothing to abort.
            int id = searcher.Start();
            lock (SearchThreads) SearchThreads.Add(id, searcher);
            searcher.Join();
            lock (SearchThreads)
            {
                if (SearchThreads.ContainsKey(id))
                {
                    SearchThreads.Remove(id);
                }
            }
            return searcher.Result;

        }

        public int FindByUdn(string udn, IEnumerable<ITransportObject> xdopcoms, bool acceptNewerVersions, ProtocolParameter protocolParameter)
        {
            try
            {
                var exceptions = new List<Exception>();
                // Only the UDN is set; the type argument is null.
                var searcherParameter = new ActualSearch.SearchData(ActualSearch.SearchType.ByUdn, null, udn, exceptions, true, protocolParameter, xdopcoms);
                ActualSearch searcher = new ActualSearch(searcherParameter);

                int id = searcher.Start();
                lock (SearchThreads) SearchThreads.Add(id, searcher);
                searcher.Join();
                lock (SearchThreads)
                {
                    if (SearchThreads.ContainsKey(id))
                    {
                        SearchThreads.Remove(id);
                    }
                }
                // Only the first found index is returned. An empty Result makes this throw
                // IndexOutOfRangeException, which is logged and rethrown below.
                return searcher.Result[0];
            }
            catch (Exception e)
            {
                Log.Error("Error FindByUdn: ", e);
                throw e;
            }
        }

        /**
         * \M_div
         * 
         * \M_div{initial,
         * getAllAvailableConnections\(\)}
         * Runs getAllAvailableConnections on the ProtocolEngine and returns the result.
         * 
         * \M_enddiv 
         */
        internal int[] GetAllAvailableConnections()
        {
            return ProtocolEngine.GetInstance().GetAvailableConnections();
        }

        /**
         * \M_div
         * 
         * \M_div{initial,
         * GetInstance\(\)}
         * Returns the created XDOPCore singleton instance.
         * 
         * \M_enddiv 
         */
        public static XDOPCore GetInstance()
        {
            // The lock covers both the null test and the construction, so two threads calling at
            // once still get one instance. Every later call also takes the lock.
            lock (Lockme)
            {
                if (MyXDOPCore == null)
                {
                    MyXDOPCore = new XDOPCore();
                }
                return MyXDOPCore;
            }
        }

        /**
        * Resets a connection.
        * \Parameter{transportIdentifier,NONE}
        * 
        * \M_div{initial,
        * ResetConnection\(\)}
        * Runs ResetConnection on the ProtocolEngine.
        * \M_enddiv 
        */
        public void ResetConnection(int transportIdentifier)
        {
            MyProtocolEngine.ResetConnection(transportIdentifier);
        }

        public Description GetDescription(int transportIdentifier, int deviceIndex, int serviceIndex,
                                          Description.DescriptionTypes descriptionType,
                                          string optionalServiceType, string optionalServiceUTV,
                                          List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            try
            {
                return
                    MyProtocolEngine.GetDescription(transportIdentifier, deviceIndex, serviceIndex,
                                                    descriptionType, optionalServiceType, optionalServiceUTV, vendorExtensionIn, out vendorExtensionOut);
            }
            catch (Exception e)
            {
                Log.Error("Error GetXDOPDescription: ", e);
                throw e;
            }
        }

        public bool GetCachedServiceDescription(string serviceType, string serviceUTV, out ServiceDescription description)
        {
            List<VendorExtension> Out;
            // The vendor extensions the engine returns are discarded. The bool result and the
            // description come straight from the engine's cache lookup.
            return GetCachedServiceDescription(serviceType, serviceUTV, out Out, out description);
        }

        public bool GetCachedServiceDescription(string serviceType, string serviceUTV, out List<VendorExtension> vendorExtensionOut, out ServiceDescription description)
        {
            return MyProtocolEngine.GetCachedServiceDescription(serviceType, serviceUTV, out vendorExtensionOut, out description);
        }

        public Description GetDescription(int transportIdentifier, int deviceIndex, int serviceIndex,
                                          Description.DescriptionTypes descriptionType,
                                          string optionalServiceType, string optionalServiceUTV)
        {
            var vendorExtensionIn = new List<VendorExtension>();
            List<VendorExtension> vendorExtensionOut;
            return GetDescription(transportIdentifier, deviceIndex, serviceIndex, descriptionType, optionalServiceType,
                                  optionalServiceUTV, vendorExtensionIn, out vendorExtensionOut);
        }

        public void CancelWaitForResponse(int transportIdentifier)
        {
            try
            {
                MyProtocolEngine.CancelWaitForResponse(transportIdentifier);
            }
            catch (Exception e)
            {
                Log.Error("Error CancelWaitForResponse: ", e);
                throw e;
            }
        }

        /**
         * \M_div
         * \Parameter{deviceType,NONE}
         * \Parameter{Com,NONE}
         * \M_enddiv
         * 
         * \M_div{initial,
         * TestLevel1\(\)}
         * Tests if we can communicate with the device over level 1. We simply try to find the device
         * 
         * \M_enddiv 
         */
        public bool TestLevel1(string deviceType, ITransportObject xdopcom, ref List<Exception> failures, ProtocolParameter protocolParameter)
        {
            // Checks reachability by running a discovery for deviceType on this single transport
            // object. The search goes to Discover directly with a fresh AbortFind(false), so it is
            // not listed in SearchThreads and StopSearch cannot stop it.
            List<ITransportObject> myList = new List<ITransportObject>();
            myList.Add(xdopcom);
            var abort = new AbortFind(false);
            int[] res =
                Search.Discover.GetInstance().FindByType(deviceType, myList, ref failures, false, false, protocolParameter, ref abort);

            // Any found index counts as success, whatever failures the search may have added to
            // the list.
            if (res.Length > 0)
            {
                return true;
            }

            // Ensures a false result comes with a reason. For example, searching for type 'X' with
            // no device found and no failure recorded adds one exception naming 'X'. Failures the
            // search recorded are left as they are.
            if (failures.Count == 0)
            {
                failures.Add(new Exception("No device found, searched device type: '" + deviceType + "'"));
            }

            return false;
        }

        /// <summary>
        /// Returns the <see cref="ProtocolParameter">entry</see> for the given transport identifier 
        /// from the protocl parameter dictionary.
        /// </summary>
        /// <param name="transportid">The transport id of the entry.</param>
        /// <returns>The repective protocol parameter entry.</returns>
        public ProtocolParameter GetProtocolParameter(int transportid)
        {
            return MyProtocolEngine.GetProtocolParameter(transportid);
        }

        /// <summary>
        /// Returns the <see cref="ITransportObject">transport object</see>
        /// for the given Transport-Id <paramref name="transportId"/>
        /// </summary>
        /// <param name="transportId"><see cref="ITransportObject"/>-Id of the object to retrieve.</param>
        /// <returns></returns>
        public ITransportObject GetTransportObject(int transportId)
        {
            return MyProtocolEngine.GetTransportObject(transportId);
        }

        /// <summary>
        /// Returns the Transport-Identifier which is allocated to <paramref name="transportObject"/>.
        /// </summary>
        /// <param name="transportObject">The <see cref="ITransportObject"/> for which the Transport-Id
        /// should be exported.</param>
        /// <returns>Transport-Id for the given transport objectT</returns>
        public int GetTransportId(ITransportObject transportObject)
        {
            return MyProtocolEngine.GetTransportId(transportObject);
        }

        public bool Purge(int transportIdentifier)
        {
            var vendorExtensionIn = new List<VendorExtension>();
            List<VendorExtension> vendorExtensionOut;
            return Purge(transportIdentifier, vendorExtensionIn, out vendorExtensionOut);
        }

        public bool Purge(int transportIdentifier, List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            try
            {
                return MyProtocolEngine.PurgeConnection(transportIdentifier, vendorExtensionIn, out vendorExtensionOut);
            }
            catch (Exception e)
            {
                Log.Error("Error Purge: ", e);
                throw e;
            }
        }

        public List<Argument> InvokeAction(int transportIdentifier, int deviceIndex, int serviceIndex, int actionIndex,
            List<Argument> inArgs)
        {
            var vendorExtensionIn = new List<VendorExtension>();
            List<VendorExtension> vendorExtensionOut;
            return InvokeAction(transportIdentifier, deviceIndex, serviceIndex, actionIndex, inArgs, vendorExtensionIn, out vendorExtensionOut);
        }

        public List<Argument> InvokeAction(int transportIdentifier, int deviceIndex, int serviceIndex, int actionIndex,
                                           List<Argument> inArgs, List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            try
            {
                return MyProtocolEngine.InvokeAction(transportIdentifier, deviceIndex, serviceIndex, actionIndex, inArgs, vendorExtensionIn, out vendorExtensionOut);
            }
            catch (Exception e)
            {
                Log.Error("Error InvokeAction: ", e);
                throw e;
            }
        }

        public string QueryVariable(int transportIdentifier, int deviceIndex, int serviceIndex, int varIndex)
        {
            var vendorExtensionIn = new List<VendorExtension>();
            List<VendorExtension> vendorExtensionOut;
            return QueryVariable(transportIdentifier, deviceIndex, serviceIndex, varIndex, vendorExtensionIn, out vendorExtensionOut);
        }

        public string QueryVariable(int transportIdentifier, int deviceIndex, int serviceIndex, int varIndex,
            List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            try
            {
                return MyProtocolEngine.QueryVariable(transportIdentifier, deviceIndex, serviceIndex, varIndex, vendorExtensionIn, out vendorExtensionOut);
            }
            catch (Exception e)
            {
                Log.Error("Error QueryStateVariableByIndex: ", e);
                throw e;
            }
        }

        public void UpdateVariable(int transportIdentifier, int deviceIndex, int serviceIndex, int varIndex,
            string varValue)
        {
            var vendorExtensionIn = new List<VendorExtension>();
            List<VendorExtension> vendorExtensionOut;
            // Calls the engine directly instead of the overload below, so a failure here is not
            // logged, unlike the short InvokeAction, QueryVariable and Purge overloads.
            MyProtocolEngine.UpdateVariable(transportIdentifier, deviceIndex, serviceIndex, varIndex, varValue, vendorExtensionIn, out vendorExtensionOut);
        }

        public void UpdateVariable(int transportIdentifier, int deviceIndex, int serviceIndex, int varIndex,
                                           string varValue, List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            try
            {
                MyProtocolEngine.UpdateVariable(transportIdentifier, deviceIndex, serviceIndex, varIndex, varValue, vendorExtensionIn, out vendorExtensionOut);
            }
            catch (Exception e)
            {
                Log.Error("Error UpdateVariableByIndex: ", e);
                throw e;
            }
        }

        /**
         * \M_div{id1,
         * CreateNewConnection\(\)}
         * Tries create a new connection with the service behind the given transport object.
         * \M_enddiv 
         */
        public int CreateNewConnection(ITransportObject xdopcom, out bool connectionNewCreated,
                                       ProtocolParameter protocolParameter)
        {
            try
            {
                // The trailing true is fixed here and not offered to callers. connectionNewCreated
                // is set by the engine.
                return MyProtocolEngine.CreateNewConnection(xdopcom, out connectionNewCreated, protocolParameter, true);
            }
            catch (Exception e)
            {
                Log.Error("Error CreateNewConnection: ", e);
                throw e;
            }
        }

        internal bool RemoveObserver(int transportIdentifier, General.Observer observer)
        {
            try
            {
                ProtocolEngine.GetInstance().RemoveObserver(transportIdentifier, observer);
            }
            catch (Exception e)
            {
                Log.Error("Error Remove Observer: ", e);
                return false;
            }
            return true;
        }

        internal bool RemoveObserver(General.Observer observer)
        {
            try
            {
                ProtocolEngine.GetInstance().RemoveObserver(observer);
            }
            catch (Exception e)
            {
                Log.Error("Error Remove Observer: ", e);
                return false;
            }
            return true;
        }

        public void ShowDiagnoseTool(int transportIdentifier)
        {
            try
            {
                // The tool for the given transport is constructed on the calling thread; only
                // ShowDialog runs on the new thread.
                var tool = new DiagnoseTool(transportIdentifier);
                var t = new Thread(ShowDiagToolThread)
                            {
                                Name = "ShowDiagTool"
                            };
                // Windows UI components expect a single-threaded apartment, and the state can only
                // be set before Start. The thread is neither kept nor joined, so this method
                // returns at once. As a foreground thread, it keeps the process alive until the
                // dialog closes.
                t.SetApartmentState(ApartmentState.STA);
                t.Start(tool);
            }
            catch (Exception e)
            {
                Log.Error("Error ShowDiagnoseTool: ", e);
                throw e;
            }
        }

        internal void ShowDiagToolThread(Object diagTool)
        {
            // A null argument, or one that is not a DiagnoseTool, yields a default tool built on
            // this thread. The parameterless overload relies on this.
            var tool = diagTool as DiagnoseTool ?? new DiagnoseTool();
            tool.ShowDialog();
        }

        public void ShowDiagnoseTool()
        {
            try
            {
                var t = new Thread(ShowDiagToolThread);
                t.SetApartmentState(ApartmentState.STA);
                t.Name = "DiagTool";
                // Passes null so that ShowDiagToolThread builds a default tool.
                t.Start(null);
            }
            catch (Exception e)
            {
                Log.Error("Error ShowDiagnoseTool: ", e);
                throw e;
            }
        }

        /// <summary>
        /// Clears the complete description cache.
        /// </summary>
        public void ClearDescriptionCache()
        {
            MyProtocolEngine.ClearDescriptionCache();
        }

        /// <summary>
        /// Gets or sets to path to the cache file.
        /// If not set this value reflects the default path.
        /// </summary>
        public string DescriptionCachePath
        {
            // Reads and writes go straight to the engine; this object keeps no copy of the path or
            // the flag below.
            get { return MyProtocolEngine.DescriptionCachePath; }
            set { MyProtocolEngine.DescriptionCachePath = value; }
        }

        /// <summary>
        /// Gets or sets, if the description cache is used.
        /// Default is true.
        /// </summary>
        public bool UseDescriptionCache
        {
            get { return MyProtocolEngine.UseDescriptionCache; }
            set { MyProtocolEngine.UseDescriptionCache = value; }
        }

        
        public ConnectionStatus GetConnectionStatus(int transportId)
        {
            return MyProtocolEngine.GetConnectionStatus(transportId);
        }

        // Singleton object for this class
        private static XDOPCore MyXDOPCore = null;
        // locking mechanism for synchronization in the singleton method
        private static readonly object Lockme = new object();

        // Protocol engine object
        private readonly ProtocolEngine MyProtocolEngine;

        /// <summary>
        /// Maps a thread id to the search running for it: the caller's id for FindByType, and the
        /// id Start returns for Find and FindByUdn. Every access locks on the dictionary itself.
        /// </summary>
        private readonly Dictionary<int, ActualSearch> SearchThreads = new Dictionary<int, ActualSearch>();

        // Logging
        private static ILog Log;
    }
}
