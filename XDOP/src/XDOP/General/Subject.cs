/*
 * Keeps one process-wide registry of observers and calls their Update with a string array and a
 * byte array. Lists are stored under either an integer transport id or the string "all". Attach
 * and Detach add or remove an observer under one key. Notify walks a snapshot copy of the id's
 * list if one exists, otherwise the "all" list. Every instance locks the same static object and
 * shares the one static Hashtable, so an observer attached through one Subject is notified through
 * any other.
 */
using log4net;
using XDOP.General;
using System.Collections;

namespace XDOP.General
{

    /// <summary>
    ///    The object that know their observers.  
    /// </summary>   
    /// <remarks>
    ///    It provides an interface for attaching and detaching <see cref="XDOP.General.Observer"/> objects.  
    ///    before it notifies its stored <see cref="XDOP.General.Observer"/> objects..
    /// </remarks>
    internal class Subject
    {
        /// <summary>
        /// Shared by all Subject instances, because they all use the static table.
        /// </summary>
        private object syncob;

        /// <summary>
        /// Static, so one monitor exists for the whole process; a lock object made per instance
        /// would not guard the static table.
        /// </summary>
        private static readonly object tableLock = new object();

        /// <summary>
        /// Subject constructor.
        /// </summary>        
        public Subject()
        {
            syncob = tableLock;
        }

        public void Attach(XDOP.General.Observer observer, int transportIdentifier)
        {
            lock (syncob)
            {
                if (!ObserverArrayLists.Contains(transportIdentifier))
                {
                    // Lists are created on first use and never taken out of the table, so
                    // detaching the last observer leaves an empty list under that key.
                    ObserverArrayLists.Add(transportIdentifier, new ArrayList());
                }
                ArrayList observers;
                observers = (ArrayList)ObserverArrayLists[transportIdentifier];
                // ArrayList.Contains compares with Equals, so an observer type that overrides
                // Equals counts as already attached when an equal instance is present.
                if (!observers.Contains(observer))
                {
                    // Duplicate registrations are ignored, so each observer is called at most once
                    // per list.
                    observers.Add(observer);
                }
            }
        }

        public void Attach(XDOP.General.Observer observer)
        {
            lock (syncob)
            {
                // The "all" key is a string and the transport ids are boxed ints, so Hashtable
                // never treats "all" and a numeric id as the same key.
                if (!ObserverArrayLists.Contains("all"))
                {
                    ObserverArrayLists.Add("all", new ArrayList());
                }
                ArrayList observers;
                observers = (ArrayList)ObserverArrayLists["all"];
                if (!observers.Contains(observer))
                {
                    observers.Add(observer);
                }
            }
        }

        public void Detach(XDOP.General.Observer observer, int transportIdentifier)
        {
            lock (syncob)
            {
                // Detaching an observer, or from an id, that was never attached does nothing and
                // throws nothing.
                if (ObserverArrayLists.Contains(transportIdentifier))
                {
                    ArrayList observers;
                    observers = (ArrayList)ObserverArrayLists[transportIdentifier];
                    if (observers.Contains(observer))
                    {
                        observers.Remove(observer);
                    }
                }
            }
        }

        public void Detach(XDOP.General.Observer observer)
        {
            lock (syncob)
            {
                if (ObserverArrayLists.Contains("all"))
                {
                    ArrayList observers;
                    observers = (ArrayList)ObserverArrayLists["all"];
                    if (observers.Contains(observer))
                    {
                        observers.Remove(observer);
                    }
                }
            }
        }   


        /// <summary>
        /// Observers registered for this transport id replace the "all" list; "all" observers are
        /// only called when there is no entry for the id, even an emptied one.
        /// </summary>
        public void Notify(string[] args, byte[] bytes, int transportIdentifier)
        {
            lock (syncob)
            {
                // Created only when an observer fails, and holds the observers to be removed after
                // the loop.
                ArrayList exceptions = null;
                // With neither key present there is no list to walk, so the method returns without
                // calling anyone.
                if ((!ObserverArrayLists.Contains(transportIdentifier)) && (!ObserverArrayLists.Contains("all")))
                {
                    return;
                }
                if (ObserverArrayLists.Contains(transportIdentifier))
                {
                    // Walking a Clone means an Update that attaches or detaches does not disturb
                    // this loop. That includes changes made on a UI thread while the lock is
                    // released. Such changes take effect from the next Notify.
                    foreach (Observer observer in (ArrayList)((ArrayList)ObserverArrayLists[transportIdentifier]).Clone())
                    {
                        try
                        {
                            if (observer is System.Windows.Forms.Control)
                            {
                                System.Windows.Forms.Control c = (System.Windows.Forms.Control)observer;
                                // Control observers are marshalled to their UI thread with a
                                // blocking Invoke while the lock is released, so that UI thread
                                // can attach or detach meanwhile.
                                System.Threading.Monitor.Exit(syncob);
                                // Monitor.Enter in the finally block retakes the lock even when
                                // Invoke throws. This keeps the enclosing lock statement's own
                                // exit balanced.
                                try
                                {
                                    // The object array supplies args and bytes as the two delegate
                                    // parameters, in that order.
                                    c.Invoke(new delegateUpdate(observer.Update), new object[2] { args, bytes });
                                }
                                finally
                                {
                                    System.Threading.Monitor.Enter(syncob);
                                }
                            }
                            else
                            {
                                // Plain observers run on the notifying thread with the lock still
                                // held. Monitor is reentrant, so their own Attach or Detach calls
                                // do not deadlock.
                                observer.Update(args, bytes);
                            }
                        }
                        catch (System.Reflection.TargetException)
                        {
                            // Only reflection target errors drop an observer; any other exception
                            // escapes and stops notification.
                            if (exceptions == null)
                            {
                                exceptions = new ArrayList();
                            }
                            exceptions.Add(observer);
                        }
                        catch (System.Reflection.TargetInvocationException)
                        {
                            if (exceptions == null)
                            {
                                exceptions = new ArrayList();
                            }
                            exceptions.Add(observer);

                        }

                    }//foreach

                    /* evtl. als listener ungültig gewordene ordentlich entfernen */
                    if (exceptions != null)
                    {
                        // Removed after the loop, because changing an ArrayList while enumerating
                        // it throws.
                        foreach (Observer invalidObserver in exceptions)
                        {
                            ((ArrayList)(ObserverArrayLists[transportIdentifier])).Remove(invalidObserver);
                        }
                    }
                }
                else if (ObserverArrayLists.Contains("all"))
                {
                    // Reached only when the table has no entry at all for this transport id.
                    foreach (Observer observer in (ArrayList)((ArrayList)ObserverArrayLists["all"]).Clone())
                    {
                        try
                        {
                            if (observer is System.Windows.Forms.Control)
                            {
                                System.Windows.Forms.Control c = (System.Windows.Forms.Control)observer;
                                System.Threading.Monitor.Exit(syncob);
                                try
                                {
                                    c.Invoke(new delegateUpdate(observer.Update), new object[2] { args, bytes });
                                }
                                finally
                                {
                                    System.Threading.Monitor.Enter(syncob);
                                }
                            }
                            else
                            {
                                observer.Update(args, bytes);
                            }
                        }
                        catch (System.Reflection.TargetException)
                        {
                            if (exceptions == null)
                            {
                                exceptions = new ArrayList();
                            }
                            exceptions.Add(observer);
                        }
                        catch (System.Reflection.TargetInvocationException)
                        {
                            if (exceptions == null)
                            {
                                exceptions = new ArrayList();
                            }
                            exceptions.Add(observer);

                        }

                    }//foreach

                    /* evtl. als listener ungültig gewordene ordentlich entfernen */
                    if (exceptions != null)
                    {
                        // Removal works on the live list, not the snapshot. Since Attach never
                        // adds duplicates, one Remove takes the observer out completely.
                        foreach (Observer invalidObserver in exceptions)
                        {
                            ((ArrayList)(ObserverArrayLists["all"])).Remove(invalidObserver);
                        }
                    }
                }
            }
        }   

        /// <summary>
        /// Maps each key, a boxed transport id or "all", to an ArrayList of observers. It is read
        /// and written only while holding the shared lock.
        /// </summary>
        static Hashtable ObserverArrayLists = new Hashtable();
    }

}
