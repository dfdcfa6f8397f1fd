/*
 * A web-service implementation of AcInstantMessage in which each override passes its arguments to
 * a WsInstantMessage proxy and returns the proxy's result unchanged. The proxy lives in
 * IXSANIXWebServiceConfig.InstantMsg and is shared by all instances: the first constructor creates
 * it and later ones reuse it. Only three members adapt anything. The two-argument
 * DeleteDataByUserIdAndTime goes to the proxy's DeleteDataByUserIdAndTime1, and InsertGroup and
 * InsertGroupDetail turn their List<string> into an array.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Instant messages through the web service; every member forwards to the shared proxy.
    /// </summary>
    public class AcInstantMessageBySqlServer : AcInstantMessage
    {
        /// <summary>
        /// This refers to the shared proxy, so a change made on it, such as to its Url, is seen by
        /// every instance and by other users of InstantMsg.
        /// </summary>
        private IXSANIX.Core.AccessData.WsInstantMessageHost.WsInstantMessage wsInstantMessage;

        public AcInstantMessageBySqlServer()
        {
            // The proxy is created lazily on first construction. A proxy already placed in
            // InstantMsg by other code is reused as it is.
            if (IXSANIXWebServiceConfig.InstantMsg == null)
            {
                IXSANIXWebServiceConfig.InstantMsg = new IXSANIX.Core.AccessData.WsInstantMessageHost.WsInstantMessage();
            }
            this.wsInstantMessage = IXSANIXWebServiceConfig.InstantMsg;
        }

        public override DataTable GetDataByUserId(string UserId)
        {
            return wsInstantMessage.GetDataByUserId(UserId);
        }

        public override DataTable GetDataByUserIdAndCreateTime(string UserId, DateTime CreateTime)
        {
            return wsInstantMessage.GetDataByUserIdAndCreateTime(UserId, CreateTime);
        }

        public override int DeleteDataByMessageNo(string MessageNo)
        {
            return wsInstantMessage.DeleteDataByMessageNo(MessageNo);
        }

        public override int DeleteDataByUserIdAndTime(string UserId, DateTime StartTime, DateTime EndTime)
        {
            return wsInstantMessage.DeleteDataByUserIdAndTime(UserId, StartTime, EndTime);
        }

        public override int DeleteDataByUserIdAndTime(string UserId, DateTime EndTime)
        {
            // The proxy exposes the end-time-only form under the name DeleteDataByUserIdAndTime1,
            // because SOAP operation names must be unique. This override hides that suffix behind
            // a normal C# overload.
            return wsInstantMessage.DeleteDataByUserIdAndTime1(UserId, EndTime);
        }

        public override int InsertAppointMessage(string appointID)
        {
            return wsInstantMessage.InsertAppointMessage(appointID);
        }

        public override int InsertRegistMessage(string examID, string strExamPriority)
        {
            return wsInstantMessage.InsertRegistMessage(examID, strExamPriority);
        }

        public override int InsertExamedMessage(string examID, string strExamPriority)
        {
            return wsInstantMessage.InsertExamedMessage(examID, strExamPriority);
        }

        public override int InsertDiagnosisMessage(string examID, string strExamPriority, int type)
        {
            return wsInstantMessage.InsertDiagnosisMessage(examID, strExamPriority, type);
        }

        public override int InsertConsultMessage(string examID, string strExamPriority)
        {
            return wsInstantMessage.InsertConsultMessage(examID, strExamPriority);
        }

        public override int InsertSystemMessage(string strMessage, string strDEST_USER_ID)
        {
            return wsInstantMessage.InsertSystemMessage(strMessage, strDEST_USER_ID);
        }

        public override int InsertUserMessage(string userID, string destID, string messageContent, string GroupID)
        {
            return wsInstantMessage.InsertUserMessage(userID, destID, messageContent, GroupID);
        }

        public override DataTable GetGroupList(string strCurrentUser)
        {
            return wsInstantMessage.GetGroupList(strCurrentUser);
        }

        public override DataTable GetGroupUserList(string GroupID, string strCurrentUser)
        {
            return wsInstantMessage.GetGroupUserList(GroupID, strCurrentUser);
        }

        public override string GetGroupNameByID(string GroupID)
        {
            return wsInstantMessage.GetGroupNameByID(GroupID);
        }

        public override int InsertGroup(string GroupName, string CreateBy, List<string> Users)
        {
            // Users must not be null, because ToArray on a null list throws NullReferenceException
            // before the service is called. An empty list is sent as an empty array.
            return wsInstantMessage.InsertGroup(GroupName, CreateBy, Users.ToArray());
        }

        public override int UpdateGroup(string GroupID, string GroupName)
        {
            return wsInstantMessage.UpdateGroup(GroupID, GroupName);
        }

        public override int InsertGroupDetail(string GroupID, List<string> Users)
        {
            // The same conversion as in InsertGroup: the list is copied to a new array in its
            // current order before the call.
            return wsInstantMessage.InsertGroupDetail(GroupID, Users.ToArray());
        }

        public override bool ExitGroup(string GroupID, string UserID)
        {
            return wsInstantMessage.ExitGroup(GroupID, UserID);
        }

        public override bool DeleteGroup(string GroupID)
        {
            return wsInstantMessage.DeleteGroup(GroupID);
        }

        public override string getGroupAdmin(string GroupID)
        {
            return wsInstantMessage.getGroupAdmin(GroupID);
        }

        public override DataTable GetGroupDetail(string GroupID)
        {
            return wsInstantMessage.GetGroupDetail(GroupID);
        }
    }
}
