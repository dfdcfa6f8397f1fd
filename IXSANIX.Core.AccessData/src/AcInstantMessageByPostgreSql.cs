/*
 * Implements the abstract message contract by forwarding each call to one InstantMessage helper,
 * built from the type string given to the constructor. Every override wraps its forwarded call in
 * a try block with an empty catch. Any exception is therefore swallowed and replaced with a
 * fallback value: null for tables, 0 for counts, false for booleans and an empty string for names.
 * Callers cannot tell a failure from an empty or zero result, so they should expect these
 * fallbacks from any call.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.DbSql.FunctionModule;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using IXSANIX.Core.Data;
namespace IXSANIX.Core.AccessData
{
    public class AcInstantMessageByPostgreSql : AcInstantMessage
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so every method shares the same helper
        /// and the type it was built with.
        /// </summary>
        private InstantMessage instantMsg;
        private string Dbtype = "";
        /// <summary>
        /// The factory passes "Local" here; the value reaches InstantMessage unchanged, so how it
        /// is interpreted is decided by that helper.
        /// </summary>
        public AcInstantMessageByPostgreSql(string dbType)
        {
            this.instantMsg = new InstantMessage(dbType);
            Dbtype = dbType;
        }
        /// <summary>
        /// 取得数据的DataTable
        /// </summary>
        /// <param name="UserId">用户ID</param>
        public override DataTable GetDataByUserId(string UserId)
        {
            try
            {
                // On success the helper's table is returned as is; no filtering or copying happens
                // here.
                return this.instantMsg.GetData(UserId);
            }
            catch
            {
            }
            // Reached only when GetData throws, so a null table here means the read failed;
            // callers must check for null before reading rows.
            return null;
        }
        public override DataTable GetDataByUserIdAndCreateTime(string UserId, DateTime CreateTime)
        {
            try
            {
                return this.instantMsg.GetData(UserId, CreateTime);
            }
            catch
            {
            }
            return null;
        }
        public override int DeleteDataByMessageNo(string MessageNo)
        {
            try
            {
                // The count from DeleteData is returned unchanged on success.
                return this.instantMsg.DeleteData(MessageNo);
            }
            catch
            {
            }
            // A 0 here means either that nothing matched or that the delete threw; the two cases
            // look the same to the caller.
            return 0;
        }
        public override int DeleteDataByUserIdAndTime(string UserId, DateTime StartTime, DateTime EndTime)
        {
            try
            {
                // Both bounds are passed straight through; this method does not check that
                // StartTime precedes EndTime.
                return this.instantMsg.DeleteData(UserId, StartTime, EndTime);
            }
            catch
            { }
            return 0;
        }
        public override int DeleteDataByUserIdAndTime(string UserId, DateTime EndTime)
        {
            try
            {
                // This overload takes only an end time and calls the single-time form of
                // DeleteData, so any lower bound is left to that helper.
                return this.instantMsg.DeleteData(UserId, EndTime);
            }
            catch
            { }
            return 0;
        }
        #region 提示信息
        public override int InsertAppointMessage(string appointID)
        {
            try
            {
                return this.instantMsg.InsertAppointMessage(appointID);
            }
            catch
            { }
            // Insert failures are reported as 0 rows, the same value a no-op insert would return.
            return 0;
        }
        public override int InsertRegistMessage(string examID, string strExamPriority)
        {
            try
            {
                return this.instantMsg.InsertRegistMessage(examID, strExamPriority);
            }
            catch
            { }
            return 0;
        }
        public override int InsertExamedMessage(string examID, string strExamPriority)
        {
            try
            {
                return this.instantMsg.InsertExamedMessage(examID, strExamPriority);
            }
            catch
            { }
            return 0;
        }
        /// <summary>
        /// The type argument is forwarded untouched; this class places no range on it.
        /// </summary>
        public override int InsertDiagnosisMessage(string examID, string strExamPriority,int type)
        {
            try
            {
                return this.instantMsg.InsertDiagnosisMessage(examID, strExamPriority, type);
            }
            catch
            { }
            return 0;
        }
        public override int InsertConsultMessage(string examID, string strExamPriority)
        {
            try
            {
                return this.instantMsg.InsertConsultMessage(examID, strExamPriority);
            }
            catch
            { }
            return 0;
        }
        public override int InsertSystemMessage(string strMessage,string strDEST_USER_ID)
        {
            try
            {
                // The argument order is kept as received: message text first, then the destination
                // user id.
                return this.instantMsg.InsertSystemMessage(strMessage,strDEST_USER_ID);
            }
            catch
            { }
            return 0;
        }
        public override int InsertUserMessage(string userID, string destID, string messageContent,string GroupID)
        {
            try
            {
                // The group id travels with a direct user message; how a null or empty GroupID is
                // treated is left to InstantMessage.
                return this.instantMsg.InsertUserMessage(userID, destID, messageContent,GroupID);
            }
            catch
            { }
            return 0;
        }
        #endregion

        #region 群组设置
        /// <summary>
        /// 获得群组列表
        /// </summary>
        public override DataTable GetGroupList(string strCurrentUser)
        {
            try
            {
                return instantMsg.GetGroupList(strCurrentUser);
            }
            catch
            { }
            return null;
        }
        public override DataTable GetGroupUserList(string GroupID, string strCurrentUser)
        {
            try
            {
                return instantMsg.GetGroupUserList(GroupID, strCurrentUser);
            }
            catch
            { }
            return null;
        }
        /// <summary>
        /// On failure this returns an empty string rather than null, so an error looks the same as
        /// a group whose name is empty.
        /// </summary>
        public override string GetGroupNameByID(string GroupID)
        {
            try
            {
                return instantMsg.GetGroupNameByID(GroupID);
            }
            catch
            { }
            return "";
        }
        public override int InsertGroup(string GroupName, string CreateBy, List<string> Users)
        {
            try
            {
                // The Users list is handed over as received; this method does not check it for
                // null, emptiness or duplicate ids.
                return instantMsg.InsertGroup(GroupName, CreateBy, Users);
            }
            catch
            { }
            return 0;
        }
        public override int UpdateGroup(string GroupID, string GroupName)
        {
            try
            {
                return instantMsg.UpdateGroup(GroupID, GroupName);
            }
            catch
            { }
            return 0;
        }
        public override int InsertGroupDetail(string GroupID, List<string> Users)
        {
            try
            {
                return instantMsg.InsertGroupDetail(GroupID, Users);
            }
            catch
            { }
            return 0;
        }
        public override bool ExitGroup(string GroupID, string UserID)
        {
            try
            {
                // False covers both a helper that reports no change and a call that threw.
                return instantMsg.ExitGroup(GroupID, UserID);
            }
            catch
            { }
            return false;
        }
        public override bool DeleteGroup(string GroupID)
        {
            try
            {
                return instantMsg.DeleteGroup(GroupID);
            }
            catch
            { }
            return false;
        }
        public override string getGroupAdmin(string GroupID)
        {
            try
            {
                return instantMsg.getGroupAdmin(GroupID);
            }
            catch
            { }
            // Like GetGroupNameByID, this uses an empty string as its failure value, so an empty
            // result does not prove that the group has no admin.
            return "";
        }
        public override DataTable GetGroupDetail(string GroupID)
        {
            try
            {
                return instantMsg.GetGroupDetail(GroupID);
            }
            catch
            { }
            // Null on failure, matching the other table-returning methods in this class.
            return null;
        }
        #endregion

    }
}
