/*
 * Runs one device search on a background thread. The constructor takes a SearchData describing the
 * kind of search and its inputs. Start launches DoSearch on a new thread and returns its managed
 * thread id, and Join waits for that thread. Abort sets the flag on the AbortFind object that
 * DoSearch passes by reference to the Discover call. Result is written by the search thread and is
 * complete only once Join returns.
 */
using System.Collections.Generic;
using XDOP.Search;

namespace XDOPLib.Search
{
    class ActualSearch
    {
        /// <summary>
        /// This one instance is shared between Abort, called from the caller's thread, and the
        /// running search.
        /// </summary>
        AbortFind abort = new AbortFind(false);

        System.Threading.Thread t;

        public ActualSearch(SearchData data)
        {
            MyData = data;
        }

        public enum SearchType
        {
            ByType = 1,
            ByUdn = 2,
            FindAll = 3,
            Find = 4,
        }

        internal struct SearchData
        {
            public SearchType type;
            public string typeUri;
            public string udn;
            public List<System.Exception> failures;
            public bool acceptNewerVersions;
            public XDOP.ProtocolParameter pp;
            public System.Collections.Generic.IEnumerable<XDOP.ITransportObject> myTransportObjects;

            public SearchData(SearchType type, string typeuri, string udn, List<System.Exception> failures
                , bool acceptNewerVersions, XDOP.ProtocolParameter pp, IEnumerable<XDOP.ITransportObject> trans)
            {
                this.type = type;
                this.typeUri = typeuri;
                this.udn = udn;
                this.failures = failures;
                this.acceptNewerVersions = acceptNewerVersions;
                this.pp = pp;
                myTransportObjects = trans;
            }
        }

        private SearchData MyData;

        public void Abort()
        {
            abort.Abort = true;
        }

        private IDevicesInformation ResultFindAll;
        public int[] Result;

        public int Start()
        {
            t = new System.Threading.Thread(DoSearch);
            t.Start();
            return t.ManagedThreadId;
        }



        /// <summary>
        /// Polls every 500 ms instead of blocking, so it returns up to half a second after the
        /// search ends. Start must have run first, since t is null until then.
        /// </summary>
        public void Join()
        {
            while (t.IsAlive)
            {
                System.Threading.Thread.Sleep(500);
            }
        }

        public void DoSearch()
        {
            Discover disc = Discover.GetInstance();
            switch (MyData.type)
            {
                case SearchType.ByType:
                    Result = disc.FindByType(MyData.typeUri, MyData.myTransportObjects, 
                        MyData.acceptNewerVersions, MyData.pp, ref abort);
                    break;
                case SearchType.ByUdn:
                        // A UDN search yields a single index, wrapped in a one-element array so
                        // Result has the same shape as for the other search types.
                        Result = new int[1];
                        Result[0] = disc.FindByUdn(MyData.udn, MyData.myTransportObjects, 
                            MyData.acceptNewerVersions, MyData.pp, ref abort);
                    break;
                case SearchType.Find:
                    Result = disc.Find(MyData.myTransportObjects,  MyData.pp, ref abort);
                    break;
                case SearchType.FindAll:
                    // FindAll stores its result in ResultFindAll, not Result, so Result stays null
                    // after this search type.
                    ResultFindAll = disc.FindAllDevices( MyData.myTransportObjects,  MyData.pp, ref abort);
                    break;
            }
        }
    }
}
