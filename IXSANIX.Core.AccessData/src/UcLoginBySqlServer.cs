/*
 * Supplies login operations for a SQL Server setup by forwarding status, primary key, password and
 * rights calls to a web service client. The client sits in the static
 * IXSANIXWebServiceConfig.DataUcLogin slot, and the first construction fills it if it is empty.
 * UpdateDBdict makes no call and returns 0.
 */
using IXSANIX.Core.Data;
using System.Data;
using System;
using IXSANIX.Core.AccessData.WsUcLoginDialogHost;

namespace IXSANIX.Core.AccessData
{
    public class UcLoginBySqlServer : AcUcLogin
    {
        /// <summary>
        /// This copies the shared reference at construction, so replacing the shared slot later
        /// does not change the client this instance already holds.
        /// </summary>
        private IXSANIX.Core.AccessData.WsUcLoginDialogHost.WsUcLogin Login;
        public UcLoginBySqlServer()
        {
            // The client is created on first construction and then reused, so all instances share
            // one web service client held in IXSANIXWebServiceConfig.
            if (IXSANIXWebServiceConfig.DataUcLogin == null)
                IXSANIXWebServiceConfig.DataUcLogin = new IXSANIX.Core.AccessData.WsUcLoginDialogHost.WsUcLogin();
            Login = IXSANIXWebServiceConfig.DataUcLogin;
        }
        public override int GetUserStatus(string userID, string password)
        {
            return Login.GetUserStatus(userID, password);
        }
        public override DataTable GetUserPKey(string userID)
        {
            return Login.GetUserPKey(userID);
        }
        public override int UpdatePassword(String userID, string oldPassword, string newPassword)
        {
            return Login.UpdatePassword(userID, oldPassword, newPassword);
        }
        public override DataTable GetUserRight(string userID)
        {
            return Login.GetUserRight(userID);
        }
        public override int UpdateDBdict(string language)
        {
            return 0;
        }
    }
}
