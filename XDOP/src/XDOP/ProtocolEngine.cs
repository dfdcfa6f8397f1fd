/*
 * Acts as the single engine for the process. It turns client calls (actions, variable queries and
 * updates, descriptions, subscriptions, resets) into request messages, sends them over a
 * registered transport connection and returns the checked reply. Connections are kept in a map
 * from an integer transport id to a Connection; CreateNewConnection adds them,
 * DisposeTransportObject or DisposeAllTransportObjects removes them, and every other method takes
 * that id as its handle. SendAndReceive is the shared path: it lets only one sender at a time use
 * a connection, waits on the receiver's monitor for the reply with retries and timeouts, then
 * checks that the reply's type and indices match the request. Background threads deliver
 * subscription events and invalid-message notifications, and an optional on-disk cache can supply
 * service descriptions without a round trip.
 */
using GeneralSources.Logging;
using log4net;
using log4net.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using XDOP.DataTypes;
using XDOPLib.Threads;
using InvalidMessageCallback = XDOP.XDOPCore.InvalidMessageCallback;

namespace XDOP
{
    /// <summary>
    /// Derives from General.Subject so that Notify can report outgoing traffic, together with the
    /// connection's id, to observers registered through the AddObserver overloads.
    /// </summary>
    internal class ProtocolEngine : General.Subject
    {
        /// <summary>
        /// Created lazily by GetInstance under Lockme; all callers share this one instance and its
        /// connection map.
        /// </summary>
        private static ProtocolEngine MyEngine = null;
        /// <summary>
        /// Registered invalid-message callbacks, read and changed only under LockInvalidMessage;
        /// the notification thread iterates over an array copy, so removals during delivery do not
        /// disturb the loop.
        /// </summary>
        private List<InvalidMessageCallback> InvalidMessageCallbacks = new List<InvalidMessageCallback>();
        //transportid, connection
        private Dictionary<int, Connection> TransportParameters = new Dictionary<int, Connection>();
        /// <summary>
        /// Ids removed by DisposeTransportObject are kept here so later calls can report 'disposed
        /// earlier' instead of 'unknown'; the list only grows, and DisposeAllTransportObjects does
        /// not add to it.
        /// </summary>
        private List<int> DisposedTransportIds = new List<int>();
        /// <summary>
        /// Guards InvalidMessageCallbacks, the stop flag and T_InvalidMessage changes made by the
        /// add and remove methods.
        /// </summary>
        private object LockInvalidMessage = new object();
        /// <summary>
        /// When set, the notification thread returns at its next check, within about a second while
        /// idle because it waits in 1000 ms slices; adding a callback clears it again.
        /// </summary>
        private bool AbortInvalidMessageThread;
        /// <summary>
        /// Milliseconds a sender waits to acquire a connection's SyncObjectMessageSend before
        /// giving up with a ConnectionException, i.e. 30 seconds.
        /// </summary>
        private static int TIMEOUTSENDQUEUE = 30000;
        /// <summary>
        /// Counter behind NewIdentifier; it is only ever incremented, so ids are handed out from 0
        /// upward and are not reused.
        /// </summary>
        private static int MyActualId = 0;
        /// <summary>
        /// Lock for singleton creation in GetInstance only.
        /// </summary>
        private static object Lockme = new object();

        /// <summary>
        /// Both loggers are static but assigned in the private constructor, which runs once because
        /// of the singleton.
        /// </summary>
        private static ILog Log;
        /// <summary>
        /// Receives one line per request sent by SendAndReceive, made of the product name, the
        /// transport id, 0 and the message text, separated by semicolons.
        /// </summary>
        private static ILog DiagLog;

        /// <summary>
        /// Running EventThread instances started by AddEventCallback; Unsubscribe and
        /// DisposeTransportObject abort, join and remove the ones for their transport id.
        /// </summary>
        private List<EventThread> EventThreads;

        /// <summary>
        /// The current invalid-message notification thread, or null when none should run; the
        /// thread compares itself to this field and exits when it has been replaced or cleared.
        /// </summary>
        private Thread T_InvalidMessage;

        /// <summary>
        /// Queue of InvalidMessageMessage items consumed by InvalidMessageNotificationThread. That
        /// thread leaves its wait only when the queue's monitor is pulsed, so producers must
        /// enqueue under lock(IncorrectMessages) and call Monitor.Pulse or PulseAll on it.
        /// </summary>
        internal System.Collections.Queue IncorrectMessages;

        /// <summary>
        /// Singleton
        /// </summary>
        private ProtocolEngine()
        {
            IncorrectMessages = new System.Collections.Queue();
            T_InvalidMessage = null;
            EventThreads = new List<EventThread>();

            Log = Logger.GetLogger(typeof(ProtocolEngine));
            DiagLog = Logger.GetLogger("DiagLogger");
        }


        /// <summary>
        /// invoke a method from a device
        /// </summary>
        /// <returns>List of returned parameters. First has Index 0, second 1, ...</returns>
        internal List<Argument> InvokeAction(int transportIdentifier,
            int deviceIndex, int serviceIndex, int actionIndex, List<Argument> varInArgs,
            List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            // Negative or unknown ids are not checked here; SendAndReceive rejects them with an
            // XDOPAPIException before anything is sent.
            XDOPMessage message = new ActionRequestMessage(serviceIndex, deviceIndex, actionIndex, varInArgs, vendorExtensionIn);
            XDOPMessage response = SendAndReceive(transportIdentifier, message);
            vendorExtensionOut = response.VendorExtensions;
            // SendAndReceive has already checked that the reply is an ActionResponseMessage with
            // the same action index, so this cast holds for any reply that gets back here.
            return ((ActionResponseMessage)response).OutArgs;
        }

        /// <summary>
        /// queries a variable
        /// </summary>
        /// <returns>The current Value of the Variable</returns>
        internal string QueryVariable(int transportIdentifier,
                            int deviceIndex, int serviceIndex, int varIndex, List<VendorExtension> vendorExtensionIn,
                            out List<VendorExtension> vendorExtensionOut)
        {
            if (transportIdentifier < 0)//wenn object nicht geöffnet ist bzw. es keine verb gibt gebe ich threadid -1
            {
                // A negative id is rejected before any message is built; other unknown ids fail
                // later in SendAndReceive.
                throw new InvalidArgumentException("TransportId must be greater or equal 0");
            }

            XDOPMessage message = new QueryRequestMessage(varIndex, serviceIndex, deviceIndex, vendorExtensionIn);
            XDOPMessage response = SendAndReceive(transportIdentifier, message);
            vendorExtensionOut = response.VendorExtensions;
            // The reply's variable index has already been matched to varIndex in SendAndReceive,
            // so VariableWert belongs to the queried variable.
            return ((QueryResponseMessage)response).VariableWert;
        }

        /// <summary>
        /// updtates a variable
        /// </summary>
        /// <param name="varValue">The new Value from th Variable</param>
        internal void UpdateVariable(int transportIdentifier,
                            int deviceIndex, int serviceIndex, int varIndex, string varValue, List<VendorExtension> vendorExtensionIn,
                            out List<VendorExtension> vendorExtensionOut)
        {
            if (transportIdentifier < 0)
            {
                throw new InvalidArgumentException("TransportId must be greater or equal 0");
            }
            XDOPMessage message = new UpdateRequestMessage(varIndex, varValue, serviceIndex, deviceIndex, vendorExtensionIn);
            // No value is returned; success means the device answered with an
            // UpdateResponseMessage whose MainIndex equals varIndex, and any other outcome
            // surfaces as an exception from SendAndReceive.
            XDOPMessage response = SendAndReceive(transportIdentifier, message);
            vendorExtensionOut = response.VendorExtensions;
        }

        /// <summary>
        /// Description for an device
        /// </summary>
        internal Description GetDescription(int transportIdentifier,
                                            int deviceIndex, int serviceIndex, Description.DescriptionTypes type,
                                            string optionalServiceType, string optionalServiceUTV,
                                            List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            // Stays null unless the service description can be served from the cache, in which
            // case no request goes to the device.
            ServiceDescriptionResponseMessage cachedDescription = null;
            // The id is checked up front here because the Connection is needed later to store
            // MaxRequestLength and to read the description type.
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                throw new InvalidArgumentException("TransportIdentifier unknown");
            }
            Connection tp = TransportParameters[transportIdentifier];
            XDOPMessage message = null;
            if (type.Equals(Description.DescriptionTypes.RootDescription))
            {
                message = new RootDescriptionRequestMessage(vendorExtensionIn);
            }
            else if (type.Equals(Description.DescriptionTypes.DeviceDescription))
            {
                message = new DeviceDescriptionRequestMessage(deviceIndex, vendorExtensionIn);
            }
            else
            {
                // The cache is read only when it is enabled, a service type is given, the version
                // is not empty and the file exists. The file name replaces each ':' with '_': type
                // 'a:b' and version '1:0' give 'a_b_1_0.bin' in MyDescriptionCachePath.
                if (UseDescriptionCache && optionalServiceType != null && optionalServiceUTV != "" && File.Exists(Path.Combine(MyDescriptionCachePath, optionalServiceType.Replace(':', '_') + "_" + optionalServiceUTV.Replace(':', '_') + ".bin")))
                {
                    // A request is built in this branch too because GetCachedServiceDescription
                    // returns null when reading or parsing fails; cachedDescription then stays
                    // null and the request goes to the device after all.
                    cachedDescription = GetCachedServiceDescription(optionalServiceType, optionalServiceUTV);
                    message = new ServiceDescriptionRequestMessage(serviceIndex, deviceIndex, vendorExtensionIn);
                }
                else
                {
                    message = new ServiceDescriptionRequestMessage(serviceIndex, deviceIndex, vendorExtensionIn);
                }
            }
            XDOPMessage response;
            // Both sources yield a response of the same type, so the code below handles a cached
            // description and a fresh one alike.
            if (cachedDescription == null)
            {
                response = SendAndReceive(transportIdentifier, message);
            }
            else
            {
                response = cachedDescription;
            }
            vendorExtensionOut = response.VendorExtensions;

            Description newDesc = null;
            if (type.Equals(Description.DescriptionTypes.RootDescription))
            {
                newDesc = RootDescription.MakeDescription((RootDescriptionResponseMessage)response, this.GetProtocolParameter(transportIdentifier));
                // The root description also carries MaxRequestLength; when it parses as an integer
                // it is stored on the connection, and SendAndReceive then refuses larger requests.
                // Example: a value of '512' makes a 600-byte request fail with MessageSizeToBig
                // before it is sent.
                int maxRequestLength = 0;
                if (((RootDescription)newDesc).MaxRequestLength != null && Int32.TryParse(((RootDescription)newDesc).MaxRequestLength, out maxRequestLength))
                {
                    tp.MaxRequestLength = maxRequestLength;
                }
            }
            else if (type.Equals(Description.DescriptionTypes.DeviceDescription))
            {
                newDesc = DeviceDescription.MakeDescription((DeviceDescriptionResponseMessage)response, this.GetProtocolParameter(transportIdentifier));
            }
            else
            {
                // The reply is written to the cache only when no file exists yet, so a description
                // that came from the cache, or was cached earlier, is not rewritten; the same
                // enable, type and version conditions apply as for reading.
                if (UseDescriptionCache && optionalServiceType != null && optionalServiceUTV != "" && !File.Exists(Path.Combine(MyDescriptionCachePath, optionalServiceType.Replace(':', '_') + "_" + optionalServiceUTV.Replace(':', '_') + ".bin")))
                {
                    CacheServiceDescription(((ServiceDescriptionResponseMessage)response).Text, optionalServiceType, optionalServiceUTV);
                }
                // Service descriptions from this path use the connection's own description type,
                // whereas the public cache lookup always builds with 'simple'.
                newDesc = ServiceDescription.MakeDescription((ServiceDescriptionResponseMessage)response, tp.MyProtocolParameter.DescriptionType);
            }
            return newDesc;
        }

        /// <summary>
        /// Writes the raw description text as UTF-16 (Encoding.Unicode), overwriting any existing
        /// file and creating the cache directory first if needed. Failures are logged and
        /// swallowed, so a caching error never fails GetDescription; the reader uses the same
        /// encoding and file name scheme.
        /// </summary>
        private void CacheServiceDescription(string message, string serviceType, string serviceUTV)
        {
            StreamWriter sout = null;
            try
            {
                if (!Directory.Exists(MyDescriptionCachePath))
                {
                    Directory.CreateDirectory(MyDescriptionCachePath);
                }
                sout = new StreamWriter(Path.Combine(MyDescriptionCachePath, serviceType.Replace(':', '_') + "_" + serviceUTV.Replace(':', '_') + ".bin"), false, Encoding.Unicode);
                sout.Write(message);
                sout.Close();
            }
            catch (Exception e)
            {
                Log.Error("Error caching SerivceDescription", e);
                // The writer is closed here too, so a failed Write does not leave the file handle
                // open.
                if (sout != null)
                {
                    sout.Close();
                }
            }
        }

        /// <summary>
        /// Singleton method
        /// </summary>
        /// <returns>the instance of the single engine object</returns>
        internal static ProtocolEngine GetInstance()
        {
            // The lock makes sure the instance is created once even when several threads call this
            // first at the same time; later calls return the stored instance.
            lock (Lockme)
            {
                if (MyEngine == null)
                {
                    MyEngine = new ProtocolEngine();
                }
                return MyEngine;
            }
        }


        /// <summary>
        /// Reads a cached service description back into a response message. It returns null both
        /// when the file is missing and when reading or makeMessage fails, so callers treat both
        /// cases the same; the finally block closes the reader on every path.
        /// </summary>
        private ServiceDescriptionResponseMessage GetCachedServiceDescription(string serviceType, string serviceUTV)
        {
            if (!File.Exists(Path.Combine(MyDescriptionCachePath, serviceType.Replace(':', '_') + "_" + serviceUTV.Replace(':', '_') + ".bin")))
            {
                return null;
            }
            StreamReader sin = null;
            try
            {
                sin = new StreamReader(Path.Combine(MyDescriptionCachePath, serviceType.Replace(':', '_') + "_" + serviceUTV.Replace(":", "_") + ".bin"), Encoding.Unicode);
                string text = sin.ReadToEnd();
                XDOPMessage response = ServiceDescriptionResponseMessage.makeMessage(text);
                return (ServiceDescriptionResponseMessage)response;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (sin != null)
                {
                    sin.Close();
                }
            }
        }

        #region client subscription
        internal void AddEvent(int transportIdentifier, EventMessage eventMessage)
        {
            // Queues an incoming event for the connection's event thread and wakes every thread
            // waiting on the queue's monitor. Events are dropped while the connection has no
            // subscriptions; an unknown id throws KeyNotFoundException from the dictionary
            // indexer.
            Connection tp = TransportParameters[transportIdentifier];
            lock (tp.EventMessages)
            {
                if (tp.Subscriptions.Count != 0)
                {
                    tp.EventMessages.Enqueue(eventMessage);
                    Monitor.PulseAll(tp.EventMessages);
                }
            }
        }

        internal void AddSubscriptionSubcribeResponse(int transportIdentifier, InternalInitialEventExpectedMessage message)
        {
            // Uses the same queueing rule as AddEvent, so this marker for an expected initial
            // event keeps its place in arrival order among the events in the one queue.
            Connection tp = TransportParameters[transportIdentifier];
            lock (tp.EventMessages)
            {
                if (tp.Subscriptions.Count != 0)
                {
                    tp.EventMessages.Enqueue(message);
                    Monitor.PulseAll(tp.EventMessages);
                }
            }
        }

        internal void AddEventCallback(int transportIdentifier,
                                                int deviceIndex, int serviceIndex, object callback)
        {
            if (callback == null)
            {
                throw new InvalidArgumentException("Callback must be present");
            }
            if (transportIdentifier < 0)
            {
                throw new InvalidArgumentException("TransportIdentifier must be greater than 0");
            }
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                throw new InvalidArgumentException("TransportIdentifier is unknown");
            }
            Connection tp = TransportParameters[transportIdentifier];
            // Only connections opened in the client-to-device direction accept subscriptions.
            if (!tp.DirectionFromClientToDevice)
            {
                throw new InvalidArgumentException("Subscriptions only allowed form client to device side");
            }
            tp.AddCallback(deviceIndex, serviceIndex, callback);

            EventThread thread = null;
            if (tp.Subscriptions.Count <= 1)
            {
                thread = new EventThread(transportIdentifier, tp);
                thread.Start();
                EventThreads.Add(thread);
            }
        }

        //subscribe to all Events by DeviceIndex and default ServiceIndex of provider
        internal void SubscribeToDevice(int transportIdentifier, int deviceIndex, int serviceIndex, List<VendorExtension> vendorExtensionsIn,
                                                out List<VendorExtension> vendorExtensionsOut)
        {
            // The boolean true asks the device to subscribe; UnSubscribeFromDevice sends the same
            // message type with false.
            XDOPMessage message_subscriptionservice = new SubscriptionRequestMessage(serviceIndex, deviceIndex, true, vendorExtensionsIn);
            XDOPMessage response = SendAndReceive(transportIdentifier, message_subscriptionservice);
            vendorExtensionsOut = response.VendorExtensions;
            // The flag is set only after the device acknowledged the request; a failed
            // SendAndReceive throws first and leaves SubscribedToDevice unchanged.
            lock (TransportParameters)
            {
                TransportParameters[transportIdentifier].SubscribedToDevice = true;
            }
        }

        //renew subscription, because the device flagged the lease for this subscription as ended
        internal void RenewDeviceSubscription(int transportIdentifier, int deviceindex, int serviceIndex, List<VendorExtension> vendorExtensionsIn, out List<VendorExtension> vendorExtensionsOut)
        {
            if (transportIdentifier < 0)
            {
                throw new InvalidArgumentException("TransportIdentifier must be greater than 0");
            }
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                throw new InvalidArgumentException("TransportIdentifier is unknown");
            }
            // Sends the same subscribe request as SubscribeToDevice but does not touch
            // SubscribedToDevice.
            XDOPMessage message_subscriptionservice = new SubscriptionRequestMessage(serviceIndex, deviceindex, true, vendorExtensionsIn);
            XDOPMessage response = SendAndReceive(transportIdentifier, message_subscriptionservice);
            vendorExtensionsOut = response.VendorExtensions;
        }

        internal void UnSubscribeFromDevice(int transportIdentifier, int deviceIndex, int serviceIndex, List<VendorExtension> vendorExtensionsIn,
            out List<VendorExtension> vendorExtensionsOut)
        {
            SubscriptionRequestMessage message_subscription = new SubscriptionRequestMessage(serviceIndex, deviceIndex, false, vendorExtensionsIn);
            try
            {
                XDOPMessage response = SendAndReceive(transportIdentifier, message_subscription);
                vendorExtensionsOut = response.VendorExtensions;
                // SubscribedToDevice is cleared only after the device acknowledged; on failure the
                // error is logged and rethrown, and the flag keeps its value.
                lock (TransportParameters)
                {
                    TransportParameters[transportIdentifier].SubscribedToDevice = false;
                }
            }
            catch (Exception e)
            {
                Log.Error("Error unsubscribe to service Events", e);
                throw e;
            }
        }

        /// <summary>
        /// Removes one callback. When none remain on the connection, it aborts and joins the first
        /// event thread found for that id and drops it from EventThreads. Nothing is sent to the
        /// device here; UnSubscribeFromDevice does that.
        /// </summary>
        internal void Unsubscribe(int transportIdentifier, int deviceIndex, int serviceIndex, object callback)
        {
            if (callback == null)
            {
                throw new InvalidArgumentException("Callback must be present");
            }
            if (transportIdentifier < 0)
            {
                throw new InvalidArgumentException("TransportIdentifier must be greater than 0");
            }
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                throw new InvalidArgumentException("TransportIdentifier is unknown");
            }
            Connection tp = TransportParameters[transportIdentifier];
            tp.RemoveCallback(deviceIndex, serviceIndex, callback);
            if (tp.Subscriptions.Count == 0)
            {
                foreach (EventThread thread in EventThreads)
                {
                    if (thread.myTransportIdentifier == transportIdentifier)
                    {
                        thread.Abort();
                        // Join waits until the aborted thread has ended before it is taken out of
                        // the list.
                        thread.Join();
                        EventThreads.Remove(thread);
                        break;
                    }
                }
            }
        }
        #endregion subscriptionservice

        #region exceptionmessage callback
        internal void AddInvalidMessageCallback(int transportIdentifier, InvalidMessageCallback callback)
        {
            // Adds a callback once; duplicates are ignored. The stop flag is cleared before any
            // thread starts, because a flag left set by RemoveInvalidMessageCallback would make a
            // newly started thread return at once.
            lock (LockInvalidMessage)
            {
                if (callback == null)
                {
                    throw new InvalidArgumentException("callback must be present");
                }
                if (InvalidMessageCallbacks.Contains(callback))
                {
                    return;
                }
                InvalidMessageCallbacks.Add(callback);
                AbortInvalidMessageThread = false;
                // A new thread starts for the first callback or when none is recorded. An older
                // thread still running sees that T_InvalidMessage no longer refers to it and
                // returns, so one thread delivers notifications.
                if (InvalidMessageCallbacks.Count == 1 || T_InvalidMessage == null)
                {
                    T_InvalidMessage = new Thread(new ThreadStart(InvalidMessageNotificationThread));
                    T_InvalidMessage.Name = "Invalid Message Notification Thread!";
                    T_InvalidMessage.Start();
                }
            }
        }

        internal void RemoveInvalidMessageCallback(int transportIdentifier, InvalidMessageCallback callback)
        {
            // Removing the last callback sets the stop flag and forgets the thread without joining
            // it; the thread returns on its own at its next check.
            lock (LockInvalidMessage)
            {
                if (callback == null)
                {
                    throw new InvalidArgumentException("callback must be present");
                }
                if (!InvalidMessageCallbacks.Contains(callback))
                {
                    return;
                }
                InvalidMessageCallbacks.Remove(callback);
                if (InvalidMessageCallbacks.Count == 0)
                {
                    AbortInvalidMessageThread = true;
                    T_InvalidMessage = null;
                }
            }
        }


        /// <summary>
        /// Thread body: it waits for an entry in IncorrectMessages, takes it and passes its Message
        /// and ErrorDescription to every registered callback. It ends when the stop flag is set,
        /// when T_InvalidMessage no longer points to this thread, or when it is interrupted while
        /// waiting.
        /// </summary>
        private void InvalidMessageNotificationThread()
        {
            List<InvalidMessageCallback> removeList = null;

            // The loop runs while the thread's state is exactly Running; the returns inside it are
            // the usual exits.
            while (Thread.CurrentThread.ThreadState.Equals(ThreadState.Running))
            {
                InvalidMessageMessage invMessage = null;
                if (AbortInvalidMessageThread || T_InvalidMessage != Thread.CurrentThread)
                {
                    return;
                }
                lock (IncorrectMessages)
                {
                    // If an entry is already queued, the wait is skipped and the entry is taken
                    // below. Otherwise the thread waits in one-second slices, checks the stop
                    // conditions after each timeout, and dequeues once it is pulsed.
                    while (IncorrectMessages.Count == 0 && invMessage == null)
                    {
                        try
                        {
                            while (!Monitor.Wait(IncorrectMessages, 1000))
                            {
                                if (AbortInvalidMessageThread || T_InvalidMessage != Thread.CurrentThread)
                                {
                                    return;
                                }
                            }
                        }
                        catch (ThreadInterruptedException)
                        {
                            // An interrupt ends the thread and clears the field, so the next new
                            // callback added through AddInvalidMessageCallback starts a fresh
                            // thread.
                            T_InvalidMessage = null;
                            return;
                        }
                        invMessage = (InvalidMessageMessage)IncorrectMessages.Dequeue();
                    }
                    if (invMessage == null)
                    {
                        invMessage = (InvalidMessageMessage)IncorrectMessages.Dequeue();
                    }
                }
                lock (LockInvalidMessage)
                {
                    // Callbacks run while LockInvalidMessage is held, so add and remove calls from
                    // other threads wait until this message has been delivered; the stop flag is
                    // checked before each callback.
                    foreach (InvalidMessageCallback callback in InvalidMessageCallbacks.ToArray())
                    {
                        if (AbortInvalidMessageThread)
                        {
                            return;
                        }
                        try
                        {
                            // DynamicInvoke wraps an exception thrown by the callback in
                            // TargetInvocationException. Such callbacks, and those failing with
                            // TargetException, are collected and removed after the loop, so they
                            // get no further messages; other exception types are not caught here.
                            callback.DynamicInvoke(invMessage.Message, invMessage.ErrorDescription);
                        }
                        catch (TargetException exception)
                        {
                            Log.Error("Invalid Message Callback exception: ", exception);
                            if (removeList == null)
                            {
                                removeList = new List<InvalidMessageCallback>();
                            }
                            removeList.Add(callback);
                        }
                        catch (TargetInvocationException exception)
                        {
                            Log.Error("Invalid Message Callback exception: ", exception);
                            if (removeList == null)
                            {
                                removeList = new List<InvalidMessageCallback>();
                            }
                            removeList.Add(callback);
                        }
                    }
                }
                // Collected callbacks are removed in a second locked pass, then the list is
                // dropped so the next message starts with an empty one.
                if (removeList != null)
                {
                    lock (LockInvalidMessage)
                    {
                        foreach (InvalidMessageCallback item in removeList)
                        {
                            InvalidMessageCallbacks.Remove(item);
                        }
                    }
                    removeList.Clear();
                    removeList = null;
                }
            }
        }
        #endregion exceptionmessage callback

        #region Eventmessages:Observer

        /// <summary>
        /// Rejects null, then registers the observer with the Subject base under this transport id;
        /// Notify calls in this class pass the connection's id with the traffic data.
        /// </summary>
        internal void AddObserver(int transportIdentifier, General.Observer observer)
        {
            if (observer == null)
            {
                throw new InvalidArgumentException("observer mustn't be null");
            }
            Attach(observer, transportIdentifier);
        }

        /// <summary>
        /// Registers the observer with the Subject base without a transport id.
        /// </summary>
        internal void AddObserver(General.Observer observer)
        {
            if (observer == null)
            {
                throw new InvalidArgumentException("observer mustn't be null");
            }
            Attach(observer);
        }

        internal void RemoveObserver(int transportIdentifier, General.Observer observer)
        {
            Detach(observer, transportIdentifier);
        }

        internal void RemoveObserver(General.Observer observer)
        {
            Detach(observer);
        }

        #endregion Observer


        #region transportobject

        //creates new Id
        internal int CreateNewConnection(ITransportObject comobject, out bool ConnectionNewCreated,
                                            ProtocolParameter protocolParameter, bool directionToDevice)
        {
            // Returns the id of an existing connection when one already wraps a transport object
            // of the same runtime type that compares equal, with ConnectionNewCreated false;
            // nothing is opened or started in that case.
            lock (TransportParameters)
            {
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)this.TransportParameters.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Connection tp = (Connection)enumerator.Value;
                    ITransportObject tmpobject = tp.Xdopcom;
                    if (comobject.GetType().Equals(tmpobject.GetType()) && tmpobject.Equals(comobject))
                    {
                        ConnectionNewCreated = false;
                        return (int)enumerator.Key;
                    }
                }
            }//lock
            // Otherwise the transport is opened if needed before a Receiver is attached, and the
            // new Connection starts in ConnectionEstablished status.
            if (!comobject.IsOpen())
            {
                comobject.Open();
            }
            // Ids come from the static counter, so the first connection gets 0 and the next 1,
            // even when earlier ones were disposed.
            int id = NewIdentifier;
            Receiver receiver = new Receiver(comobject, id, directionToDevice);
            lock (TransportParameters)
            {
                Log.Info("New transportparameter: " + id);
                this.TransportParameters.Add(id, new Connection(id, comobject, receiver,
                          new ConnectionStatus(ConnectionStatus.ConnectionStatusFlag.ConnectionEstablished, id), protocolParameter, directionToDevice));
            }
            // The receiver starts only after the Connection is in the map, so any lookup by this
            // id that follows its start finds the entry.
            receiver.Start();
            ConnectionNewCreated = true;
            return id;
        }



        /// <summary>
        /// Stops everything. Each event thread is aborted and joined; then each connection's
        /// receiver is aborted and joined, its transport is closed and it is marked disposed. The
        /// map is emptied and the invalid-message thread is stopped. Errors are only logged. These
        /// ids are not added to DisposedTransportIds, so later calls with them report 'unknown'.
        /// </summary>
        internal void DisposeAllTransportObjects()
        {
            try
            {
                IEnumerator threadenum = EventThreads.GetEnumerator();
                while (threadenum.MoveNext())
                {
                    EventThread thread = (EventThread)threadenum.Current;
                    thread.Abort();
                    thread.Join();
                }
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)this.TransportParameters.GetEnumerator();
                lock (TransportParameters)
                {
                    while (enumerator.MoveNext())
                    {
                        Connection item = (Connection)enumerator.Value;
                        // Holding the receiver's monitor during teardown keeps a SendAndReceive
                        // waiting on the same object from resuming until it is done; the Pulse
                        // then lets one such waiter wake.
                        lock (item.Receive.SyncObjectMessageReceive)
                        {
                            item.Receive.Abort();
                            item.Receive.Join();
                            item.Xdopcom.Close();
                            item.disposed = true;
                            Monitor.Pulse(item.Receive.SyncObjectMessageReceive);
                        }
                    }
                    TransportParameters.Clear();
                }
                // Joining returns because setting the flag makes the notification thread exit at
                // its next check.
                if (T_InvalidMessage != null)
                {
                    AbortInvalidMessageThread = true;
                    T_InvalidMessage.Join();
                    T_InvalidMessage = null;
                }
                Log.Debug("Disposed all devices");
            }
            catch (Exception e)
            {
                Log.Error("Dispose all devices failed", e);
            }
        }

        /// <summary>
        /// A second dispose of the same id only logs, while an id that never existed throws
        /// InvalidArgumentException; every later failure inside the method is logged and swallowed.
        /// </summary>
        internal void DisposeTransportObject(int transportIdentifier)
        {
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                if (DisposedTransportIds.Contains(transportIdentifier))
                {
                    Log.Error("Already disposed!");
                    return;
                }
                throw new InvalidArgumentException("No such Id");
            }
            try
            {
                // The count is taken once, and each index is checked against the current count,
                // because matching threads are removed from the list during the loop.
                int size = EventThreads.Count;
                for (int i = 0; i < size; i++)
                {
                    if (EventThreads.Count > i)
                    {
                        try
                        {
                            EventThread thread = EventThreads[i];
                            if (thread.myTransportIdentifier == transportIdentifier)
                            {
                                thread.Abort();
                                thread.Join();
                                EventThreads.Remove(thread);
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error eventthreads", e);
                        }
                    }
                }
                Connection item;
                lock (TransportParameters)
                {
                    item = TransportParameters[transportIdentifier];
                    // Under both locks the connection is torn down, marked aborted, removed from
                    // the map and recorded as disposed. The Pulse then wakes one thread waiting
                    // for a reply, so it stops waiting early.
                    lock (item.Receive.SyncObjectMessageReceive)
                    {
                        item.Receive.Abort();
                        item.Receive.Join();
                        item.Xdopcom.Close();
                        item.disposed = true;
                        item.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectionAborted;
                        TransportParameters.Remove(transportIdentifier);
                        Log.Info("Remove Transport Id in dispose '" + transportIdentifier);
                        DisposedTransportIds.Add(transportIdentifier);
                        Monitor.Pulse(item.Receive.SyncObjectMessageReceive);
                    }
                }
                // Once the last connection is gone, the invalid-message thread is stopped and
                // joined as well.
                if (TransportParameters.Count == 0 && T_InvalidMessage != null)
                {
                    AbortInvalidMessageThread = true;
                    T_InvalidMessage.Join();
                    T_InvalidMessage = null;
                }
                Log.Debug("Disposed Device # " + transportIdentifier);
            }
            catch (Exception e)
            {
                Log.Error("Dispose device #" + transportIdentifier + " failed ", e);
            }
        }

        internal ConnectionStatus GetConnectionStatus(int transportId)
        {
            // Returns null rather than throwing for unknown ids or any lookup error, so callers
            // must check for null.
            try
            {
                if (TransportParameters.ContainsKey(transportId))
                {
                    return TransportParameters[transportId].Status;
                }
                else
                {
                    Log.Info("Connstatus was null: " + transportId);
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        private static int NewIdentifier
        {
            get
            {
                // Each read returns the counter and then increments it, so reads after start yield
                // 0, 1, 2 and so on.
                return MyActualId++;
            }
        }

        /// <summary>
        /// Backing field for UseDescriptionCache; caching stays off until a caller enables it.
        /// </summary>
        private bool MyUseCache = false;

        internal bool IsServiceDescriptionCached(string serviceType, string serviceUTV)
        {
            // True only when caching is enabled and the file exists. The file is not opened, so a
            // corrupt file still counts as cached.
            if (UseDescriptionCache && File.Exists(Path.Combine(MyDescriptionCachePath, serviceType.Replace(':', '_') + "_" + serviceUTV.Replace(':', '_') + ".bin")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Public lookup of a cached service description, always built with description type
        /// 'simple'. Returns false when caching is off, the type is null or there is no file. A
        /// file that cannot be turned into a description is deleted, so the next GetDescription
        /// fetches it again and caches it anew; errors while deleting are ignored.
        /// </summary>
        internal bool GetCachedServiceDescription(string serviceType, string serviceUTV, out List<VendorExtension> vendorExtensionOut, out ServiceDescription description)
        {
            ServiceDescriptionResponseMessage cachedDescription = null;
            vendorExtensionOut = null;
            description = null;
            if (UseDescriptionCache && serviceType != null && File.Exists(Path.Combine(MyDescriptionCachePath, serviceType.Replace(':', '_') + "_" + serviceUTV.Replace(':', '_') + ".bin")))
            {
                try
                {
                    cachedDescription = GetCachedServiceDescription(serviceType, serviceUTV);
                    XDOPMessage response = cachedDescription;
                    // When the private reader returns null, reading VendorExtensions throws, which
                    // lands in the catch below and deletes the file.
                    vendorExtensionOut = response.VendorExtensions;
                    description = (ServiceDescription)ServiceDescription.MakeDescription((ServiceDescriptionResponseMessage)response, "simple");
                    return true;
                }
                catch (Exception e)
                {
                    Log.Error("Error getting cached service description", e);
                    try
                    {
                        if (File.Exists(Path.Combine(MyDescriptionCachePath, serviceType.Replace(':', '_') + "_" + serviceUTV.Replace(':', '_') + ".bin")))
                        {
                            File.Delete(Path.Combine(MyDescriptionCachePath, serviceType.Replace(':', '_') + "_" + serviceUTV.Replace(':', '_') + ".bin"));
                        }
                    }
                    catch (Exception) { }
                    return false;
                }
            }
            return false;
        }

        internal string DescriptionCachePath
        {
            get { return MyDescriptionCachePath; }
            // The result always ends in the XDOP\Cache subfolder: 'D:\Data' becomes
            // 'D:\Data\XDOP\Cache', while a value that already ends in it is kept as it is. The
            // comparison is case-sensitive and expects backslashes.
            set
            {
                if (!value.EndsWith(@"XDOP\Cache"))
                {
                    MyDescriptionCachePath = Path.Combine(value, @"XDOP\Cache");
                }
                else
                {
                    MyDescriptionCachePath = value;
                }
            }
        }

        /// <summary>
        /// Controls every cache read and write in this class: GetDescription,
        /// IsServiceDescriptionCached and the public cache lookup.
        /// </summary>
        internal bool UseDescriptionCache
        {
            get { return MyUseCache; }
            set { MyUseCache = value; }
        }

        /// <summary>
        /// Deletes each file directly in the cache folder and skips files that cannot be deleted;
        /// subfolders and the folder itself are kept.
        /// </summary>
        internal void ClearDescriptionCache()
        {
            string[] files = Directory.GetFiles(MyDescriptionCachePath);
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The default is the XDOP\Cache subfolder of the user's application data folder; the
        /// DescriptionCachePath setter replaces it.
        /// </summary>
        private string MyDescriptionCachePath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"XDOP\Cache");
        #endregion transportobject

        /// <summary>
        /// Produces the bytes sent on the wire by encoding the string as UTF-16 and converting
        /// those bytes to UTF-8; MaxRequestLength is compared against this byte count.
        /// </summary>
        private byte[] GetUTF8Bytes(string message)
        {
            return Encoding.Convert(Encoding.Unicode, Encoding.UTF8, Encoding.Unicode.GetBytes(message));
        }

        #region xdop sendAndReceive API
        /// <summary>
        /// sends a xdopMessage and waits for its reply
        /// </summary>
        /// <param name="message">xdopMessage whichguid will be send to the device</param>
        /// <returns>The answer message</returns>
        private XDOPMessage SendAndReceive(int transportIdentifier, XDOPMessage message)
        {
            Log.Debug("Start invoke action");
            if (message == null)
            {
                throw new InvalidArgumentException("message was null");
            }
            // Disposed ids and ids that were never created get different XDOPAPIException
            // messages.
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                if (DisposedTransportIds.Contains(transportIdentifier))
                {
                    throw new XDOPAPIException("transportconnection was disposed earlier");
                }
                throw new XDOPAPIException("transportIdentifier unknown");
            }
            Connection tp = TransportParameters[transportIdentifier];
            // Only client-side connections send requests and wait for replies; device-side
            // connections send through SendXDOPMessageFromDeviceToClient.
            if (!tp.DirectionFromClientToDevice)
            {
                throw new XDOPAPIException("Send and reveive only available when client side connection");
            }
            // Taken together, these conditions refuse any non-reset request on an aborted
            // connection before waiting for the send lock; a reset on an aborted connection is
            // refused after the lock is taken.
            if (tp.Status.Status != ConnectionStatus.ConnectionStatusFlag.ConnectedToDevice &&
                tp.Status.Status != ConnectionStatus.ConnectionStatusFlag.ConnectionEstablished &&
                !(message is ResetRequestMessage) &&
                tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.ConnectionAborted)
            {
                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ConnectionWasAborted);
            }

            XDOPMessage msgResponse;
            string sendText = "";
            //no more threads allowed either to listen on incoming traffic no to send when one is sending and waiting
            //(becaus of timeout response after puringconnection)
            Log.Debug("try enter sendAndReceive lock");
            // Locks are taken in the order SyncObjectMessageSend,
            // Receive.SyncObjectMessageReceive, Receive. The first allows one request-reply
            // exchange per connection at a time; a thread that cannot get it within
            // TIMEOUTSENDQUEUE gets a ConnectionException, and the finally block releases it only
            // if it was taken.
            bool lockTaken = Monitor.TryEnter(tp.SyncObjectMessageSend, TIMEOUTSENDQUEUE);
            try
            {
                if (!lockTaken)
                {
                    throw new ConnectionException("sending timeout occured!");
                }
                if (tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.ConnectionAborted)
                {
                    throw new ConnectionException("Connection Aborted");
                }
                // Statuses other than ConnectedToDevice and ConnectionEstablished, such as
                // ConnectionDisturbed after a timeout, allow only a reset; PurgeConnection relies
                // on this to send its reset while the status is PurgingConnection.
                if (tp.Status.Status != ConnectionStatus.ConnectionStatusFlag.ConnectedToDevice && tp.Status.Status != ConnectionStatus.ConnectionStatusFlag.ConnectionEstablished && !(message is ResetRequestMessage))
                {
                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ConnectionNeedsReset, "Connection needs a reset first!");
                }
                Log.Debug("try enter sendAndReceive lock receive.syncobjectMessageReceive");
                lock (tp.Receive.SyncObjectMessageReceive)
                {
                    if (tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.ConnectionAborted)
                    {
                        throw new ConnectionException("Connection aborted");
                    }
                    // If an earlier exchange was cut off by a thread abort and no reply came, that
                    // reply may still arrive, so the call first waits out the rest of its
                    // GeneralTimeout. Example: a timeout of 3000 ms with the last send 1200 ms ago
                    // gives a wait of up to 1800 ms, which a pulse can end early.
                    if (tp.Status.SendAndReceiveWasAbortedBefore && tp.Receive.CurrentMessageResponse == null)
                    {
                        double remainingTimeout = (tp.MyProtocolParameter.GeneralTimeout - (DateTime.Now.Subtract(tp.Status.LastMessageSent)).TotalMilliseconds);
                        if (remainingTimeout > 0)
                        {
                            Monitor.Wait(tp.Receive.SyncObjectMessageReceive, (int)remainingTimeout);//wait until the time is over
                        }
                        if (tp.disposed)
                        {
                            throw new ConnectionException("Connection disposed");
                        }
                    }
                    tp.Status.SendAndReceiveWasAbortedBefore = false;
                    bool response = false;
                    int retrycount = 0;
                    // The loop sends the request at most CountRetrySend + 1 times; with
                    // CountRetrySend 2, up to three sends. It ends through the break after a
                    // reply, through an exception, or when the count runs out.
                    while (retrycount < tp.MyProtocolParameter.CountRetrySend + 1)
                    {
                        retrycount++;
                        if (response)
                        {
                            break;//if response was received -> break
                        }
                        try
                        {
                            // Each turn serializes the message again and adds the checksum when
                            // the connection uses one.
                            sendText = message.ToString(tp.MyProtocolParameter.SendDefaultIndices);
                            if (tp.MyProtocolParameter.UseChecksum)
                            {
                                XDOPMessage.AddChecksum(ref sendText);
                            }
                            byte[] messagebytes = GetUTF8Bytes(sendText);
                            // A MaxRequestLength of -1 means no limit; otherwise a request larger
                            // than the limit after UTF-8 encoding fails before anything is sent.
                            if (tp.MaxRequestLength != -1 && messagebytes.Length > tp.MaxRequestLength)
                            {
                                throw new XDOPAPIException(XDOPAPIException.ErrorCodes.MessageSizeToBig);
                            }
                            // Clearing the stored reply before sending is what lets the wait below
                            // tell a new reply from one left over from an earlier exchange.
                            tp.Receive.CurrentMessageResponse = null;//loesche alte antwort
                            Log.Debug("try enter sendAndReceive lock tp.receive");
                            lock (tp.Receive)
                            {
                                Log.Debug("actual send");
                                tp.Xdopcom.Send(messagebytes);
                                // This send time is what the wait after an aborted exchange
                                // measures from.
                                tp.Status.LastMessageSent = DateTime.Now;
                                lock (tp.Receive.lockLogger)
                                {
                                    Notify(new string[] { "traffic", tp.TransportIdentifier.ToString(), "send" }, Encoding.Convert(Encoding.Unicode, Encoding.UTF8, Encoding.Unicode.GetBytes(sendText)), transportIdentifier);
                                    DiagLog.Debug(System.Windows.Forms.Application.ProductName + ";" + tp.TransportIdentifier.ToString() + ";0;" + sendText);
                                }
                                Log.Debug("Message send: " + sendText + " on id: " + transportIdentifier);
                            }
                        }
                        catch (XDOPAPIException e)
                        {
                            Log.Error("Send and receive failed: ", e);
                            // API errors such as an oversize message are rethrown without changing
                            // the connection status.
                            throw e;
                        }
                        catch (ThreadAbortException exception)
                        {
                            Log.Error("Send and Receive Thread was aborted. Now next send must wait for answer.");
                            // A thread abort leaves the connection open but sets the flag, so the
                            // next call first waits for the late reply.
                            tp.Status.SendAndReceiveWasAbortedBefore = true;
                            throw exception;
                        }
                        catch (Exception exception)
                        {
                            Log.Error("Send and receive failed: ", exception);
                            // Any other send failure is treated as a broken transport: the
                            // connection is marked aborted and disposed, and the caller gets a
                            // ConnectionException that wraps the cause.
                            tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectionAborted;
                            DisposeTransportObject(tp.TransportIdentifier);
                            throw new ConnectionException("Couldn't send Message", exception);
                        }
                        // Root description requests use RootDescriptionTimeout, and device
                        // description requests use ServiceDescriptionTimeout. Service description
                        // requests take it only when it is larger: general 2000 ms and service
                        // 5000 ms give 5000, general 8000 ms keeps 8000.
                        int timeout = tp.MyProtocolParameter.GeneralTimeout; //default value
                        if (message is RootDescriptionRequestMessage)
                        {
                            timeout = tp.MyProtocolParameter.RootDescriptionTimeout;
                        }
                        else if (message is DeviceDescriptionRequestMessage || (message is ServiceDescriptionRequestMessage && timeout < tp.MyProtocolParameter.ServiceDescriptionTimeout))
                        {
                            timeout = tp.MyProtocolParameter.ServiceDescriptionTimeout;
                        }
                        try
                        {
                            if (tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.ConnectionAborted)
                            {
                                throw new ConnectionException("Connection was aborted");
                            }
                            // Waiting releases the receiver monitor so a reply can be stored and
                            // the waiter pulsed. On a timeout with no reply, non-description
                            // requests retry while turns remain; the last timeout marks the
                            // connection ConnectionDisturbed and throws. Description requests are
                            // not retried.
                            if (!Monitor.Wait(tp.Receive.SyncObjectMessageReceive, timeout))
                            {
                                if (tp.disposed)
                                {
                                    throw new ConnectionException("Connection aborted");
                                }
                                if (tp.Receive.CurrentMessageResponse == null) //if nothing was received
                                {
                                    response = false;//ensure next turn of retrycount loop
                                    if (!(message is DescriptionRequestMessage) && retrycount < tp.MyProtocolParameter.CountRetrySend + 1)
                                    {
                                        continue;//retry
                                    }//if no more retry then noresponsereceived -> timeout response
                                    if (tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.ConnectionAborted)
                                    {
                                        throw new ConnectionException("Connection was aborted");
                                    }
                                    tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectionDisturbed;
                                    throw new ConnectionException(ConnectionException.ErrorCodes.ConnectionTimeoutOccured, "Timeout occured! Please Reset Connection! Send Message: " + message.ToString(tp.MyProtocolParameter.SendDefaultIndices));
                                }
                            }
                            // When a pulse arrives without a reply, the request is retried the
                            // same way; description requests and the last turn leave the loop and
                            // are handled by the check after it.
                            if (tp.Receive.CurrentMessageResponse == null) //if nothing was received
                            {
                                response = false;//ensure next turn of retrycount loop
                                if (!(message is DescriptionRequestMessage) && retrycount < tp.MyProtocolParameter.CountRetrySend + 1)
                                {
                                    continue;//retry
                                }
                            }
                            break; //response wasnt null -> response received
                        }
                        catch (ThreadAbortException exception)
                        {
                            tp.Status.SendAndReceiveWasAbortedBefore = true;
                            throw exception;
                        }
                    }
                }

                //if reply is null after all awaiting time is over and all retries perfomred
                if (tp.Receive.CurrentMessageResponse == null)
                {
                    lock (TransportParameters)
                    {
                        if (tp.Status.Status != ConnectionStatus.ConnectionStatusFlag.ConnectionAborted)
                        {
                            tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectionDisturbed;
                        }
                    }
                    throw new ConnectionException(ConnectionException.ErrorCodes.ConnectionTimeoutOccured, "No response received! Send Message: " + message.ToString(tp.MyProtocolParameter.SendDefaultIndices));
                }
                msgResponse = tp.Receive.CurrentMessageResponse;
            }//end try
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(tp.SyncObjectMessageSend);
                }
            }
            Log.Debug("after receiving reply");

            // Reply types are matched by exact class name. Only these three get special handling;
            // any other reply goes on to the request check below.
            switch (msgResponse.GetType().Name)
            {
                case "RejectedResponseMessage":
                    // Each rejection increments the request's counter and sends it again through
                    // this method, after the send lock was released. Once the counter passes 5, or
                    // if the resend fails in any way, a RejectedMessageException carries this
                    // rejection's text and its code when that parses as an integer.
                    RejectedResponseMessage response = (RejectedResponseMessage)msgResponse;
                    Log.Error("Rejected Message (Code: " + response.ErrorCode + ", '" + response.ErrorText + "') responded to:" + sendText);
                    Log.Info("Trying to send request once more");
                    try
                    {
                        message.CountTrySendAndReceive++;
                        if (message.CountTrySendAndReceive > 5)
                        {
                            Log.Error("sending failed after 5 rejected messages.");
                            int code;
                            if (Int32.TryParse(response.ErrorCode, out code))
                            {
                                throw new RejectedMessageException(code, response.ErrorText);
                            }
                            throw new RejectedMessageException(response.ErrorText);
                        }
                        XDOPMessage responsemsg = this.SendAndReceive(transportIdentifier, message);
                        return responsemsg;
                    }
                    catch (Exception exception)
                    {
                        Log.Error("sending second time failed: ", exception);
                        int errorCode;
                        if (Int32.TryParse(response.ErrorCode, out errorCode))
                        {
                            throw new RejectedMessageException(errorCode, response.ErrorText);
                        }
                        throw new RejectedMessageException(response.ErrorText);
                    }
                case "TimeoutResponseMessage":
                    // CancelWaitForResponse stores this message type as the reply, so a cancelled
                    // wait ends here.
                    throw new CancelWaitingException();
                case "ErrorResponseMessage":
                    Log.Error("error in sendAndReceive: " + ((ErrorResponseMessage)msgResponse).ErrorCode
                        + " , " + ((ErrorResponseMessage)msgResponse).ErrorText);
                    // The device's error code is parsed as an integer and passed, with the error
                    // text and the sent message, in an XDOPDeviceException.
                    throw new XDOPDeviceException("Device send error response", Int32.Parse(((ErrorResponseMessage)msgResponse).ErrorCode), ((ErrorResponseMessage)msgResponse).ErrorText, sendText);
                default:
                    break;
            }
            // The reply must match the request type and, where the messages carry them, its
            // indices. Example: a QueryResponseMessage for variable 4 answering a request for
            // variable 3 throws ReplyWrongIndices. A request type not listed here throws
            // SendTypeNotFound even though its reply has arrived.
            switch (message.GetType().Name)
            {
                case "ResetRequestMessage":
                    if (!(msgResponse is ResetResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    break;
                case "ActionRequestMessage":
                    if (!(msgResponse is ActionResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    if (((ActionResponseMessage)msgResponse).ActionIndex != ((ActionRequestMessage)message).ActionIndex)
                    {
                        throw new XDOPAPIException("ActionIndex from reply doesn't match to request");
                    }
                    break;
                case "UpdateRequestMessage":
                    if (!(msgResponse is UpdateResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    if (((UpdateResponseMessage)msgResponse).MainIndex != ((UpdateRequestMessage)message).VariableIndex)
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyWrongIndices);
                    }
                    break;
                case "QueryRequestMessage":
                    if (!(msgResponse is QueryResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    if (((QueryResponseMessage)msgResponse).VariableIndex != ((QueryRequestMessage)message).VariableIndex)
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyWrongIndices);
                    }
                    break;
                case "SubscriptionRequestMessage":
                    if (!(msgResponse is SubscriptionResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    if (((SubscriptionResponseMessage)msgResponse).DeviceIndex != ((SubscriptionRequestMessage)message).DeviceIndex)
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyWrongIndices);
                    }
                    if (((SubscriptionResponseMessage)msgResponse).ServiceIndex != ((SubscriptionRequestMessage)message).ServiceIndex)
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyWrongIndices);
                    }
                    break;
                case "RootDescriptionRequestMessage":
                    if (!(msgResponse is RootDescriptionResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    break;
                case "DeviceDescriptionRequestMessage":
                    if (!(msgResponse is DeviceDescriptionResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    if (((DeviceDescriptionResponseMessage)msgResponse).DeviceIndex != ((DeviceDescriptionRequestMessage)message).DeviceIndex)
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyWrongIndices);
                    }
                    break;
                case "ServiceDescriptionRequestMessage":
                    if (!(msgResponse is ServiceDescriptionResponseMessage))
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyUnknown, "reply was: " + msgResponse.GetType().ToString());
                    }
                    if (((ServiceDescriptionResponseMessage)msgResponse).DeviceIndex != ((ServiceDescriptionRequestMessage)message).DeviceIndex)
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyWrongIndices);
                    }
                    if (((ServiceDescriptionResponseMessage)msgResponse).ServiceIndex != ((ServiceDescriptionRequestMessage)message).ServiceIndex)
                    {
                        throw new XDOPAPIException(XDOPAPIException.ErrorCodes.ReplyWrongIndices);
                    }
                    break;
                default:
                    throw new XDOPAPIException(XDOPAPIException.ErrorCodes.SendTypeNotFound);
            }
            return msgResponse;
        }
        #endregion sendAndReceive

        #region senddataToDevice

        /// <summary>
        /// sends a message with text string to device
        /// </summary>
        /// <param name="text">text string '(char)0x02 to indicate message start, '(char)0x03 to indicate message end</param>
        internal void SendTextToDevice(string text, int transportIdentifier, bool addChecksum)
        {
            // Sends preformatted text without waiting for a reply. No framing is added here, only
            // an optional checksum; if the checksum cannot be inserted, the call throws before
            // anything is sent.
            if (text == null)
            {
                throw new InvalidArgumentException("message was null");
            }
            if (addChecksum && !XDOPMessage.AddChecksum(ref text))
            {
                throw new InvalidArgumentException("Couldn't insert Checksum");
            }
            Connection tp = TransportParameters[transportIdentifier];
            // Uses the same send lock as SendAndReceive, so this text never goes out during a
            // request-reply exchange; the lock is released by hand on both the error and the
            // normal path.
            bool lockTaken = Monitor.TryEnter(tp.SyncObjectMessageSend, TIMEOUTSENDQUEUE);
            if (!lockTaken)
            {
                throw new ConnectionException("sending Timeout occured!");
            }

            lock (tp.Receive)
            {
                try
                {
                    // Code in a finally block is not interrupted by Thread.Abort, so putting the
                    // send there keeps an abort from cutting a write in half.
                    try
                    {
                    }
                    finally
                    {
                        tp.Xdopcom.Send(GetUTF8Bytes(text));
                    }
                }
                catch (Exception e)
                {
                    // A send failure marks the connection aborted but, unlike SendAndReceive, does
                    // not dispose it.
                    tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectionAborted;
                    Log.Error("Send text to device failed: ", e);
                    Monitor.Exit(tp.SyncObjectMessageSend);
                    throw e;
                }
                Monitor.Exit(tp.SyncObjectMessageSend);
                // The traffic notification reports the UTF-8 bytes, matching what went on the
                // wire.
                Notify(new string[] { "traffic", tp.TransportIdentifier.ToString(), "send" }, Encoding.Convert(Encoding.Unicode, Encoding.UTF8, Encoding.Unicode.GetBytes(text)), transportIdentifier);
            }
        }

        /// <summary>
        /// sends raw bytes to device
        /// </summary>
        internal void SendBytesToDevice(byte[] bytes, int transportIdentifier)
        {
            // Uses the same locking and abort-proof send as SendTextToDevice, with the bytes
            // passed through unchanged and no checksum.
            if (bytes == null)
            {
                throw new InvalidArgumentException("bytes was null");
            }
            Connection tp = TransportParameters[transportIdentifier];
            bool lockTaken = Monitor.TryEnter(tp.SyncObjectMessageSend, TIMEOUTSENDQUEUE);
            if (!lockTaken)
            {
                throw new ConnectionException("sending Timeout occured!");
            }

            lock (tp.Receive)
            {
                try
                {
                    try
                    {
                    }
                    finally
                    {
                        tp.Xdopcom.Send(bytes);
                    }
                }
                catch (Exception e)
                {
                    tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectionAborted;
                    Log.Error("Send text to device failed: ", e);
                    Monitor.Exit(tp.SyncObjectMessageSend);
                    throw e;
                }
                Monitor.Exit(tp.SyncObjectMessageSend);
                Notify(new string[] { "traffic", tp.TransportIdentifier.ToString(), "send" }, bytes, transportIdentifier);
            }
        }


        internal void SendXDOPMessageFromDeviceToClient(int transportIdentifier, XDOPMessage message)
        {
            // Sends a message from the device side of a connection without waiting for a reply.
            // Every exception, including invalid arguments and send failures, is caught by the
            // outer handler and dropped, so callers see no failure; a send failure still aborts
            // and disposes the connection.
            try
            {
                if (message == null)
                {
                    throw new InvalidArgumentException("message was null");
                }
                if (!TransportParameters.ContainsKey(transportIdentifier))
                {
                    if (DisposedTransportIds.Contains(transportIdentifier))
                    {
                        throw new XDOPAPIException("transportconnection was disposed earlier");
                    }
                    throw new XDOPAPIException("transportIdentifier unknown");
                }
                Connection tp = TransportParameters[transportIdentifier];
                // Only device-side connections may send from here; client-side ones send requests
                // through SendAndReceive.
                if (tp.DirectionFromClientToDevice)
                {
                    throw new XDOPAPIException("Connection is from client to device. Sending events not supported");
                }
                string sendText;
                bool lockTaken = Monitor.TryEnter(tp.SyncObjectMessageSend, TIMEOUTSENDQUEUE);
                if (!lockTaken)
                {
                    throw new ConnectionException("sending timeout occured!");
                }
                try
                {
                    sendText = message.ToString(tp.MyProtocolParameter.SendDefaultIndices);
                    if (tp.MyProtocolParameter.UseChecksum)
                    {
                        XDOPMessage.AddChecksum(ref sendText);
                    }
                    // Any stored reply is cleared before sending, as in SendAndReceive.
                    tp.Receive.CurrentMessageResponse = null;//loesche alte antwort
                    lock (tp.Receive)
                    {
                        try
                        {
                        }
                        finally
                        {
                            // The send sits in a finally block for the same reason as in
                            // SendTextToDevice.
                            tp.Xdopcom.Send(GetUTF8Bytes(sendText));
                        }
                        tp.Status.LastMessageSent = DateTime.Now;
                        Log.Debug("Message send: " + sendText + "on id: " + transportIdentifier);
                        Notify(new string[] { "traffic", tp.TransportIdentifier.ToString(), "send" }, GetUTF8Bytes(sendText), transportIdentifier);
                    }
                }
                catch (ThreadAbortException exception)
                {
                    Log.Error("Send and Receive Thread was aborted. Now next send must wait for answer.");
                    tp.Status.SendAndReceiveWasAbortedBefore = true;
                    throw exception;
                }
                catch (Exception exception)
                {
                    Log.Error("Send and receive failed: ", exception);
                    tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectionAborted;
                    DisposeTransportObject(tp.TransportIdentifier);
                    throw new ConnectionException("Couldn't send Message", exception);
                }
                finally
                {
                    Monitor.Exit(tp.SyncObjectMessageSend);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion senddataToDevice

        internal void CancelWaitForResponse(int transportIdentifier)
        {
            // Ends a pending SendAndReceive early: a TimeoutResponseMessage is stored as the reply
            // and every waiter on the receiver monitor is woken, which makes that call throw
            // CancelWaitingException. When no call is waiting, the stored message stays until the
            // next exchange clears it before sending.
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                throw new InvalidArgumentException("transportIdentifier unknown");
            }
            Connection tp = TransportParameters[transportIdentifier];
            tp.Receive.CurrentMessageResponse = new TimeoutResponseMessage();
            lock (tp.Receive.SyncObjectMessageReceive)
            {
                Monitor.PulseAll(tp.Receive.SyncObjectMessageReceive);
            }
        }

        internal void ResetConnection(int transportIdentifier)
        {
            // Sends a reset and discards the reply, though SendAndReceive still checks that it is
            // a ResetResponseMessage.
            XDOPMessage message = new ResetRequestMessage(null);
            SendAndReceive(transportIdentifier, message);
        }

        internal bool PurgeConnection(int transportIdentifier, List<VendorExtension> vendorExtensionIn, out List<VendorExtension> vendorExtensionOut)
        {
            // Brings a connection back into use after a disturbance. It returns true at once when
            // the connection is already usable and throws on failure, so it never returns false.
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                throw new InvalidArgumentException("TransportId unknown");
            }
            Connection tp = TransportParameters[transportIdentifier];
            vendorExtensionOut = new List<VendorExtension>();
            if (tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.ConnectedToDevice
                || tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.ConnectionEstablished)
            {
                return true;
            }
            ConnectionStatus.ConnectionStatusFlag previousStatus = tp.Status.Status;
            // PurgingConnection is neither of the usable statuses, so SendAndReceive accepts only
            // the reset while the purge runs.
            tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.PurgingConnection;
            bool defaultIndexExpected = tp.MyProtocolParameter.SendDefaultIndices;
            // The reset is sent without default indices. The caller's setting is put back once the
            // exchange ends.
            tp.MyProtocolParameter.SendDefaultIndices = false;
            XDOPMessage message = new ResetRequestMessage(vendorExtensionIn);
            XDOPMessage response;
            try
            {
                response = SendAndReceive(transportIdentifier, message);
            }
            catch (Exception)
            {
                // The earlier status is restored only if SendAndReceive left PurgingConnection in
                // place; a status it set itself, such as ConnectionAborted or ConnectionDisturbed,
                // is kept.
                if (tp.Status.Status == ConnectionStatus.ConnectionStatusFlag.PurgingConnection)
                {
                    tp.Status.Status = previousStatus;
                }
                throw;
            }
            finally
            {
                tp.MyProtocolParameter.SendDefaultIndices = defaultIndexExpected;
            }
            vendorExtensionOut = response.VendorExtensions;
            lock (TransportParameters)
            {
                // A successful reset makes the connection usable for all request types again.
                tp.Status.Status = ConnectionStatus.ConnectionStatusFlag.ConnectedToDevice;
            }

            // When callbacks are registered, the subscription is renewed with a subscribe request
            // for device 0 and service 0, sent with the restored default-index setting; a failure
            // here propagates even though the reset succeeded.
            if (tp.Subscriptions != null && tp.Subscriptions.Count > 0)
            {
                XDOPMessage msg = new SubscriptionRequestMessage(0, 0, true, new List<VendorExtension>());
                SendAndReceive(transportIdentifier, msg);
            }
            return true;
        }

        internal void SetConnectionAborted(int transportIdentifier, ConnectionStatus.ConnectionStatusFlag newstatus)
        {
            // Sets any status on the connection; only ConnectionAborted also disposes it, after
            // which the id counts as disposed.
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                throw new XDOPAPIException("transportIdentifier unknown");
            }

            Connection tp = TransportParameters[transportIdentifier];
            tp.Status.Status = newstatus;
            if (newstatus == ConnectionStatus.ConnectionStatusFlag.ConnectionAborted)
            {
                DisposeTransportObject(transportIdentifier);
            }
        }

        internal ITransportObject GetTransportObject(int transportIdentifier)
        {
            // Disposed ids and ids that were never created get different messages, as in
            // SendAndReceive.
            if (!TransportParameters.ContainsKey(transportIdentifier))
            {
                if (DisposedTransportIds.Contains(transportIdentifier))
                {
                    throw new XDOPAPIException("transportconnection was disposed earlier");
                }
                throw new XDOPAPIException("transportIdentifier unknown");
            }
            Connection connection = TransportParameters[transportIdentifier];
            return connection.Xdopcom;
        }

        internal int GetTransportId(ITransportObject transportObject)
        {
            // Matches by Equals alone, without the type check CreateNewConnection adds; returns -1
            // when no connection wraps the object.
            lock (TransportParameters)
            {
                foreach (Connection item in TransportParameters.Values)
                {
                    if (item.Xdopcom.Equals(transportObject))
                    {
                        return item.TransportIdentifier;
                    }
                }
            }
            return -1;
        }

        internal Receiver GetReceiver(int connectionId)
        {
            Receiver end;
            // Returns null instead of throwing for an unknown id; the lookup runs under the map's
            // lock.
            lock (TransportParameters)
            {
                if (TransportParameters.ContainsKey(connectionId))
                {
                    end = TransportParameters[connectionId].Receive;
                }
                else
                {
                    end = null;
                }
            }
            return end;
        }

        internal int[] GetAvailableConnections()
        {
            // Copies the current ids into an array in the dictionary's enumeration order.
            int[] ids = new int[this.TransportParameters.Count];
            int i = 0;
            foreach (int id in TransportParameters.Keys)
            {
                ids[i] = id;
                i++;
            }
            return ids;
        }
        internal ProtocolParameter GetProtocolParameter(int transportid)
        {
            // Disposed ids and ids that were never created get different messages, as in
            // SendAndReceive.
            if (!TransportParameters.ContainsKey(transportid))
            {
                if (DisposedTransportIds.Contains(transportid))
                {
                    throw new XDOPAPIException("transportconnection was disposed earlier");
                }
                throw new XDOPAPIException("transportIdentifier unknown");
            }
            Connection con = TransportParameters[transportid];
            return con.MyProtocolParameter;
        }
    }

}
