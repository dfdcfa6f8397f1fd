/*
 * Supplies login operations for a PostgreSQL setup by handing user status, password change, rights
 * and dictionary update calls to one Login object built from a database type string.
 */
using IXSANIX.Core.Data;
using System.Data;
using System;
using IXSANIX.Core.DbSql.FunctionModule;

namespace IXSANIX.Core.AccessData
{
    public class UcLoginByPostgresql : AcUcLogin
    {
        private Login Login;
        public UcLoginByPostgresql(String dbType)
        {
            // The constructor argument is passed unchanged into Login, and that single instance
            // serves all later calls made on this object.
            this.Login = new Login(dbType);
        }

        public override int GetUserStatus(string userID, string password)
        {
            return this.Login.GetUserStatus(userID, password);
        }

        public override DataTable GetUserPKey(string userID)
        {
            return null;
        }

        public override int UpdatePassword(string userID, string oldPassword, String newPassword)
        {
			return this.Login.UpdatePassword(userID, oldPassword, newPassword);
        }

        public override DataTable GetUserRight(string userID)
        {
            return this.Login.GetUserRight(userID);
        }

        public override int UpdateDBdict(string language)
        {
            return this.Login.UpdateDBdict(language);
        }
    }
}
