/*
 * Serves user, role, right and signature data by forwarding each call to one of two web-service
 * proxies and returning the service's result unchanged. The constructor has to run first, because
 * it fetches or creates the shared proxies held in IXSANIXWebServiceConfig and stores them in the
 * two fields. After that, each method makes exactly one remote call and passes its arguments
 * straight through. Only DeleteRoleClassByClassId uses the server-configuration client; every
 * other method uses the user-management client.
 */
using IXSANIX.Core.AccessData.WsServerConfigHost;
using IXSANIX.Core.AccessData.WsUserManagementHost;
using IXSANIX.Core.Data;
using System;
using System.Data;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// The overrides add no validation, caching or error handling, so any exception thrown by a
    /// proxy call reaches the caller directly.
    /// </summary>
    public class AcUserManagementBySQLServer : AcUserManagement
    {
        /// <summary>
        /// Assigned once in the constructor to the shared proxy and never reassigned, so every call
        /// on an instance uses the same client.
        /// </summary>
        private WsUserManagement wsUserManagement;
        private WsServerConfig wsServerConfig;

        public AcUserManagementBySQLServer()
        {
            // Each proxy is created only once and stored in IXSANIXWebServiceConfig, so every
            // instance of this class shares the same two clients. The null check and the
            // assignment are not synchronized, so two threads constructing at once may each create
            // a proxy and the last assignment wins.
            if (IXSANIXWebServiceConfig.DataUserManagement == null)
            {
                IXSANIXWebServiceConfig.DataUserManagement = new WsUserManagement();
            }
            this.wsUserManagement = IXSANIXWebServiceConfig.DataUserManagement;

            if (IXSANIXWebServiceConfig.DataServerConfig == null)
            {
                IXSANIXWebServiceConfig.DataServerConfig = new WsServerConfig();
            }
            this.wsServerConfig = IXSANIXWebServiceConfig.DataServerConfig;
        }


        public override DataTable GetUsers()
        {
            return this.wsUserManagement.GetUsers();
        }

        public override DataTable GetRoleClass()
        {
            return this.wsUserManagement.GetRoleClass();
        }

        /// <summary>
        /// Role-class deletion goes through the server-configuration service's
        /// DeleteRoleClassTable, while reading and updating role classes go through the
        /// user-management service.
        /// </summary>
        public override int DeleteRoleClassByClassId(int classID)
        {
            return this.wsServerConfig.DeleteRoleClassTable(classID);
        }

        /// <summary>
        /// The whole DataTable is sent in a single call, and the returned int is whatever count or
        /// status the service reports.
        /// </summary>
        public override int UpdateRoleClass(DataTable tableRoleClass)
        {
            return this.wsUserManagement.UpdateRoleClass(tableRoleClass);
        }

        public override DataTable GetRightClass()
        {
            return this.wsUserManagement.GetRightClass();
        }

        public override DataTable GetRightDetail()
        {
            return this.wsUserManagement.GetRightDetail();
        }

        /// <summary>
        /// The get, insert and delete methods below identify a role-right entry by the same
        /// classID, rightID and deptCode triple, passed in that order.
        /// </summary>
        public override DataTable GetRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            return this.wsUserManagement.GetRightOfRoleBy(classID, rightID, deptCode);
        }

        public override int InsertRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            return this.wsUserManagement.InsertRightOfRoleBy(classID, rightID, deptCode);
        }

        public override int DeleteRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            return this.wsUserManagement.DeleteRightOfRoleBy(classID, rightID, deptCode);
        }

        public override DataTable GetRightOfRole()
        {
            return this.wsUserManagement.GetRightOfRole();
        }

        public override int UpdateRightOfRole(DataTable tableRightOfRole)
        {
            return this.wsUserManagement.UpdateRightOfRole(tableRightOfRole);
        }

        public override DataTable GetRoleOfUser()
        {
            return this.wsUserManagement.GetRoleOfUser();
        }

        public override byte[] GetSIGNATUREByUserID(string userID)
        {
            return this.wsUserManagement.GetSIGNATUREByUserID(userID);
        }

        /// <summary>
        /// GetUserName and GetUserID are lookups in opposite directions, from ID to name and from
        /// name to ID.
        /// </summary>
        public override string GetUserName(string userID)
        {
            return this.wsUserManagement.GetUserName(userID);
        }

        public override string GetUserID(string userName)
        {
            return this.wsUserManagement.GetUserID(userName);
        }

        /// <summary>
        /// The override takes the image before the user ID and calls the proxy's
        /// UpdateSIGNATUREByUserID, whose name is cased differently from this method's.
        /// </summary>
        public override int UpdateSignatureByUserId(byte[] IMAGE, string UserID)
        {
            return this.wsUserManagement.UpdateSIGNATUREByUserID(IMAGE, UserID);
        }

        public override DataTable GetExamRoleUserName(string deptCode, string user)
        {
            return this.wsUserManagement.GetExamRoleUserName(deptCode, user);
        }

        public override DataTable GetDiagRoleUserName(string deptCode, string user)
        {
            return this.wsUserManagement.GetDiagRoleUserName(deptCode, user);
        }

        /// <summary>
        /// The enum is sent as its underlying integer value, so the service must use the same
        /// numbering as IXSANIXDataCenter.RightDetail; renumbering the enum changes which right is
        /// queried.
        /// </summary>
        public override DataTable GetUserDataByDeptAndRight(IXSANIX.Core.Data.IXSANIXDataCenter.RightDetail rightDetail, string examDept)
        {
            return this.wsUserManagement.GetUserDataByDeptAndRight(Convert.ToInt32(rightDetail), examDept);
        }
    }
}
