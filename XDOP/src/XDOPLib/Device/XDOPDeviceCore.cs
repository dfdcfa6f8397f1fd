using System;
using System.Collections.Generic;
using XDOP.DataTypes;
using XDOP;
using log4net;
using System.Threading;

namespace XDOPLib.Device
{
    using Argument = XDOP.Argument;

    /// <summary>
    /// This is the base class for a service server. A subclass supplies the descriptions and
    /// handles queries, updates and actions, while this class runs the receive loop and keeps
    /// subscription state for its one connection.
    /// </summary>
    public abstract class XDOPDeviceCore
    {
        /// <summary>
        /// Each entry is a (device index, service index) pair. The shown code never adds the same
        /// pair twice.
        /// </summary>
        private List<KeyValuePair<int, int>> Subscriptions = new List<KeyValuePair<int,int>>();
        private Dictionary<int, Dictionary<int, ServiceDescription>> MyServices;
        private Dictionary<int, DeviceDescription> MyDevices;
        /// <summary>
        /// Event counters are static, so every instance in the process shares them. The key is
        /// device and service index joined with no separator, so device 1 with service 12 and
        /// device 11 with service 2 both use "112".
        /// </summary>
        private static Dictionary<String, int> CountEvents = new Dictionary<String, int>();
        private bool Abort = false; //Steuervariable zum Beenden des separaten Netzwerkthreads
        private int ConId; //Verbindungsnummer zur Identifizierung der XDOP-Verbindung
        private Thread MyThread; //Netzwerkthread

        private ITransportObject MyXDOPCom;
        private ProtocolParameter MyProtocolParameter;
        private bool MyStopWasIntended = false;

        /// <summary>
        /// provides the service description of a service in XML format
        /// </summary>
        /// <param name="deviceIndex">the device index</param>
        /// <param name="Serviceindex">the service index</param>
        /// <returns>service description as XML string</returns>
        protected abstract string GetServiceDescriptionString(int deviceIndex, int Serviceindex);

        /// <summary>
        /// provides the device description of a device in XML format
        /// </summary>
        /// <param name="deviceIndex">device index</param>
        /// <returns>device description as XML string</returns>
        protected abstract string GetDeviceDescriptionString(int deviceIndex);

        /// <summary>
        /// provides the number of devices shared
        /// </summary>
        /// <returns>number of devices</returns>
        protected abstract int GetDeviceCount();

        /// <summary>
        /// provides the number of services of a device
        /// </summary>
        /// <param name="deviceIndex">device index</param>
        /// <returns>number of services</returns>

        protected abstract int GetServiceCount(int deviceIndex);

        /// <summary>
        /// provides the root description of a service server in XML format
        /// </summary>
        /// <returns>XML string</returns>
        protected abstract string GetRootDescriptionString();

        /// <summary>
        /// processes an Action message
        /// </summary>
        /// <param name="actionindex">target action</param>
        /// <param name="serviceindex">target service</param>
        /// <param name="deviceindex">target device</param>
        /// <param name="inargs">assigned input arguments</param>
        /// <param name="outargs">output argument to return back in response message (should be instantiated but list can be left empty)</param>
        protected abstract void ProcessActionMessage(int actionindex, int serviceindex, int deviceindex, List<Argument> inargs, ref List<Argument> outargs);

        /// <summary>
        /// processes a query message
        /// </summary>
        /// <param name="varIndex">target variable</param>
        /// <param name="serviceindex">target service</param>
        /// <param name="deviceindex">target device</param>
        /// <param name="result">variable value to return back in response message (should not be null, can be left empty)</param>
        protected abstract void ProcessQueryMessage(int varIndex, int serviceindex, int deviceindex, ref string result);

        /// <summary>
        /// processes an update message
        /// </summary>
        /// <param name="varIndex">target variable</param>
        /// <param name="serviceindex">target service</param>
        /// <param name="deviceindex">target device</param>
        /// <param name="newValue">new variable value</param>
        protected abstract void ProcessUpdateVariableMessage(int varIndex, int serviceindex, int deviceindex, string newValue);

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="xdopcom">transport object</param>
        public XDOPDeviceCore(ITransportObject xdopcom)
        {
            MyXDOPCom = xdopcom;
            this.MyServices = new Dictionary<int, Dictionary<int, ServiceDescription>>();
            this.MyDevices = new Dictionary<int, DeviceDescription>();
        }

        /// <summary>
        /// starts the device and thus the service server.
        /// </summary>
        /// <param name="protocolParameter">protocol parameters of the connection</param>
        public virtual void Start(ProtocolParameter protocolParameter)
        {
            MyDevices.Clear();
            MyServices.Clear();
            int deviceCount = GetDeviceCount();
            for(int i = 0; i < deviceCount; i++)
            {
                // Descriptions are rebuilt on every Start by wrapping the subclass's XML in a
                // response frame and parsing it. Malformed XML fails here, before any connection
                // is opened.
                MyDevices.Add(i, (DeviceDescription)DeviceDescription.MakeDescription((DescriptionResponseMessage)DeviceDescriptionResponseMessage.makeMessage("*D1:\r\n" + GetDeviceDescriptionString(i) + "\r\n*Z"), protocolParameter));
                int serviceCount = GetServiceCount(i);
                for (int k = 0; k < serviceCount; k++)
                {
                    // The inner dictionary is only created once a device has at least one service.
                    // A device with no services gets no entry in MyServices.
                    if (k == 0)
                    {
                        MyServices.Add(i, new Dictionary<int, ServiceDescription>());
                    }
                    MyServices[i].Add(k, (ServiceDescription)ServiceDescription.MakeDescription((ServiceDescriptionResponseMessage)ServiceDescriptionResponseMessage.makeMessage("*D1d" + k + "s" + i + ":\r\n" + GetServiceDescriptionString(i, k) + "\r\n*Z"), protocolParameter.DescriptionType));
                }
            }

            this.MyProtocolParameter = protocolParameter;
            MyStopWasIntended = false;
            // The connection and thread are created only when no thread is running, so calling
            // Start again just reloads the descriptions.
            if (MyThread == null)
            {
                bool protocolStarted;

                ConId = ProtocolEngine.GetInstance().CreateNewConnection(MyXDOPCom, out protocolStarted, protocolParameter, false);
                ProtocolEngine.GetInstance().GetConnectionStatus(ConId).ConnectionStatusFlagChanged += new ConnectionStatus.ConnectionStatusFlagChangedHandler(XDOPDeviceCore_ConnectionStatusFlagChanged);
                Abort = false;
                MyThread = new Thread(new ThreadStart(this.DoKommunikation));
                MyThread.Start();
            }
        }

        private void XDOPDeviceCore_ConnectionStatusFlagChanged(ConnectionStatus connectionStatus, ConnectionStatus.ConnectionStatusFlag newStatus)
        {
            // An abort that was not requested through Stop(true) triggers an automatic restart
            // with the last parameters, on the thread that raised the event.
            if ((newStatus == ConnectionStatus.ConnectionStatusFlag.ConnectionAborted) && (!MyStopWasIntended))
            {
                Stop(false);
                Start(MyProtocolParameter);
            }
        }

        /// <summary>
        /// disposes the device. service server cannot be restarted after that.
        /// </summary>
        public virtual void Dispose()
        {
            Stop(true);
        }

        /// <summary>
        /// stops the service server
        /// </summary>
        /// <param name="stopintended">true if the transport object should be disposed, false if restart is intended</param>
        public virtual void Stop(bool stopintended)
        {
            MyStopWasIntended = stopintended;
            if (MyThread != null)
            {
                Abort = true;
                // This waits for the receive loop to notice Abort. The loop checks it at least
                // every 500 ms while idle, but not while a handler is running.
                while (MyThread.IsAlive)
                {
                    Thread.Sleep(200);
                }
                MyThread = null;
            }
            // The transport is disposed even on a restart, and even when no thread ever ran.
            ProtocolEngine.GetInstance().DisposeTransportObject(ConId);
        }

        private void DoKommunikation()
        {
            Receiver receiver = ProtocolEngine.GetInstance().GetReceiver(ConId);
            while (!Abort)
            {
                XDOPMessage msg = null;
                lock (receiver.SyncObjectMessageReceive)
                {
                    // The wait happens under the receiver lock. The queue is also read under the
                    // lock, and a wake-up with an empty queue starts the loop again.
                    if (receiver.CurrentMessageRequests.Count <= 0)
                    {
                        //Warten bis eine Nachricht empfangen wurde
                        while (!Monitor.Wait(receiver.SyncObjectMessageReceive, 500))
                        {
                            if (Abort)
                            {
                                //kein Signall kommt mehr -> Empfangsthread soll beendet werden
                                return;
                            }
                        }
                    }

                    //Nachricht aus der Datenstruktur holen
                    if (receiver.CurrentMessageRequests.Count > 0)
                    {
                        msg = receiver.CurrentMessageRequests.Dequeue();
                    }
                }
                if (msg == null)
                {
                    continue;
                }

                XDOPMessage returnMessage = null;

                if (msg is ServiceDescriptionRequestMessage)
                {
                    returnMessage = new ServiceDescriptionResponseMessage(GetServiceDescriptionString(((ServiceDescriptionRequestMessage)msg).DeviceIndex, ((ServiceDescriptionRequestMessage)msg).ServiceIndex), ((ServiceDescriptionRequestMessage)msg).ServiceIndex, ((ServiceDescriptionRequestMessage)msg).DeviceIndex, null);
                }

                else if (msg is DeviceDescriptionRequestMessage)
                {
                    returnMessage = new DeviceDescriptionResponseMessage(((DeviceDescriptionRequestMessage)msg).DeviceIndex, GetDeviceDescriptionString(((DeviceDescriptionRequestMessage)msg).DeviceIndex), null);
                }

                else if (msg is RootDescriptionRequestMessage)
                {
                    returnMessage = new RootDescriptionResponseMessage(GetRootDescriptionString(), null);
                }

                else if (msg is SubscriptionRequestMessage)
                {
                    // The found flag makes subscribing twice a no-op, and unsubscribing something
                    // that is not subscribed also does nothing.
                    bool found = false;
                    foreach (KeyValuePair<int, int> kvp in Subscriptions)
                    {
                        if (kvp.Key == ((SubscriptionRequestMessage)msg).DeviceIndex && kvp.Value == ((SubscriptionRequestMessage)msg).ServiceIndex)
                        {
                            found = true;
                        }
                    }
                    if (!found && ((SubscriptionRequestMessage)msg).Subscribe)
                    {
                        Subscriptions.Add(new KeyValuePair<int, int>(((SubscriptionRequestMessage)msg).DeviceIndex, ((SubscriptionRequestMessage)msg).ServiceIndex));
                    }
                    else if (found && !((SubscriptionRequestMessage)msg).Subscribe)
                    {
                        Subscriptions.Remove(new KeyValuePair<int, int>(((SubscriptionRequestMessage)msg).DeviceIndex, ((SubscriptionRequestMessage)msg).ServiceIndex));
                    }
                    returnMessage = new SubscriptionResponseMessage(((SubscriptionRequestMessage)msg).ServiceIndex, ((SubscriptionRequestMessage)msg).DeviceIndex, (((SubscriptionRequestMessage)msg).Subscribe ? 1 : 0), null);
                    // Any subscription request, including an unsubscribe, resets this service's
                    // event counter to 0.
                    String tmp = ((SubscriptionRequestMessage)msg).DeviceIndex + "" + ((SubscriptionRequestMessage)msg).ServiceIndex;
                    lock (CountEvents)
                    {
                        if (CountEvents.ContainsKey(tmp + ""))
                        {
                            CountEvents.Remove(tmp + "");
                        }
                        CountEvents.Add(tmp + "", 0);
                    }
                }

                else if (msg is ResetRequestMessage)
                {
                    // Reset clears the subscriptions but leaves the event counters as they are.
                    Subscriptions.Clear();
                    returnMessage = new ResetResponseMessage(null);
                }

                else if (msg is ActionRequestMessage)
                {
                    List<Argument> outargs = new List<Argument> { };
                    try
                    {
                        ProcessActionMessage(((ActionRequestMessage)msg).ActionIndex, ((ActionRequestMessage)msg).ServiceIndex, ((ActionRequestMessage)msg).DeviceIndex, ((ActionRequestMessage)msg).InArgs, ref outargs);
                    }
                    catch (XDOPDeviceException xde)
                    {
                        ProtocolEngine.GetInstance().SendXDOPMessageFromDeviceToClient(ConId, new ErrorResponseMessage(((ActionRequestMessage)msg).ServiceIndex, ((ActionRequestMessage)msg).DeviceIndex, xde.ErrorCode.ToString(), xde.ErrorDescription, null, 'A', ((ActionRequestMessage)msg).ActionIndex));
                        // A device exception sends an error response at once and skips the normal
                        // reply. Any other exception ends the receive thread.
                        continue;
                    }
                    returnMessage = new ActionResponseMessage(((ActionRequestMessage)msg).ServiceIndex, ((ActionRequestMessage)msg).DeviceIndex, ((ActionRequestMessage)msg).ActionIndex, outargs, null);
                }

                else if (msg is UpdateRequestMessage)
                {
                    try
                    {
                        ProcessUpdateVariableMessage(((UpdateRequestMessage)msg).VariableIndex, ((UpdateRequestMessage)msg).ServiceIndex, ((UpdateRequestMessage)msg).DeviceIndex, ((UpdateRequestMessage)msg).VariableWert);
                    }
                    catch (XDOPDeviceException xde)
                    {
                        ProtocolEngine.GetInstance().SendXDOPMessageFromDeviceToClient(ConId, new ErrorResponseMessage(((UpdateRequestMessage)msg).ServiceIndex, ((UpdateRequestMessage)msg).DeviceIndex, xde.ErrorCode.ToString(), xde.ErrorDescription, null, 'U', ((UpdateRequestMessage)msg).VariableIndex));
                        continue;
                    }
                    returnMessage = new UpdateResponseMessage(((UpdateRequestMessage)msg).ServiceIndex, ((UpdateRequestMessage)msg).DeviceIndex, ((UpdateRequestMessage)msg).VariableIndex, null);
                }

                else if (msg is QueryRequestMessage)
                {
                    string s = "";
                    try
                    {
                        ProcessQueryMessage(((QueryRequestMessage)msg).VariableIndex, ((QueryRequestMessage)msg).ServiceIndex, ((QueryRequestMessage)msg).DeviceIndex, ref s);
                    }
                    catch (XDOPDeviceException xde)
                    {
                        ProtocolEngine.GetInstance().SendXDOPMessageFromDeviceToClient(ConId, new ErrorResponseMessage(((QueryRequestMessage)msg).ServiceIndex, ((QueryRequestMessage)msg).DeviceIndex, xde.ErrorCode.ToString(), xde.ErrorDescription, null, 'Q', ((QueryRequestMessage)msg).VariableIndex));
                        continue;
                    }
                    returnMessage = new QueryResponseMessage(((QueryRequestMessage)msg).VariableIndex, s, ((QueryRequestMessage)msg).ServiceIndex, ((QueryRequestMessage)msg).DeviceIndex, null);
                }

                else
                {
                    // Unknown request types are answered with an invalid-message reply rather than
                    // dropped.
                    returnMessage = InvalidMessageMessage.makeMessage("Error in Request", "Request not known");
                }

                ProtocolEngine.GetInstance().SendXDOPMessageFromDeviceToClient(ConId, returnMessage);
            }
        }

        /// <summary>
        /// sends a text message back to the client without non XDOP/*I message processing
        /// </summary>
        /// <param name="text">text message</param>
        /// <param name="addChecksum">determines wether a checksum should be added</param>
        public void SendTextToClient(String text, bool addChecksum)
        {
            ProtocolEngine.GetInstance().SendTextToDevice(text, ConId, addChecksum);
        }

        /// <summary>
        /// sends a response message back to the client that a changed event happened
        /// </summary>
        /// <param name="serviceIndex">target service</param>
        /// <param name="deviceindex">target device</param>
        /// <param name="updatedVariables">list of all update message to transmit</param>
        public void SendEventMessageToClient(int serviceIndex, int deviceindex, List<UpdatedVariable> updatedVariables)
        {
            string k = deviceindex + "" + serviceIndex;
            
            //Do not send if not subscribed
            if (!Subscriptions.Contains(new KeyValuePair<int, int>(deviceindex, serviceIndex)))
            {
                return;
            }

            int count;
            lock (CountEvents)
            {
                if (!CountEvents.ContainsKey(k))
                {
                    CountEvents.Add(k, 0);
                }

                count = CountEvents[k];

                // The counter cycles 1..9 after the first event and never returns to 0, which only a
                // new subscription sets. For example, after 8 comes 9, then 1.
                int next = (count + 1) % 10;

                if (next == 0)
                {
                    next = 1;
                }
                CountEvents.Remove(k);
                CountEvents.Add(k, next);
            }

            ConnectionStatus c = ProtocolEngine.GetInstance().GetConnectionStatus(ConId);
            // When the connection is aborted or disturbed, the event is not sent but the counter
            // still advances.
            if ((c != null) && (c.Status != ConnectionStatus.ConnectionStatusFlag.ConnectionAborted) && (c.Status != ConnectionStatus.ConnectionStatusFlag.ConnectionDisturbed))
            {
                EventMessage em = new EventMessage(updatedVariables, serviceIndex, deviceindex, null, count);
                ProtocolEngine.GetInstance().SendXDOPMessageFromDeviceToClient(ConId, em);
            }
        }
    }
}
