/*
 * Declares the abstract contract for instant-message storage, plus a static factory that picks a
 * concrete implementation from the configured database type string. Callers get an instance from
 * getAcInstantMessageInstance and then call the abstract members. These members fall into three
 * groups: reading and deleting a user's messages, inserting message records keyed by appointment
 * or exam ids (most of them carrying a priority string), and managing groups and their members.
 * Each subclass decides how these calls reach storage.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.Data;
using DbType = IXSANIX.Core.Data.DbType;
using System.Data;
namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Has no state of its own, so a caller that holds an instance depends only on the subclass
    /// chosen by the factory.
    /// </summary>
    public abstract class AcInstantMessage
    {
        /// <summary>
        /// Returns null instead of throwing when the type string matches neither branch, so every
        /// caller must check for null before use.
        /// </summary>
        public static AcInstantMessage getAcInstantMessageInstance()
        {
            AcInstantMessage ac = null;
            // The type is read again on each call and no instance is cached, so each call builds a
            // new object for whatever type is configured at that moment.
            string dbType = DbType.GetDbType();
            // The comparison is ordinal and case-sensitive: "network" or "LOCAL" fall through to
            // the null branch.
            if (dbType == "Network")
            {
                // The "Network" branch uses a parameterless constructor and passes no type string.
                ac = new AcInstantMessageBySqlServer();
            }
            else if (dbType == "Local")
            {
                // Only the "Local" branch forwards the type string, which this subclass passes on
                // to its InstantMessage helper.
                ac = new AcInstantMessageByPostgreSql(dbType);
            }
            else
            {
                return null;
            }
            return ac;
        }

        /// <summary>
        /// 根据用户Id获得所有消息
        /// </summary>
        public abstract DataTable GetDataByUserId(string UserId);
        /// <summary>
        /// 根据开始时间取得数据，取得历史数据
        /// </summary>
        public abstract DataTable GetDataByUserIdAndCreateTime(string UserId, DateTime CreateTime);
        /// <summary>
        /// 根据消息编号删除消息
        /// </summary>
        public abstract int DeleteDataByMessageNo(string MessageNo);
        /// <summary>
        /// 根据用户id和时间删除数据
        /// </summary>
        public abstract int DeleteDataByUserIdAndTime(string UserId, DateTime StartTime, DateTime EndTime);
        /// <summary>
        /// 根据用户Id删除数据
        /// </summary>
        public abstract int DeleteDataByUserIdAndTime(string UserId, DateTime EndTime);

        #region 提示消息存储

        /// <summary>
        /// 添加预约消息
        /// </summary>
        public abstract int InsertAppointMessage(string appointID);
        /// <summary>
        /// 添加登记消息
        /// </summary>
        public abstract int InsertRegistMessage(string examID, string strExamPriority);

        /// <summary>
        /// 添加检查检验费用审核消息
        /// </summary>
        public abstract int InsertExamedMessage(string examID, string strExamPriority);

        /// <summary>
        /// 添加影像诊断消息
        /// </summary>
        public abstract int InsertDiagnosisMessage(string examID, string strExamPriority, int type);
        /// <summary>
        /// 添加会诊申请消息
        /// </summary>
        public abstract int InsertConsultMessage(string examID, string strExamPriority);

        /// <summary>
        /// 添加系统消息
        /// </summary>
        public abstract int InsertSystemMessage(string strMessage, string strDEST_USER_ID);
        /// <summary>
        /// 添加用户消息
        /// </summary>
        public abstract int InsertUserMessage(string userID, string destID, string messageContent, string GroupID);
        #endregion

        #region 群组设置

        /// <summary>
        /// 获得群组列表
        /// </summary>
        public abstract DataTable GetGroupList(string strCurrentUser);

        /// <summary>
        /// 获得群用户列表
        /// </summary>
        public abstract DataTable GetGroupUserList(string GroupID, string strCurrentUser);

        /// <summary>
        /// 获得群名称
        /// </summary>
        public abstract string GetGroupNameByID(string GroupID);

        /// <summary>
        /// 新建群组
        /// </summary>
        public abstract int InsertGroup(string GroupName, string CreateBy, List<string> Users);

        /// <summary>
        /// 更新群组
        /// </summary>
        public abstract int UpdateGroup(string GroupID, string GroupName);

        /// <summary>
        /// 新增群用户
        /// </summary>
        public abstract int InsertGroupDetail(string GroupID, List<string> Users);

        /// <summary>
        /// 退出群
        /// </summary>
        public abstract bool ExitGroup(string GroupID, string UserID);

        /// <summary>
        /// 删除群
        /// </summary>
        public abstract bool DeleteGroup(string GroupID);

        /// <summary>
        /// 获得群主
        /// </summary>
        public abstract string getGroupAdmin(string GroupID);

        /// <summary>
        /// 获得群详细群组
        /// </summary>
        public abstract DataTable GetGroupDetail(string GroupID);

        #endregion
    }
}
