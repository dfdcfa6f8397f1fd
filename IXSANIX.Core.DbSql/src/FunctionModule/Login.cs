/*
 * Handles user sign-in against the users table. GetUserStatus reads the user's row by id and maps
 * it to a numeric code, and UpdatePassword uses that code as its gate before writing a new
 * password. Other members fetch a user's key, rights and department info by user id. UpdateDBdict
 * reads a spreadsheet from the application directory and turns each usable row into a
 * parameterised update of a table and column named in the sheet, running all of them in one
 * transaction call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class Login
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public Login(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// Returns 1 when the query returns null or no row, and 2 for a wrong password. USER_STATUS
        /// "0", "1" or "2" gives 0, 3 or 4, and any other status gives 5. Only the first row is
        /// read, and the password is checked before the status, so a wrong password yields 2
        /// whatever the status.
        /// </summary>
        public int GetUserStatus(string userID, string password)
        {
            //操作数据的代码
            UcSearch bll = new UcSearch(DbType);
            string commandText = SqlContext.GetUsersByUserId;
            DataTable paratValue = CustomerDataTable.GetDataTable();
            paratValue.Rows.Add("@userid", userID);
            DataTable userData = helper.Query(commandText, paratValue);
            if (userData != null)
            {
                //如果没有值，证明此用户不存在
                if (userData.Rows.Count == 0)
                {
                    return 1;
                }              
                // The stored value's text must equal the given password exactly, case included.
                if (userData.Rows[0]["USER_PWD"].ToString() != password) 
                {
                    return 2;
                }
                else if (userData.Rows[0]["USER_STATUS"].ToString() == "0")
                {
                    return 0;
                }
                else if (userData.Rows[0]["USER_STATUS"].ToString() == "1")
                {
                    return 3;
                }
                else if (userData.Rows[0]["USER_STATUS"].ToString() == "2")
                {
                    return 4;
                }
                else
                {
                    return 5;
                }
            }
            return 1;
        }

        /// <summary>
        /// 获取用户主键
        /// </summary>
        /// <param name="userID">用户名</param>
        public System.Data.DataTable GetUserPKey(string userID)
        {
            DataTable tableValue = CustomerDataTable.GetDataTable();
            tableValue.Rows.Add("@USER_ID", userID);
            return helper.Query(SqlContext.GetUserPkey, tableValue);
        }

        public int UpdatePassword(string userID, string oldPassword,string newPassword)
        {
            int statusTag = GetUserStatus(userID,oldPassword);
            // Only a user with a matching password and status "0" gets past this point. Any other
            // code is passed back unchanged, for example 2 for a wrong old password.
            if (statusTag != 0)
            {
                return statusTag;
            }
            string commandText = SqlContext.UpdatePwd;
            DataTable paratValue = CustomerDataTable.GetDataTable();
            paratValue.Rows.Add("@user_pwd", newPassword);
            paratValue.Rows.Add("@user_id", userID);
            int updateResult = helper.ExecuteSql(commandText, paratValue);
            // Success needs exactly one affected row and then returns 0, since statusTag is 0
            // here. Zero or several updated rows give 6.
            if (updateResult == 1)
            {
                return statusTag;
            }
            return 6;
        }

        public DataTable GetUserRight(string userID)
        {
            string commandText = SqlContext.GetViewUserLight;
            DataTable paratvalue = CustomerDataTable.GetDataTable();
            paratvalue.Rows.Add("@user_id", userID);
            return helper.Query(commandText, paratvalue);
        }

        public DataTable GetDeptInfo(string userid)
        {
            // Single quotes are doubled because the id is placed into the SQL text by
            // string.Format, not passed as a parameter. A null id is formatted as empty text.
            string safeUserId = userid == null ? null : userid.Replace("'", "''");
            return helper.Query(string.Format(SqlContext.GetDeptInfo, safeUserId));
        }

        /// <summary>
        /// 通过execl数据 更新数据库
        /// </summary>
        /// <param name="language">语言</param>
        public  int  UpdateDBdict(string language)
        {         
            // The workbook must be named db_dict.xls and sit in the application's base directory.
            // The Jet 4.0 OLE DB provider opens it as an Excel 8.0 source.
            string strEXCELPath = AppDomain.CurrentDomain.BaseDirectory + @"db_dict" + ".xls";
            string connstrExcel = @"Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0;data source=" + strEXCELPath;
            using (System.Data.OleDb.OleDbConnection myConn = new System.Data.OleDb.OleDbConnection(connstrExcel))
            {
                string sqlExcel = SqlContext.GetDataByExecl;
                System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(sqlExcel, myConn);
                DataSet tableExcel = new DataSet();
                myCommand.Fill(tableExcel);
                // A sheet with no rows returns -1 without touching the database.
                if (tableExcel != null && tableExcel.Tables[0].Rows.Count > 0)
                {
                    List<string> sqlString = new List<string>();
                    List<DataTable> valueTable = new List<DataTable>();
                    for (int i = 0; i < tableExcel.Tables[0].Rows.Count; i++)
                    {
                        string sqlCommand = "";
                        DataTable tableValue = CustomerDataTable.GetDataTable();
                        // The ID column holds three '*'-separated parts: key column, key value and
                        // column to set. For example, "dept_code*5*dept_name" with WidgetName "x"
                        // yields "update x set dept_name=@languageDict where dept_code=@code" with
                        // @code 5. Rows with fewer than three parts are skipped.
                        string[] strCode = tableExcel.Tables[0].Rows[i]["ID"].ToString().Split('*');
                        if (strCode.Length > 2)
                        {
                            string FiledName = strCode[0].Trim();
                            string code = strCode[1].Trim();
                            string filedValue = strCode[2].Trim();
                            string TableName = tableExcel.Tables[0].Rows[i]["WidgetName"].ToString().Trim();
                            // The language argument is used as a column name in the sheet,
                            // choosing which text is written.
                            string languageDict = tableExcel.Tables[0].Rows[i][language].ToString().Trim();                            
                            // Table and column names go into the statement text as read from the
                            // sheet; only the new value and the key value are passed as
                            // parameters.
                            sqlCommand = "update " + TableName + " set " + filedValue + "=@languageDict where " + FiledName + "=@code";
                            tableValue.Rows.Add("@languageDict", languageDict);
                            tableValue.Rows.Add("@code", code);
                            sqlString.Add(sqlCommand);
                            valueTable.Add(tableValue);
                        }                        
                    }
                    // Statements and their parameter tables are paired by list position, so both
                    // lists must be added to together. Any non-negative result counts as success
                    // and returns 1.
                    int result = helper.ExecuteSqlTran(sqlString,valueTable);
                    if (result >=0)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1 ;
                    }
                }
            }
            return -1; 
        }
    }
}
