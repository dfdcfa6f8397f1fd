/*
 * Serializable holder for a single string, ConnectFault, which starts empty and is persisted by
 * DbTypeEx.
 */
using System;

namespace IXSANIX.Core.Formatter
{
    [Serializable]
    public class DbType
    {
        string connectfault="";
        public DbType()
        {   
        }

        public string ConnectFault
        {
            get { return connectfault; }
            set { connectfault = value; }
        }
    }
}
