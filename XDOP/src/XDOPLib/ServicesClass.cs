/*
 * Presents a dictionary of service objects keyed by service id through IServices, with lookup by
 * id, a count and enumeration.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace XDOPLib
{
    [Serializable()]
    class ServicesClass : IServices, IEnumerable
    {
        #region Attributes
        private Dictionary<string, ServiceClass> Services;
        #endregion

        internal ServicesClass(Dictionary<string, ServiceClass> services)
        {
            // Keeps the caller's dictionary itself, so later changes to it show through.
            this.Services = services;
        }

        #region IServices Members

        public IService this[string bstrServiceId]
        {
            get
            {
                try
                {
                    return Services[bstrServiceId];
                }
                catch(Exception)
                {
                    // A missing or null id surfaces as XDOPAPIException 1064.
                    throw new XDOP.XDOPAPIException(1064);
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the service objects, not their ids.
            return Services.Values.GetEnumerator();
        }

        public int Count
        {
            get { return Services.Count; }
        }

        #endregion
    }
}
