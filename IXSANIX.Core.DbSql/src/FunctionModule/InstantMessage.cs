/*
 * Stores and reads instant messages and chat groups through a SQL helper chosen by the database
 * type. Each method builds a name/value parameter table and hands a SqlContext statement to the
 * helper: Query for lists, GetSingle for single values, ExecuteSql for single writes and
 * ExecuteSqlTran for batches. The notification methods first query a list of recipient user IDs
 * and then insert one message row per recipient, with strAdmin as sender and a message number made
 * of "admin" plus the current time. Group creation reads GetMaxGroupID first, then inserts the
 * group and its members in one batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class InstantMessage
    {
        SQLHelperBase helper;
        private string DbType = "";
        /// <summary>
        /// Sender ID for system-generated messages. The constructor overwrites this default and
        /// picks a different value only when DbType is "Local".
        /// </summary>
        string strAdmin = "admin";
        public InstantMessage(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);

            // The comparison is exact and case-sensitive, so any other type string, or null, keeps
            // "admin".
            if (DbType == "Local")
            {
                strAdmin = "ECG";
            }
            else
            {
                strAdmin = "admin";
            }
        }

        /// <summary>
        /// 获取全部的信息
        /// </summary>
        public DataTable GetData()
        {
            return  this.helper.Query(SqlContext.GetInstantMessageData, null);
        }
        /// <summary>
        /// The GetData overloads read the same message store: with no argument they take every
        /// message, with a user ID they filter by destination, and with a user ID and time they
        /// also pass that time to the query.
        /// </summary>
        public DataTable GetData(string userId)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@desination_id", userId);
            return this.helper.Query(SqlContext.GetInstantMessageDataByUserId, dtPara);
        }
        /// <summary>
        /// 查找用户的时间轴的消息
        /// </summary>
        public DataTable GetData(string userId, DateTime CreateTime)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@desination_id", userId);
            dtPara.Rows.Add("@create_time", CreateTime);
            return this.helper.Query(SqlContext.GetInstantMessageDataByTimeAndUserId, dtPara);
        }
        /// <summary>
        /// Deletes by message number. InsertExamedMessage, InsertDiagnosisMessage and
        /// InsertConsultMessage give all recipients of one call the same number.
        /// </summary>
        public int DeleteData(string MessageNo)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@msgNumber", MessageNo);
            return helper.ExecuteSql(SqlContext.DelInstantMessageByMessageNo, dtPara);
        }

        /// <summary>
        /// 给某个用户的删除信息
        /// </summary>
        public int DelInstantMessageByUser(string dest_user_id)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();

             dtPara.Rows.Add("@dest_user_id", dest_user_id);
            return helper.ExecuteSql(SqlContext.DelInstantMessageByUser, dtPara);
        }
        /// <summary>
        /// Both of these DeleteData overloads target messages addressed to userId. This one sends a
        /// start time and an end time, and the next one sends only an end time.
        /// </summary>
        public int DeleteData(string userId, DateTime StartTime, DateTime EndTime)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@dest_user_id", userId);
            dtPara.Rows.Add("@start_time", StartTime);
            dtPara.Rows.Add("@end_time", EndTime);
            return helper.ExecuteSql(SqlContext.DelInstantMessageByCreateTimeAndUserId, dtPara);
        }
        public int DeleteData(string userId, DateTime EndTime)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@dest_user_id", userId);
            dtPara.Rows.Add("@end_time", EndTime);
            return helper.ExecuteSql(SqlContext.DelInstantMessageByEndTimeAndUserId, dtPara);
        }

        /// <summary>
        /// Sends the appointment ID to every user that GetAppointRcvList returns, with one
        /// ExecuteSql per recipient, and returns the sum of their results. With no recipients
        /// nothing is written and 0 is returned.
        /// </summary>
        public int InsertAppointMessage(string appointID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();

            DataTable dtAppointRcv = this.helper.Query(SqlContext.GetAppointRcvList, null);
            int i = 0;
            foreach (DataRow dr in dtAppointRcv.Rows)
            {
                // Clear drops the previous recipient's rows, so each insert gets exactly seven
                // parameters instead of a growing list with repeated names.
                dtPara.Clear();
                dtPara.Rows.Add("@sourceID", strAdmin);
                // The number is built inside the loop, so each recipient gets a fresh timestamp.
                // FFF drops trailing zeros from the fraction of a second: 120 ms gives "12" and 0
                // ms gives nothing, so the length of the number varies.
                dtPara.Rows.Add("@messageNumber", string.Format("admin{0}", DateTime.Now.ToString("yyyyMMddhhmmssFFF")));
                dtPara.Rows.Add("@messaggType", 0);
                dtPara.Rows.Add("@messageContent", string.Format("{0}", appointID));
                dtPara.Rows.Add("@destID", dr["user_id"].ToString());
                dtPara.Rows.Add("@createTime", DateTime.Now);
                dtPara.Rows.Add("@Group_ID", "");

               i += this.helper.ExecuteSql(SqlContext.InsertInstantMessage, dtPara);
            }
            return i;
        }
        public int InsertRegistMessage(string examID, string strExamPriority)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();

            dtPara.Rows.Add("@examID", examID);
            // The same table first carries @examID for the recipient query, then is cleared and
            // refilled for each insert.
            DataTable dtRegistRcv = this.helper.Query(SqlContext.GetRegistListByExamID, dtPara);

            int i = 0;
            foreach (DataRow dr in dtRegistRcv.Rows)
            {
                dtPara.Clear();
                dtPara.Rows.Add("@sourceID", strAdmin);
                dtPara.Rows.Add("@messageNumber", string.Format("admin{0}", DateTime.Now.ToString("yyyyMMddhhmmssFFF")));
                dtPara.Rows.Add("@messaggType", 1);
                // Content is the exam ID and priority joined by a bar; for example exam "E1" with
                // priority "2" gives "E1|2".
                dtPara.Rows.Add("@messageContent", string.Format("{0}|{1}", examID, strExamPriority));
                dtPara.Rows.Add("@destID", dr["user_id"].ToString());
                dtPara.Rows.Add("@createTime", DateTime.Now);
                dtPara.Rows.Add("@Group_ID", "");

                i += this.helper.ExecuteSql(SqlContext.InsertInstantMessage, dtPara);
            }
            return i;
        }
        public int InsertExamedMessage(string examID, string strExamPriority)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();

            dtPara.Rows.Add("@examID", examID);
            DataTable dtExamedRcv = this.helper.Query(SqlContext.GetExamedListByExamID, dtPara);

            int i = 0;
            // Built once before the loop, so every recipient of this call shares one message
            // number, with the hour in 24-hour form.
            string strMessageNumber = string.Format("admin{0}", DateTime.Now.ToString("yyyyMMddHHmmssFFF"));
            foreach (DataRow dr in dtExamedRcv.Rows)
            {
                dtPara.Clear();
                dtPara.Rows.Add("@sourceID", strAdmin);
                dtPara.Rows.Add("@messageNumber", strMessageNumber);
                dtPara.Rows.Add("@messaggType", 2);
                dtPara.Rows.Add("@messageContent", string.Format("{0}|{1}", examID, strExamPriority));
                dtPara.Rows.Add("@destID", dr["user_id"].ToString());
                dtPara.Rows.Add("@createTime", DateTime.Now);
                dtPara.Rows.Add("@Group_ID", "");

                i += this.helper.ExecuteSql(SqlContext.InsertInstantMessage, dtPara);
            }
            return i;
        }
        /// <summary>
        /// Same flow as InsertExamedMessage, but recipients come from GetDiagnosedListByExamID and
        /// the caller's type is stored as the message type.
        /// </summary>
        public int InsertDiagnosisMessage(string examID, string strExamPriority, int type)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();

            dtPara.Rows.Add("@examID", examID);
            DataTable dtExamedRcv = this.helper.Query(SqlContext.GetDiagnosedListByExamID, dtPara);

            int i = 0;
            string strMessageNumber = string.Format("admin{0}", DateTime.Now.ToString("yyyyMMddHHmmssFFF"));
            foreach (DataRow dr in dtExamedRcv.Rows)
            {
                dtPara.Clear();
                dtPara.Rows.Add("@sourceID", strAdmin);
                dtPara.Rows.Add("@messageNumber", strMessageNumber);
                dtPara.Rows.Add("@messaggType", type);
                dtPara.Rows.Add("@messageContent", string.Format("{0}|{1}", examID, strExamPriority));
                dtPara.Rows.Add("@destID", dr["user_id"].ToString());
                dtPara.Rows.Add("@createTime", DateTime.Now);
                dtPara.Rows.Add("@Group_ID", "");

                i += this.helper.ExecuteSql(SqlContext.InsertInstantMessage, dtPara);
            }
            return i;
        }
        /// <summary>
        /// Same flow again, with GetConsultListByExamID as the recipient list and a fixed message
        /// type of 6.
        /// </summary>
        public int InsertConsultMessage(string examID, string strExamPriority)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();

            dtPara.Rows.Add("@examID", examID);
            DataTable dtConsultRcv = this.helper.Query(SqlContext.GetConsultListByExamID, dtPara);

            int i = 0;
            string strMessageNumber = string.Format("admin{0}", DateTime.Now.ToString("yyyyMMddHHmmssFFF"));
            foreach (DataRow dr in dtConsultRcv.Rows)
            {
                dtPara.Clear();
                dtPara.Rows.Add("@sourceID", strAdmin);
                dtPara.Rows.Add("@messageNumber", strMessageNumber);
                dtPara.Rows.Add("@messaggType", 6);
                dtPara.Rows.Add("@messageContent", string.Format("{0}|{1}", examID, strExamPriority));
                dtPara.Rows.Add("@destID", dr["user_id"].ToString());
                dtPara.Rows.Add("@createTime", DateTime.Now);
                dtPara.Rows.Add("@Group_ID", "");

                i += this.helper.ExecuteSql(SqlContext.InsertInstantMessage, dtPara);
            }
            return i;
        }

        /// <summary>
        /// Writes a single message of type 7 to the one given user, with the content stored as
        /// passed, and returns the helper's result.
        /// </summary>
        public int InsertSystemMessage(string strMessage, string strDEST_USER_ID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();

            int i = 0;
            string strMessageNumber = string.Format("admin{0}", DateTime.Now.ToString("yyyyMMddHHmmssFFF"));

            dtPara.Rows.Add("@sourceID", strAdmin);
            dtPara.Rows.Add("@messageNumber", strMessageNumber);
            dtPara.Rows.Add("@messaggType", 7);
            dtPara.Rows.Add("@messageContent", strMessage);
            dtPara.Rows.Add("@destID", strDEST_USER_ID);
            dtPara.Rows.Add("@createTime", DateTime.Now);
            dtPara.Rows.Add("@Group_ID", "");

            i = this.helper.ExecuteSql(SqlContext.InsertInstantMessage, dtPara);
            return i;
        }

        /// <summary>
        /// Here the sender is the given user ID, not strAdmin, though the message number still
        /// begins with "admin".
        /// </summary>
        public int InsertUserMessage(string userID, string destID, string messageContent, string GroupID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            string strMessageNumber = string.Format("admin{0}", DateTime.Now.ToString("yyyyMMddHHmmssFFF"));
            dtPara.Rows.Add("@sourceID", userID);
            dtPara.Rows.Add("@messageNumber", strMessageNumber);
            // Type 21 is used only when GroupID is exactly the empty string. Any other value,
            // including null, gives 22, and that value is also stored as the group ID.
            if (GroupID == "")
            {
                dtPara.Rows.Add("@messaggType", 21);
            }
            else
            {
                dtPara.Rows.Add("@messaggType", 22);
            }

            dtPara.Rows.Add("@messageContent", messageContent);
            dtPara.Rows.Add("@destID", destID);
            dtPara.Rows.Add("@createTime", DateTime.Now);
            dtPara.Rows.Add("@Group_ID", GroupID);

            return this.helper.ExecuteSql(SqlContext.InsertInstantMessage, dtPara);
        }


        public DataTable GetGroupList(string strCurrentUser)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@USER_ID", strCurrentUser);
            return this.helper.Query(SqlContext.GetGroupList, dtPara);
        }

        /// <summary>
        /// Like GetGroupList, this filters by the current user's ID as well as the group.
        /// </summary>
        public DataTable GetGroupUserList(string GroupID, string strCurrentUser)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@Group_ID", GroupID);
            dtPara.Rows.Add("@USER_ID", strCurrentUser);
            return this.helper.Query(SqlContext.GetGroupUserList, dtPara);
        }

        public string GetGroupNameByID(string GroupID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@Group_ID", GroupID);
            return this.helper.GetSingle(SqlContext.GetGroupNameByID, dtPara).ToString();
        }


        /// <summary>
        /// Creates a group and its members in one ExecuteSqlTran call. The command list and
        /// parameter list are filled in step, index by index: the group row first, then one member
        /// row per user. For example, three users give four commands and four tables. A result of 0
        /// or more is reported as 1, and a negative result as -1.
        /// </summary>
        public int InsertGroup(string GroupName, string CREATE_BY, List<string> Users)
        {
            List<string> lisCommand = new List<string>();
            List<DataTable> lisPara = new List<DataTable>();

            DataTable dtPara = CustomerDataTable.GetDataTable();
            // The group ID is whatever GetMaxGroupID returns, read before the batch runs, and the
            // same value goes on the group row and on every member row.
            int intMaxID = this.GetMaxGroupID();
            dtPara.Rows.Add("@Group_ID", intMaxID);
            dtPara.Rows.Add("@Group_Name", GroupName);
            dtPara.Rows.Add("@CREATE_BY", CREATE_BY);
            lisCommand.Add(SqlContext.InsertGroup);
            lisPara.Add(dtPara);

            foreach (var user in Users)
            {
                // Each member needs its own parameter table, because each entry in lisPara is
                // paired with the command at the same index.
                DataTable dtUser = CustomerDataTable.GetDataTable();
                dtUser.Rows.Add("@Group_ID", intMaxID);
                dtUser.Rows.Add("@USER_ID", user);
                lisCommand.Add(SqlContext.InsertGroupDetail);
                lisPara.Add(dtUser);
            }

            int intRE = this.helper.ExecuteSqlTran(lisCommand, lisPara);
            if (intRE >= 0)
            {
                return 1;
            }
            else
            {
                return -1;
            }

        }
        public int UpdateGroup(string GroupID, string GroupName)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@Group_ID", GroupID);
            dtPara.Rows.Add("@Group_Name", GroupName);
            return this.helper.ExecuteSql(SqlContext.UpdateGroup, dtPara);

        }

        /// <summary>
        /// Adds members to an existing group with the same batching as InsertGroup but without a
        /// group row. An empty list still calls ExecuteSqlTran, with two empty lists.
        /// </summary>
        public int InsertGroupDetail(string GroupID, List<string> Users)
        {
            List<string> lisCommand = new List<string>();
            List<DataTable> lisPara = new List<DataTable>();


            foreach (var user in Users)
            {
                DataTable dtUser = CustomerDataTable.GetDataTable();
                dtUser.Rows.Add("@Group_ID", GroupID);
                dtUser.Rows.Add("@USER_ID", user);
                lisCommand.Add(SqlContext.InsertGroupDetail);
                lisPara.Add(dtUser);
            }

            int intRE = this.helper.ExecuteSqlTran(lisCommand, lisPara);
            if (intRE >= 0)
            {
                return 1;
            }
            else
            {
                return -1;
            }

        }

        public DataTable GetGroupDetail(string GroupID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@Group_ID", GroupID);
            return this.helper.Query(SqlContext.GetGroupDetail, dtPara);
        }

        /// <summary>
        /// Reports success only when exactly one row is affected; zero rows, or more than one, give
        /// false.
        /// </summary>
        public bool ExitGroup(string GroupID, string UserID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@Group_ID", GroupID);
            dtPara.Rows.Add("@USER_ID", UserID);
            
            if (this.helper.ExecuteSql(SqlContext.ExitGroup, dtPara) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike ExitGroup, any count of one or more is treated as success.
        /// </summary>
        public bool DeleteGroup(string GroupID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@Group_ID", GroupID);
            if (this.helper.ExecuteSql(SqlContext.DeleteGroup, dtPara) >= 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public string getGroupAdmin(string GroupID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@Group_ID", GroupID);
            return this.helper.GetSingle(SqlContext.getGroupAdmin, dtPara).ToString();
        }




        /// <summary>
        /// int.Parse throws FormatException when the value's text is not a whole number, and
        /// ToString on a null result throws NullReferenceException. InsertGroup uses this value as
        /// the new group's ID.
        /// </summary>
        public int GetMaxGroupID()
        {
           return int.Parse(this.helper.GetSingle(SqlContext.GetMaxGroupID, null).ToString());
        }
    }
}
