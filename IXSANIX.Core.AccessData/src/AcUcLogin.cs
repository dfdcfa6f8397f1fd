using System;
using System.Data;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Data access for the login dialog: user status, password, rights.
    /// </summary>
    public abstract class AcUcLogin
    {
        /// <summary>
        /// Chooses the back end from the configured database type: "Network" gives the web-service
        /// class, "Local" the PostgreSQL one; any other value gives null.
        /// </summary>
        public static AcUcLogin GetAcLoginInstance()
        {
            string dbType = IXSANIX.Core.Data.DbType.GetDbType();
            if (dbType == "Network")
            {
                return new UcLoginBySqlServer();
            }
            else if (dbType == "Local")
            {
                return new UcLoginByPostgresql(dbType);
            }
            return null;
        }

        public abstract int GetUserStatus(string userID, string password);
        public abstract DataTable GetUserPKey(string userID);
        public abstract int UpdatePassword(string userID, string oldPassword, string newPassword);
        public abstract DataTable GetUserRight(string userID);
        public abstract int UpdateDBdict(string language);
    }
}
