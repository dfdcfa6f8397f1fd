/*
 * Implements the user, role, right, department, report-format, database backup and connection-test
 * operations of AcUcServerConfig by passing every call unchanged to a WsServerConfig proxy and
 * returning its result. The constructor reads the static IXSANIXWebServiceConfig.DataServerConfig
 * slot and fills it first if it is empty, so instances built while the slot holds a proxy share
 * that same proxy object. No member adds logic of its own: arguments go out as given, results come
 * back untouched, and any exception the proxy throws propagates to the caller because nothing here
 * catches it.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// User, role and right settings through the web service; every member forwards to the shared proxy.
    /// </summary>
    public class AcUcServerConfigBySQLServer : AcUcServerConfig
    {
        /// <summary>
        /// Captured once in the constructor; reassigning IXSANIXWebServiceConfig.DataServerConfig
        /// later does not change the proxy an existing instance uses.
        /// </summary>
        private IXSANIX.Core.AccessData.WsServerConfigHost.WsServerConfig wsServerConfig;

        public AcUcServerConfigBySQLServer()
        {
            // The null check reuses a proxy that is already in the static slot, keeping whatever
            // Url or credential settings were put on it, instead of replacing it with a fresh
            // default instance.
            if (IXSANIXWebServiceConfig.DataServerConfig == null)
            {
                IXSANIXWebServiceConfig.DataServerConfig = new IXSANIX.Core.AccessData.WsServerConfigHost.WsServerConfig();
            }
            this.wsServerConfig = IXSANIXWebServiceConfig.DataServerConfig;
        }

        public override System.Data.DataTable GetUserTable(int itemNumber, int pageNumber, string userid, string username)
        {
            // itemNumber, pageNumber and both filter strings go to the service without validation,
            // so zero, negative or null values reach it exactly as supplied.
            return wsServerConfig.GetUserTable(itemNumber, pageNumber, userid, username);
        }

        public override int GetUserTableCount()
        {
            // The count comes from a separate remote call, so it can disagree with the rows from
            // GetUserTable if the data changes between the two calls.
            return wsServerConfig.GetUserTableCount();
        }

        public override System.Data.DataTable GetUserTableByUserID(string userID)
        {
            return wsServerConfig.GetUserTableByUserID(userID);
        }

        public override int GetUserTableByUserName(string userName)
        {
            return wsServerConfig.GetUserTableByUserName(userName);
        }

        /// <summary>
        /// A null createDate is forwarded as null, not replaced with the current time here; the
        /// signature bytes are handed to the proxy as the same array reference.
        /// </summary>
        public override int InsertUser(string userID, string password, string userName, string department, string status, System.Nullable<System.DateTime> createDate, byte[] ELECTRONIC_SIGNATURE)
        {
            return wsServerConfig.InsertUser(userID, password, userName, department, status, createDate, ELECTRONIC_SIGNATURE);
        }

        public override int UpdateUserByUserID(string userID, string publicKey, string privateKey)
        {
            return wsServerConfig.UpdateUserByUserID(userID, publicKey, privateKey);
        }

        public override int UpdateUser(string userID, string userName, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            return wsServerConfig.UpdateUser(userID, userName, department, status, ELECTRONIC_SIGNATURE);
        }

        /// <summary>
        /// Argument order is userID, userName, password, unlike InsertUser, which takes password
        /// before userName; swapping them still compiles because both are strings.
        /// </summary>
        public override int UpdateUserAll(string userID, string userName, string password, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            return wsServerConfig.UpdateUserAll(userID, userName, password, department, status, ELECTRONIC_SIGNATURE);
        }

        public override System.Data.DataTable GetAddedRightByUserID(string userID)
        {
            return wsServerConfig.GetAddedRightByUserID(userID);
        }

        public override System.Data.DataTable GetAddedRightByUserIdAndRightId(string userID, int rightID)
        {
            return wsServerConfig.GetAddedRightByUserIdAndRightId(userID, rightID);
        }

        public override System.Data.DataTable GetAddedRightTable()
        {
            return wsServerConfig.GetAddedRightTable();
        }

        /// <summary>
        /// isAllow is an int and is forwarded without being checked against any range.
        /// </summary>
        public override int InsertAddedRightOfUserTable(string userID, int rightID, int isAllow)
        {
            return wsServerConfig.InsertAddedRightOfUserTable(userID, rightID, isAllow);
        }

        public override int DeleteAddedRightOfUserTable(string userID, int rightID)
        {
            return wsServerConfig.DeleteAddedRightOfUserTable(userID, rightID);
        }

        public override System.Data.DataTable GetRoleClassTable()
        {
            return wsServerConfig.GetRoleClassTable();
        }

        public override System.Data.DataTable GetRoleClassTableDesc()
        {
            return wsServerConfig.GetRoleClassTableDesc();
        }

        public override System.Data.DataTable GetRoleClassTableByClassID(int classID)
        {
            return wsServerConfig.GetRoleClassTableByClassID(classID);
        }

        public override System.Data.DataTable GetRoleNameForDiagoseRight()
        {
            return wsServerConfig.GetRoleNameForDiagoseRight();
        }

        public override System.Data.DataTable GetRoleClassTableByClassName(string className)
        {
            return wsServerConfig.GetRoleClassTableByClassName(className);
        }

        public override int UpdateRoleClassTable(int classID, string className, int isValid, string description)
        {
            return wsServerConfig.UpdateRoleClassTable(classID, className, isValid, description);
        }

        public override int InsertRoleClassTable(string className, int isValid, string description)
        {
            return wsServerConfig.InsertRoleClassTable(className, isValid, description);
        }

        public override int DeleteRoleClassTable(int classID)
        {
            return wsServerConfig.DeleteRoleClassTable(classID);
        }

        public override System.Data.DataTable GetRightDetial()
        {
            return wsServerConfig.GetRightDetial();
        }

        /// <summary>
        /// Takes only classID, whereas DeleteRightOfRole also needs a rightID and so targets a
        /// single class and right pair.
        /// </summary>
        public override int DeleteAllRightOfRole(int classID)
        {
            return wsServerConfig.DeleteAllRightOfRole(classID);
        }

        public override int DeleteRightOfRole(int classID, int rightID)
        {
            return wsServerConfig.DeleteRightOfRole(classID, rightID);
        }

        public override int InsertRightOfRole(int classID, int rightID)
        {
            return wsServerConfig.InsertRightOfRole(classID, rightID);
        }

        public override System.Data.DataTable GetRightIDByClassID(int classID)
        {
            return wsServerConfig.GetRightIDByClassID(classID);
        }

        public override int InsertRoleOfUser(string userID, int classID)
        {
            return wsServerConfig.InsertRoleOfUser(userID, classID);
        }

        public override int DeleteRoleOfUser(string userID, int classID)
        {
            return wsServerConfig.DeleteRoleOfUser(userID, classID);
        }

        /// <summary>
        /// Takes only classID, so it is not limited to one user the way DeleteRoleOfUser is.
        /// </summary>
        public override int DeleteRoleOfUserByClassID(int classID)
        {
            return wsServerConfig.DeleteRoleOfUserByClassID(classID);
        }

        public override bool IsRoleOfUserExist(string userID, int classID)
        {
            // The boolean comes directly from the service, with no local caching, so each call is
            // a round trip.
            return wsServerConfig.IsRoleOfUserExist(userID, classID);
        }

        public override System.Data.DataTable GetRoleByUser(string userID)
        {
            return wsServerConfig.GetRoleByUser(userID);
        }

        public override System.Data.DataTable GetUserByRole(int classID)
        {
            return wsServerConfig.GetUserByRole(classID);
        }

        public override System.Data.DataTable GetDeptTable()
        {
            return wsServerConfig.GetDeptTable();
        }

        public override System.Data.DataTable GetRightClassValid()
        {
            return wsServerConfig.GetRightClassValid();
        }

        public override System.Data.DataTable GetRightDetialByClassID(int classID)
        {
            return wsServerConfig.GetRightDetialByClassID(classID);
        }

        public override System.Data.DataTable GetUserRightDetailByUserID(string userID)
        {
            return wsServerConfig.GetUserRightDetailByUserID(userID);
        }

        public override System.Data.DataTable GetUserRightDetailByUserAndRightID(string userID, int rightID)
        {
            return wsServerConfig.GetUserRightDetailByUserAndRightID(userID, rightID);
        }

        /// <summary>
        /// The int ReportFormat value is sent as is, and the int the service returns comes back
        /// unchanged.
        /// </summary>
        public override int UpdateReportFormat_InfoTable(int ReportFormat)
        {
            return wsServerConfig.UpdateReportFormat_InfoTable(ReportFormat);
        }

        public override int GetDataByReportFormatValue()
        {
            return wsServerConfig.GetDataByReportFormatValue();
        }

        public override bool BackDataBase(string strDataBase, string strFilePath, string hint)
        {
            // The bool is the service's answer; a failed call surfaces as an exception from the
            // proxy, not as false.
            return wsServerConfig.BackDataBase(strDataBase, strFilePath, hint);
        }

        public override bool RestoreDataBase(string strDataBase, string strFilePath, string hint)
        {
            return wsServerConfig.RestoreDataBase(strDataBase, strFilePath, hint);
        }

        public override int TestConnection(string strConnection)
        {
            // The connection string is passed to the service as given, and its int result is
            // returned unchanged.
            return wsServerConfig.TestConnection(strConnection);
        }

        public override int UpdateCURRENCY_UNIT_DICT(string uNitCode)
        {
            // The unit code is forwarded as is, and the service's int result is returned without
            // interpretation.
            return wsServerConfig.UpdateCURRENCY_UNIT_DICT(uNitCode);
        }
    }
}
