/*
 * Consumes one connection's queue of event messages on a dedicated thread and dispatches each
 * updated state variable. A marker message resets the expected sequence number for a device and
 * service. Any other message has its sequence number checked against the one stored in the
 * connection's EventIndices, and an out-of-order number queues a complaint on the engine's
 * IncorrectMessages. The message's new values are then cached in CurrentEventedVariableValues
 * before XDOPCore's VariableChanged and each matching subscription callback are fired. Start
 * creates the worker thread, Abort sets a flag the loop polls, and Join waits for the worker to
 * end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

using log4net;
using XDOP;
using XDOP.DataTypes;
using GeneralSources.Logging;


namespace XDOPLib.Threads
{

    /// <summary>
    /// Handles the evented messages.
    /// </summary>
    class EventThread : IDisposableThread
    {
        // Event queues
        internal int myTransportIdentifier;
        /// <summary>
        /// This is the connection's EventMessages queue object itself. The producer and this thread
        /// synchronize by locking it, and a Pulse on it wakes the wait below.
        /// </summary>
        private Queue myEvents;
        /// <summary>
        /// Supplies the event queue, the per-device/service sequence numbers, the variable value
        /// cache and the subscription list that this thread reads and updates.
        /// </summary>
        private Connection transportParameter;

        /// <summary>
        /// The thread created by Start; Join waits on it.
        /// </summary>
        private Thread t;

        /// <summary>
        /// Set by Abort and cleared by Start. The loop checks it before each message, every 500 ms
        /// while idle, and before each variable's notifications.
        /// </summary>
        private bool AbortRequested = false;

        private ProtocolEngine MyProtocolEngine;

        /// <summary>
        /// Static, yet reassigned by every constructor call.
        /// </summary>
        private static ILog log;

        public EventThread(int transportId, Connection transportparams)
        {
            log = Logger.GetLogger(typeof(EventThread));
            myTransportIdentifier = transportId;
            transportParameter = transportparams;
            myEvents = transportParameter.EventMessages;

			MyProtocolEngine = ProtocolEngine.GetInstance();
        }

        /// <summary>
        /// Thread Method for the EventThread.
        /// </summary>
        public void EventThreadMethod()
        {
            try
            {
                EventMessage newEvent = null;
                XDOPMessage newEventTmp = null;
                // Reused across variables and cleared after each removal pass.
                List<Subscription> toRemove = new List<Subscription>();
                //wait for new messages in the queue
                while (Thread.CurrentThread.ThreadState.Equals(ThreadState.Running))
                {
                    // The while test holds only while the thread state is exactly Running.
                    // ThreadState is a flag set in which Running is zero, so any extra flag such
                    // as Background or AbortRequested ends the loop. The thread made by Start is a
                    // foreground thread.
                    if (this.AbortRequested == true)
                    {
                        return;
                    }

                    //Receive event message out of the queue.
                    lock (myEvents)
                    {
						if (myEvents.Count > 0)
						{
							newEventTmp = (XDOPMessage)myEvents.Dequeue();
						}
						else
						{
							// Waits in 500 ms slices, releasing the lock during each wait, so an
							// Abort is noticed within about half a second while the queue is
							// empty. A true result means another thread pulsed the queue.
							while (!Monitor.Wait(myEvents, 500))
							{
								if (this.AbortRequested == true)
								{
									return;
								}
							}
							newEventTmp = (XDOPMessage)myEvents.Dequeue();
						}
                    }

                    //Try to set inital event counter in the transport parameter if it is the first result.
                    if (newEventTmp is InternalInitialEventExpectedMessage)
                    {
                        // The marker sets the stored index for its 'device,service' key (for
                        // example '2,5') to -1, so the next event for that pair must carry index
                        // 0. The marker itself notifies no one.
                        InternalInitialEventExpectedMessage InitialEvent = (InternalInitialEventExpectedMessage)newEventTmp;
                        if (!transportParameter.EventIndices.ContainsKey(InitialEvent.DeviceIndex + "," + InitialEvent.ServiceIndex))
                        {
                            transportParameter.EventIndices.Add(InitialEvent.DeviceIndex + "," + InitialEvent.ServiceIndex, -1);
                        }
                        else
                        {
                            transportParameter.EventIndices[InitialEvent.DeviceIndex + "," + InitialEvent.ServiceIndex] = -1;
                        }

                        continue;
                    }
                    else
                    {
                        // Any other queued object is cast to EventMessage. A different type makes
                        // this cast throw, the outer catch logs it, and the thread stops.
                        newEvent = (EventMessage) newEventTmp;
                    }

                    log.Debug("New event in EventThread, count vars: " + newEvent.UpdatedVariables.Count + ", count callbacks: " + transportParameter.Subscriptions.Count);

                    //check if the message index is incremented by one
                    if (!transportParameter.EventIndices.ContainsKey(newEvent.DeviceIndex + "," + newEvent.ServiceIndex))
                    {
                        // The first event seen for a pair is stored as it is, without any check.
                        transportParameter.EventIndices.Add(newEvent.DeviceIndex + "," + newEvent.ServiceIndex, newEvent.MessageCountIndex);
                    }
                    else
                    {
                        // The expected next index is 0 after a reset (-1), 1 after 9, and
                        // otherwise the stored value plus one. For example, stored 4 and received
                        // 6 queues 'Expected eventkey 5'. Stored 9 and received 1 passes, and
                        // stored -1 and received 0 passes the last test because -1 + 1 is 0.
                        int currentEvtIndex = transportParameter.EventIndices[newEvent.DeviceIndex + "," + newEvent.ServiceIndex];

                        //Set 0 if it is the first
                        if (currentEvtIndex == -1 && newEvent.MessageCountIndex != 0)
                        {
                            //Invalid message, index is inncorrect
                            MyProtocolEngine.IncorrectMessages.Enqueue(InvalidMessageMessage.makeMessage("Eventindex was unexpected! Expected initial eventkey 0, received: '" + 
                                newEvent.MessageCountIndex + "', transportid: " + transportParameter.TransportIdentifier + " serviceid: " + newEvent.ServiceIndex + ", deviceid: " + newEvent.DeviceIndex, ""));
                        }
                        else if (currentEvtIndex == 9 && newEvent.MessageCountIndex != 1)
                        {
                            //Invalid message, index is inncorrect
                            MyProtocolEngine.IncorrectMessages.Enqueue(InvalidMessageMessage.makeMessage("Eventindex was unexpected! Expected eventkey 1, received: '" +
                                newEvent.MessageCountIndex + "', transportid: " + transportParameter.TransportIdentifier + " serviceid: " + newEvent.ServiceIndex + ", deviceid: " + newEvent.DeviceIndex, ""));
                        }
                        else if (currentEvtIndex != 9 && currentEvtIndex + 1 != newEvent.MessageCountIndex)
                        {
                            //Invalid message, index is inncorrect
                            MyProtocolEngine.IncorrectMessages.Enqueue(InvalidMessageMessage.makeMessage("Eventindex was unexpected! Expected eventkey " + (currentEvtIndex + 1) + ", received: '" + 
                                newEvent.MessageCountIndex + "', transportid: " + transportParameter.TransportIdentifier + " serviceid: " + newEvent.ServiceIndex + ", deviceid: " + newEvent.DeviceIndex, ""));
                        }

                        // Wakes a thread waiting on IncorrectMessages whenever that queue holds
                        // anything, not only after an entry was queued in this pass.
                        lock (MyProtocolEngine.IncorrectMessages)
                        {
                            if (MyProtocolEngine.IncorrectMessages.Count > 0)
                            {
                                Monitor.Pulse(MyProtocolEngine.IncorrectMessages);
                            }
                        }

						// The received index is stored even when it was out of order, so the next
						// check is made relative to it and a single gap is reported once.
						transportParameter.EventIndices[newEvent.DeviceIndex + "," + newEvent.ServiceIndex] = newEvent.MessageCountIndex;
                    }

                    


                    //Set new received state variables into memberlist
                    foreach (UpdatedVariable variable in newEvent.UpdatedVariables)
                    {
                        // The cache is nested as device index, then service index, then variable
                        // index, holding the latest value. Missing levels are created, and an
                        // existing value is replaced by removing and re-adding it.
                        lock (transportParameter.CurrentEventedVariableValues)
                        {
                            if (transportParameter.CurrentEventedVariableValues.ContainsKey(newEvent.DeviceIndex))
                            {
                                if (
                                    !transportParameter.CurrentEventedVariableValues[newEvent.DeviceIndex].ContainsKey(
                                        newEvent.ServiceIndex))
                                {
                                    transportParameter.CurrentEventedVariableValues[newEvent.DeviceIndex].Add(
                                        newEvent.ServiceIndex, new Dictionary<int, string>());
                                }
                            }
                            else
                            {
								transportParameter.CurrentEventedVariableValues.Add(
									newEvent.DeviceIndex, new Dictionary<int, Dictionary<int, string>>());

								transportParameter.CurrentEventedVariableValues[newEvent.DeviceIndex].Add(
									newEvent.ServiceIndex, new Dictionary<int, string>());
                            }

                            if (transportParameter.CurrentEventedVariableValues[newEvent.DeviceIndex][newEvent.ServiceIndex].ContainsKey(variable.Index))
                            {
                                transportParameter.CurrentEventedVariableValues[newEvent.DeviceIndex][newEvent.ServiceIndex].Remove(variable.Index);
                            }
                            transportParameter.CurrentEventedVariableValues[newEvent.DeviceIndex][newEvent.ServiceIndex].Add(variable.Index, variable.NewValue);
                        }
                    }

					// Every variable of the message is cached before any notification runs. An
					// Abort between variables stops the remaining notifications but not the
					// caching that already happened.
					foreach (UpdatedVariable variable in newEvent.UpdatedVariables)
					{
						if (AbortRequested == true)
						{
							return;
						}

						try
						{
							// Each variable goes first to every VariableChanged handler,
							// regardless of subscriptions. An exception there is logged and the
							// matching subscriptions still run, unless it is a
							// ThreadAbortException.
							XDOPCore.GetInstance().FireXDOPEvent(myTransportIdentifier, newEvent.DeviceIndex, newEvent.ServiceIndex
															 , "VariableUpdate", variable.Index, variable.NewValue, newEvent.VendorExtensions);
						}
						catch (Exception e)
						{
							log.Error("Error in EventThread: Fire Event", e);
							if (e is ThreadAbortException)
							{
								return;
							}
						}
						//invoke all functions in events list
						lock (transportParameter.Subscriptions)
						{
							// Iterates a copy, so the removals below cannot disturb the
							// enumeration. The inner lock on the same list is re-entrant for this
							// thread.
							IEnumerator iter = new List<Subscription>(transportParameter.Subscriptions).GetEnumerator();
							while (iter.MoveNext())
							{
								Subscription subscriber = (Subscription)iter.Current;
								if ((subscriber.ServiceIndex == newEvent.ServiceIndex) && (subscriber.DeviceIndex == newEvent.DeviceIndex))
								{
									// A TargetException or TargetInvocationException drops the
									// subscription after this pass. Any other exception is only
									// logged, and the subscriber keeps receiving events.
									try
									{
										subscriber.CallbackPointer(myTransportIdentifier, subscriber.DeviceIndex, subscriber.ServiceIndex, "VariableUpdate", variable.Index, variable.NewValue,
										newEvent.VendorExtensions);
									}
									catch (TargetException e)
									{
										log.Error("Event callback exception: ", e);
										toRemove.Add(subscriber);
									}
									catch (TargetInvocationException e)
									{
										log.Error("Event callback exception: ", e);
										toRemove.Add(subscriber);
									}
									catch (Exception e)
									{
										log.Error("Event callback exception: ", e);
									}
								}
							}

							if (toRemove.Count > 0)
							{
								IEnumerator iterRem = toRemove.GetEnumerator();
								while (iterRem.MoveNext())
								{
									Subscription sub = (Subscription)iterRem.Current;
									lock (transportParameter.Subscriptions)
									{
										transportParameter.Subscriptions.Remove(sub);
									}
								}
								toRemove.Clear();
							}
						}
					}
                }
            }
            catch (ThreadAbortException)
            {
                //Do nothing
            }
			catch (Exception e)
			{
				// Any other exception ends the thread; nothing here restarts it.
				log.Error("Event Thread Exception", e);
			}
        }

        public void Abort()
        {
            // Only sets the flag. The thread exits at its next check, so call Join afterwards to
            // wait for it.
            AbortRequested = true;
        }

        public void Start()
        {
            // Clears any earlier abort so the instance can be restarted; the new thread is stored
            // in t.
            AbortRequested = false;
            // Not marked as background, so it keeps the process alive until the loop returns.
            Thread theThread = new Thread(EventThreadMethod);
            t = theThread;
            theThread.Start();
        }


        public void Join()
        {
			// Skips when Start was never called, and when called on the event thread itself, where
			// Join would wait forever for its own end.
			if (t != null && t != Thread.CurrentThread)
			{
				t.Join();
			}
        }

    }
}
