using System;
using System.Threading;
using System.Collections.Generic;
using XDOP.General;
using log4net;
using System.Text.RegularExpressions;
using System.Text;
using XDOPLib;
using XDOPLib.Threads;
using XDOP.DataTypes;
using System.Collections;

namespace XDOP
{
    /// <summary>
    /// Empängerklasse des Protokolles
    /// </summary>
    internal class Receiver: Subject, IDisposableThread
    {
        /* used to log the traffic */
        private static ILog DiagLog;

        /* wether we are a client or a server sided instance */
        private bool MyClientSide;
        
        /* flag wether thread should be aborted or not */
        private bool AbortThread;

        /* infrastructure for transport class */
        private ITransportObject MyIXDOPCom;

        /* if caller doesnt wanaa handle responses */
        internal bool IgnoreResponse;

        /* reader thread */
        private Thread T_Receive;

        /* lock object for Monitor statements */
        internal object SyncObjectMessageReceive;

        /* internal slot so we can get the currently received response */
        internal XDOP.DataTypes.XDOPMessage CurrentMessageResponse;

        /* internal queue for received requests */
        internal Queue<XDOP.DataTypes.XDOPMessage> CurrentMessageRequests;

        /* internal id of transportObject */
        private int TransportIdentifier;

        /**
         * ctor for this class
         * 
         * **/
        public Receiver(ITransportObject com, int transportIdentifier, bool ClientSide)
        {

            // The request queue and sync object are shared with callers, who must lock
            // SyncObjectMessageReceive to read them.
            CurrentMessageRequests = new Queue<XDOPMessage>();
            this.MyClientSide = ClientSide;

            DiagLog = GeneralSources.Logging.Logger.GetLogger("DiagLogger");

            this.MyIXDOPCom = com;
            // Created unstarted; Start runs it only once, and the thread sets T_Receive to null
            // when it fails.
            this.T_Receive = new Thread(new ThreadStart(ReadThread));
            this.SyncObjectMessageReceive = new Object();
            this.TransportIdentifier = transportIdentifier;
        }

        /// <summary>
        /// Readthread-method is thread of this class. Thread reads from port
        /// and puts responses to synchronized slot to store it for resquester
        /// or processes requests and enqueues requests for requester
        /// 
        /// every message is word-stuffed, but some messages may contain datetime
        /// which contains a '*Z' too
        /// you have to ensure, that really a full word-stuffed-message is present
        /// </summary>
        static ILog Log = GeneralSources.Logging.Logger.GetLogger(typeof(XDOP.Receiver));
        internal object lockLogger = new object();
        private void ReadThread()
        {
            try
            {
                //connectionstatus to be able to communication about active connection
                ConnectionStatus threadConnectionStatus = ProtocolEngine.GetInstance().GetConnectionStatus(TransportIdentifier);
                if (threadConnectionStatus == null)
                {
                    /* you have to use addclient before! */
                    throw new Exception("Couldn't get ConnectionStatus, id " + TransportIdentifier);
                }

                //The place where we put raw data from our stream readings
                List<byte> internalByteBuffer = new List<byte>();

                //regex to cut off the beginning of our message
                Regex r = new Regex("\\*[A-Y]");

                // Keeps running while the thread is in the Running state; a requested abort or a
                // sleep-related state change ends the loop.
                while(Thread.CurrentThread.ThreadState.Equals(ThreadState.Running))
                {
                    //check if this thread should abort
                    if (this.AbortThread)
                    {
                        /* break with end or return at the end */
                        return;
                    }
                    
                    //place where we put the message we read out of the raw input bytes
                    string rawMessage = "";

                    //search through the the current buffer to find a xdop message for possible complete messages
                    int messageEndOffset;
                    // Scans for "*Z"; a '*' as the last buffered byte is left until more data
                    // arrives. The first "*Z" in the buffer ends the message.
                    for (messageEndOffset = internalByteBuffer.IndexOf((byte)'*');
                        messageEndOffset >= 0 && messageEndOffset != internalByteBuffer.Count - 1;
                        messageEndOffset = internalByteBuffer.IndexOf((byte)'*', messageEndOffset + 1))
                    {
                        //if this is the terminating two bytes, we have found a complete message in our buffer
                        if (internalByteBuffer[messageEndOffset + 1] == (byte)'Z')
                        {
                            //copy our complete message to our rawMessage
                            rawMessage =System.Text.Encoding.UTF8.GetString(internalByteBuffer.ToArray(), 0, messageEndOffset + 2);
                            /* sometimes we got garbage at the beginning of rawMessage */
                            Match m = r.Match(rawMessage);
                            // Bytes before the first "*A" to "*Y" tag are thrown away as garbage.
                            if (m.Success)
                            {
                                rawMessage = rawMessage.Substring(m.Index);
                            }
                            //remove the complete message from our internal buffer
                            internalByteBuffer.RemoveRange(0, messageEndOffset + 2);
                            break;
                        }
                    }

                    if (rawMessage.Equals("")) // we cant seem to find a complete message anywhere here
                    {
                        //read next set of raw bytes
                        byte[] raw_data = MyIXDOPCom.Receive();
                        if (raw_data.Length == 0)
                        {
                            //no data arrived in last call, start from beginning of while(true)-loop
                            continue;
                        }
                        else
                        {
                            /* if we got data but no full xdop-message */
                            internalByteBuffer.AddRange(raw_data);
                            lock (lockLogger)
                            {
                                // Observers see raw chunks exactly as read, not framed messages.
                                Notify(new string[] { "traffic", TransportIdentifier.ToString(), "read" }, raw_data, TransportIdentifier);
                                DiagLog.Debug(System.Windows.Forms.Application.ProductName+";" + TransportIdentifier + ";1;"
                                       +System.Text.Encoding.ASCII.GetString(System.Text.Encoding.Convert(System.Text.Encoding.UTF8,  System.Text.Encoding.ASCII,  raw_data)));
                            }
                            continue; //repeat all this, to find the complete message in our internal buffer 
                        }
                    }

                    // When responses are ignored, complete messages are dropped without parsing.
                    if (IgnoreResponse == false)
                    {
                        /* if there is a complete message waiting for analyzing */

                        lock (lockLogger)
                        {
                            Log.Debug("Device Response: \"" + rawMessage + "\"");
                        }

                        

                        /* process our response/request datatypes*/
                        threadConnectionStatus.LastMessageReceived = DateTime.Now;

                        if (MyClientSide)
                        {
                            // A false return ends the thread only when parsing failed during an
                            // abort; ordinary parse errors go on as invalid messages.
                            if (DoResponseMessage(rawMessage) == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (DoRequestMessage(rawMessage) == false)
                            {
                                return;
                            }
                        }
                    }
                }//end while
            }
            catch (ThreadAbortException) {} /* requested by connection, nothing to to  */
            catch (ConnectionException e)
            {
                /* a failure occured */
                Log.Warn("Receiver: Connection was aborted: ", e);
                // An abort requested while handling a connection failure leaves the connection
                // status untouched.
                if (Thread.CurrentThread.ThreadState == ThreadState.AbortRequested)
                {
                    /* requested by server! we don't have to do anything */
                    return;
                }
                // ObjectDisposed marks the connection aborted; any other connection error marks it
                // disturbed.
                if (e.ErrorCode == ConnectionException.ErrorCodes.ObjectDisposed)
                {
                    ProtocolEngine.GetInstance().SetConnectionAborted(TransportIdentifier, ConnectionStatus.ConnectionStatusFlag.ConnectionAborted);
                }
                else
                {
                    ProtocolEngine.GetInstance().SetConnectionAborted(TransportIdentifier, ConnectionStatus.ConnectionStatusFlag.ConnectionDisturbed);
                }
                this.T_Receive = null;
            }
            catch (Exception e)
            {
                /* a failure occured */
                Log.Warn("Receiver: Connection was aborted: ", e);
                this.T_Receive = null;
            }
        }

        private bool DoResponseMessage(string message)
        {
            XDOPMessage response = null;

            try
            {
                //parse the received message
                response =  XDOPMessageFactory.createResponseMessage(message);
            }
            catch (ThreadAbortException e)
            {
                // Rethrowing resets the stack trace; the abort is re-raised by the runtime anyway.
                throw e;
            }
            catch (Exception e)
            {
                /* an error occcured */
                Log.Error("Exception: ", e);
                if (Thread.CurrentThread.ThreadState == ThreadState.AbortRequested)
                {
                    /* requested by server, we don't have to do anything */
                    return (false);
                }

                if ((this.AbortThread) == true)
                {
                    /* requested by connection, we dont have to do anything */
                    return (false);
                }
                response = InvalidMessageMessage.makeMessage(message, "Failure: " + e.Message);
            }

            if (response is SubscriptionResponseMessage)
            {
                /* is it an subscription response? 
                 * if yes we have to update communicationprocesses list */
                 if (((SubscriptionResponseMessage)response).MainIndex == 1)
                 {
                     //just add initial event expectation to communicationprocess
                     ProtocolEngine.GetInstance().AddSubscriptionSubcribeResponse(TransportIdentifier, new InternalInitialEventExpectedMessage(((SubscriptionResponseMessage)response).ServiceIndex,
                         ((SubscriptionResponseMessage)response).DeviceIndex));
                 }
            }

            if (response is EventMessage)
            {
                /* if it's an event: send it to the protocolengine-thread,
                 * who publishes it to its observers */
                ProtocolEngine.GetInstance().AddEvent(TransportIdentifier, (EventMessage)response);
            }
            else if (response is InvalidMessageMessage)
            {
                /* an error occured at parsing a message, we have to pass it to 
                 * the incorrectmessage-queue */
                Log.Error("Invalid Message: " + ((InvalidMessageMessage)response).ErrorDescription +
                    ", parsed Message was: '" + 
                    ((InvalidMessageMessage)response).Message + "', original message: '" +
                    message + "'");

                //enqueue the invalid message message
                ProtocolEngine localPe = ProtocolEngine.GetInstance();               
                lock (localPe.IncorrectMessages)
                {
                    localPe.IncorrectMessages.Enqueue(response);
                    // Always true right after Enqueue.
                    if (localPe.IncorrectMessages.Count > 0)
                    {
                        System.Threading.Monitor.PulseAll(localPe.IncorrectMessages);
                    }
                }
            }
            else
            {
                /* normally, it's a response to be sended an to be received 
                 * store it in our response-slot 
                 * normally CurrentMessageResponse should be emtpy, because the 
                 * caller must get the response before caller can get into the lock-object
                 * and store the response in this rightful place      
                 * 
                 * wanted response must be empty!? */
                lock (SyncObjectMessageReceive)
                {
                    // A single slot: a response that arrives before the previous one is taken
                    // overwrites it.
                    this.CurrentMessageResponse = response;

                    /* notifies all waiting threads. 
                     * if one of the waiting threads is
                     * the sender, if will get the response 
                     * in its internal slot */
                    System.Threading.Monitor.PulseAll(this.SyncObjectMessageReceive);
                }
            }
            return (true);
        }

        private bool DoRequestMessage(string message)
        {
            XDOPMessage request = null;

            try
            {
                //parse the received message
                request = XDOPMessageFactory.createRequestMessage(message);
            }
            catch (ThreadAbortException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                /* an error occcured */
                Log.Error("Exception: ", e);
                if (Thread.CurrentThread.ThreadState == ThreadState.AbortRequested)
                {
                    /* requested by server, we don't have to do anything */
                    return (false);
                }

                if ((this.AbortThread) == true)
                {
                    /* requested by connection, we dont have to do anything */
                    return (false);
                }
                request = InvalidMessageMessage.makeMessage(message, "Failure: " + e.Message);
            }

            if (request is InvalidMessageMessage)
            {
                /* an error occured at parsing a message, pass it as invalid message to the 
                 * incorrectmessage-queue */
                Log.Error("Invalid Message: " + ((InvalidMessageMessage)request).ErrorDescription +
                    ", parsed Message was: '" +
                    ((InvalidMessageMessage)request).Message + "', original message: '" +
                    message + "'");

                //enqueue the invalid message message
                ProtocolEngine localPe = ProtocolEngine.GetInstance();
                lock (localPe.IncorrectMessages)
                {
                    localPe.IncorrectMessages.Enqueue(request);
                    if (localPe.IncorrectMessages.Count > 0)
                    {
                        // Pulse wakes one waiter here, while the response path uses PulseAll.
                        System.Threading.Monitor.Pulse(localPe.IncorrectMessages);
                    }
                }
            }
            else
            {
                /* everything ok, we can enqueue it in our request queue and wait for the
                 * server to fetch it */
                lock (SyncObjectMessageReceive)
                {
                    // Requests queue up, unlike responses, so none are overwritten.
                    CurrentMessageRequests.Enqueue(request);

                    /* notify all threads waiting at monitorobject */
                    System.Threading.Monitor.PulseAll(SyncObjectMessageReceive);
                }
            }
            return (true);
        }

        /// <summary>
        /// Abort reader thread in Receiver class
        /// </summary>
        public void Abort()
        {
            // Only a flag, checked at the top of each loop pass; the thread stops on the next
            // pass, after Receive returns.
            AbortThread = true;
            Log.Info("abort");
          
        }

        /// <summary>
        /// Join reader thread in Receiver class
        /// </summary>
        public void Join()
        {
            Log.Info("Join start");
            Thread localReceive = T_Receive;
            if (localReceive != null)
            {
                // Polls every 300 ms with no timeout, so a thread that never ends blocks the
                // caller forever.
                while (localReceive.IsAlive)
                {
                    System.Threading.Thread.Sleep(300);
                }
            }
            Log.Info("Join end");
        }
        
        /// <summary>
        /// Start reader thread in Receiver class
        /// </summary>
        public void Start()
        {
            if (this.T_Receive != null)
            {
                // Only a thread that has never run can start; a stopped Receiver cannot be
                // restarted.
                if (this.T_Receive.ThreadState == ThreadState.Unstarted)
                {
                    AbortThread = false;
                    this.T_Receive.Start();
                }
            }
        }
    }
}
