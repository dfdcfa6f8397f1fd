/*
 * Copies user, role, right and message-group tables, plus key info, from the data-sync web service
 * into the local database through PostgreHelper. Each download method builds two parallel lists:
 * SQL statements, and at the same index a parameter table, or null when the statement has none. It
 * then hands both lists to helper.ExecuteSqlTran in one call and returns that result. DealData
 * turns fetched rows into parameterised statements. CompareUserData does the same for users, but
 * picks UPDATE or INSERT by user_id against the local users table. Any exception makes a download
 * return -1.
 */
using System.Collections.Generic;
using IXSANIX.Core.AccessData.WsUcDataSyncUpdateHost;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.AccessData;
using System.Data;

namespace IXSANIX.Core.DataSync
{
    public class UserDataSync
    {
        private WsUcDataSync WebCon = null;
        PostgreHelper helper;
        public UserDataSync()
        {
            helper = new PostgreHelper();
            WebCon = IXSANIXWebServiceConfig.DataSyncUpdate;
        }

        private void DealData(DataTable datatable, string sql, ref  List<string> sqllist, ref List<DataTable> tablelist)
        {
            if (datatable != null && datatable.Rows.Count > 0)
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    sqllist.Add(sql);
                    DataTable _parm = IXSANIX.Core.DbSql.CustomerDataTable.GetDataTable();
                    for (int j = 0; j < datatable.Columns.Count; j++)
                    {
                        // Every value is passed as a trimmed string, so dates and numbers travel
                        // as text.
                        _parm.Rows.Add(new object[] { "@" + datatable.Columns[j].ColumnName, datatable.Rows[i][j].ToString().Trim() });
                    }
                    tablelist.Add(_parm);
                }
            }
        }

        /// <summary>
        /// All nine tables are fetched before any statement is built. A failing fetch therefore
        /// throws into the catch and returns -1 before anything is executed.
        /// </summary>
        public int DownloadData()
        {
            string sql = "";
            int result = 0;
            try
            {
                DataTable userroletable = WebCon.GetRole_of_User();
                DataTable roleright = WebCon.GetRight_of_Role();
                DataTable roleclass = WebCon.GetRole_Class();
                DataTable addright = WebCon.GetAdded_Right_of_User();
                DataTable rightdetail = WebCon.GetRight_Detail();
                DataTable msggroupofuser = WebCon.GetMessage_Group_of_User();
                DataTable rightclass = WebCon.GetRight_Class();
                DataTable messagegroup = WebCon.GetMessage_Group();
                DataTable UserData = WebCon.GetUsers();
                List<string> sqllist = new List<string>();
                List<DataTable> params_table = new List<DataTable>();

                // Eight tables are emptied, but USERS is not. Users are merged by CompareUserData
                // instead, so local users missing from the service stay in place.
                sqllist.Add("DELETE FROM ROLE_OF_USER");
                // The null entry keeps params_table index-aligned with sqllist for statements
                // without parameters.
                params_table.Add(null);
                sqllist.Add("DELETE FROM right_of_role");
                params_table.Add(null);
                sqllist.Add("DELETE FROM ROLE_CLASS");
                params_table.Add(null);
                sqllist.Add("delete from ADDED_RIGHT_OF_USER");
                params_table.Add(null);
                sqllist.Add("delete from RIGHT_DETAIL");
                params_table.Add(null);
                sqllist.Add("delete from  MESSAGE_GROUP_OF_USER");
                params_table.Add(null);
                sqllist.Add("delete from  right_class");
                params_table.Add(null);
                sqllist.Add("delete from  message_group");
                params_table.Add(null);

                // The statements run in the order they are appended: deletes first, then inserts
                // table by table.
                sql = "INSERT INTO ROLE_CLASS(CLASS_ID,CLASS_NAME,IS_VALID,DESCRIPTION)VALUES (@CLASS_ID,@CLASS_NAME,@IS_VALID,@DESCRIPTION)";
                DealData(roleclass, sql, ref sqllist, ref params_table);

                sql = "insert into RIGHT_CLASS(SERIAL_NO,CLASS_ID,CLASS_NAME,IS_VALID,DESCRIPTION) values (@SERIAL_NO,@CLASS_ID,@CLASS_NAME,@IS_VALID,@DESCRIPTION)";
                DealData(rightclass, sql, ref sqllist, ref params_table);

                sql = "INSERT INTO MESSAGE_GROUP(GROUP_ID,GROUP_NAME,CREATE_BY) VALUES(@GROUP_ID,@GROUP_NAME,@CREATE_BY)";
                DealData(messagegroup, sql, ref sqllist, ref params_table);

                sql = "insert into RIGHT_DETAIL(SERIAL_NO,RIGHT_ID,CLASS_ID,RIGHT_NAME,IS_VALID,DESCRIPTION)values(@SERIAL_NO,@RIGHT_ID,@CLASS_ID,@RIGHT_NAME,@IS_VALID,@DESCRIPTION)";
                DealData(rightdetail, sql, ref sqllist, ref params_table);

                sql = "INSERT INTO RIGHT_OF_ROLE(ROLE_CLASS_ID,RIGHT_ID,DEPT_CODE) VALUES(@ROLE_CLASS_ID,@RIGHT_ID,@DEPT_CODE)";
                DealData(roleright, sql, ref sqllist, ref params_table);

                sql = @"INSERT INTO  USERS(USER_ID,USER_PWD,USER_NAME,ELECTRONIC_SIGNATURE,PRIVATE_KEY,PUBLIC_KEY,USER_DEPT,USER_STATUS,CREATE_DATE)
                                  values(@USER_ID,@USER_PWD,@USER_NAME,@ELECTRONIC_SIGNATURE,@PRIVATE_KEY,@PUBLIC_KEY,@USER_DEPT,@USER_STATUS,@CREATE_DATE)";

                DataTable localTable = new DataTable();
                // The current local users are read so each incoming user can be matched by
                // user_id.
                localTable = helper.Query("select * from users ", localTable);
                CompareUserData(localTable, UserData, sql, ref sqllist, ref params_table);

                sql = "INSERT INTO ROLE_OF_USER(USER_ID,CLASS_ID) VALUES(@USER_ID,@CLASS_ID)";
                DealData(userroletable, sql, ref sqllist, ref params_table);

                sql = "INSERT INTO MESSAGE_GROUP_OF_USER(USER_ID,GROUP_ID) VALUES(@USER_ID,@GROUP_ID)";
                DealData(msggroupofuser, sql, ref sqllist, ref params_table);

                sql = "INSERT INTO ADDED_RIGHT_OF_USER(USER_ID,RIGHT_ID,IS_ALLOW) VALUES(@USER_ID,@RIGHT_ID,@IS_ALLOW)";
                DealData(addright, sql, ref sqllist, ref params_table);

                // The result is whatever ExecuteSqlTran reports for the whole batch.
                result = helper.ExecuteSqlTran(sqllist, params_table);
                return result;
            }
            catch
            {
                // This covers failures from the web calls, the local query and the batch execution
                // alike.
                result = -1;
                return result;
            }
        }

        /// <summary>
        /// Replaces KEY_INFO wholesale: one DELETE, then one INSERT per fetched row. If the service
        /// returns no rows, the batch holds only the DELETE. An exception yields -1.
        /// </summary>
        public int DownloadKeyInfo()
        {
            string sql = "";
            int result = 0;
            try
            {
                DataTable keyinfotable = WebCon.GetKeyInfo();
                List<string> sqllist = new List<string>();
                List<DataTable> params_table = new List<DataTable>();

                sql = "DELETE FROM KEY_INFO";
                sqllist.Add(sql);
                params_table.Add(null);

                sql = @"INSERT INTO KEY_INFO(REGISTER_CODE,REGISTER_DATE,EXPIRED_DATE,REGISTERED_NUMBER,IDENTITY_CODE,IS_VALID) 
                          VALUES(@REGISTER_CODE,@REGISTER_DATE,@EXPIRED_DATE,@REGISTERED_NUMBER,@IDENTITY_CODE,@IS_VALID)";
                DealData(keyinfotable, sql, ref sqllist, ref params_table);

                result = helper.ExecuteSqlTran(sqllist, params_table);
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// With no incoming rows it adds nothing. With no local rows, every incoming row becomes an
        /// INSERT through DealData. Otherwise each incoming row is matched on trimmed user_id
        /// against local user_id and becomes an UPDATE on a match, else an INSERT. For example,
        /// local {A, B} and incoming {B, C} give an UPDATE for B and an INSERT for C, leaving A
        /// untouched.
        /// </summary>
        private void CompareUserData(DataTable sourcetable, DataTable newtable, string sql, ref  List<string> sqllist, ref List<DataTable> paramlist)
        {
            if (newtable == null || newtable.Rows.Count == 0)
            {
                return;
            }
            if (sourcetable == null || sourcetable.Rows.Count == 0)
            {
                DealData(newtable, sql, ref sqllist, ref paramlist);
                return;
            }
            if (sourcetable.Rows.Count > 0)
            {
                string userid = "";
                bool isexist = false;
                // The parameters are named after the incoming table's columns. That table must
                // therefore supply USER_ID and every column named in the SET list.
                string updatesql = @"update USERS SET USER_PWD=@USER_PWD , USER_NAME=@USER_NAME ,ELECTRONIC_SIGNATURE=@ELECTRONIC_SIGNATURE,
                                        PRIVATE_KEY=@PRIVATE_KEY,PUBLIC_KEY=@PUBLIC_KEY,USER_DEPT=@USER_DEPT,USER_STATUS=@USER_STATUS,CREATE_DATE=@CREATE_DATE
                                        WHERE USER_ID=@USER_ID";
                for (int i = 0; i < newtable.Rows.Count; i++)
                {
                    isexist = false;
                    userid = newtable.Rows[i]["user_id"].ToString().Trim();
                    for (int j = 0; j < sourcetable.Rows.Count; j++)
                    {
                        // The break after the first match means each incoming row yields exactly
                        // one UPDATE, even if local user_id values repeat.
                        if (userid == sourcetable.Rows[j]["user_id"].ToString())
                        {
                            isexist = true;
                            sqllist.Add(updatesql);
                            DataTable _parm = IXSANIX.Core.DbSql.CustomerDataTable.GetDataTable();
                            for (int k = 0; k < newtable.Columns.Count; k++)
                            {
                                _parm.Rows.Add(new object[] { "@" + newtable.Columns[k].ColumnName, newtable.Rows[i][k].ToString().Trim() });
                            }
                            paramlist.Add(_parm);
                            break;
                        }
                    }
                    if (!isexist)
                    {
                        // An unmatched user gets the INSERT statement passed in by the caller,
                        // with parameters built the same way as for the update.
                        sqllist.Add(sql);
                        DataTable _parm = IXSANIX.Core.DbSql.CustomerDataTable.GetDataTable();
                        for (int l = 0; l < newtable.Columns.Count; l++)
                        {
                            _parm.Rows.Add(new object[] { "@" + newtable.Columns[l].ColumnName, newtable.Rows[i][l].ToString().Trim() });
                        }
                        paramlist.Add(_parm);
                    }
                }
            }

        }
    }
}
