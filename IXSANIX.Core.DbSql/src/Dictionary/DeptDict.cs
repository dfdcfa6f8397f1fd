/*
 * Reads and writes the department dictionary through a SQL helper picked from the database type
 * given to the constructor. Each method fills a parameter table from CustomerDataTable with name
 * and value rows, then passes a SqlContext statement to the helper's Query, GetSingle or
 * ExecuteSql. DeptSync copies incoming department rows into the "Local" database. It inserts codes
 * that database does not know yet and updates the ones it does. UpdateAll instead replays a
 * DataTable's pending row changes on this instance's own database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class DeptDict
    {
        /// <summary>
        /// Helper for the database named by DbType; every method except DeptSync runs its
        /// statements through it.
        /// </summary>
        SQLHelperBase helper;
        string DbType = "";

        /// <summary>
        /// The helper is picked once here, so one instance keeps talking to the same database for
        /// its whole life.
        /// </summary>
        public DeptDict(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 获取所有数据字典表
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetData()
        {
            return this.helper.Query(SqlContext.GetDeptData, null);
        }

        /// <summary>
        /// 获取含有设备的科室
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetDeptHasDeviceData()
        {
            return this.helper.Query(SqlContext.GetDeptHasDeviceData, null);
        }

        /// <summary>
        /// 2012-02-10
        /// 获取数据字典表如果数据字典表不存在那么创建数据表DICT_DEPT
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetDeptTable()
        {
            return this.helper.Query(SqlContext.GetDeptTable, null);
        }

        public string GetDeptCodeByName(string deptName)
        {
            // Parameters travel as rows of a name and a value in the table that CustomerDataTable
            // supplies.
            System.Data.DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@dept_name", deptName);
            // The scalar is cast straight to string, so any non-null result of another type throws
            // InvalidCastException.
            string code = (string)this.helper.GetSingle(SqlContext.GetDeptCodeByName, dt);
            return code;
        }

        /// <summary>
        /// 根据科室编码取科室名称
        /// </summary>
        /// <param name="deptCode">科室编码</param>
        /// <returns>科室名称</returns>
        public string GetDeptNameByCode(string deptCode)
        {
            System.Data.DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@dept_code", deptCode);
            // DeptSync reads a null or empty result from this lookup as a department code that
            // does not exist yet.
            string deptName = (string)this.helper.GetSingle(SqlContext.GetDeptNameByCode, dt);
            return deptName;
        }

        public int DeptSync(System.Data.DataTable dataTable)
        {
            // A null table does nothing and reports 0 affected rows.
            if(dataTable==null)
            {   return 0;}
            int count = 0;

            // For the department code being added, copies each distinct pair of role and right
            // that the roles of user 'ECG' hold in other departments.
            string sqlRightOfRole = @"insert into right_of_role 
                                        select distinct role_class_id , right_id ,@dept_code as dept_code from right_of_role where role_class_id in (select class_id from role_of_user where user_id='ECG')
                                        and dept_code<>@dept_code  group by role_class_id , right_id";
            // One parameter table is reused for every incoming row, which is why it is cleared at
            // the top of each pass.
            DataTable dtPara = CustomerDataTable.GetDataTable();
            try
            {
                // All writes go to the "Local" database, whatever DbType this instance was built
                // with.
                SQLHelperBase localHelper = SQLHelperBase.GetHelper("Local");
                foreach (DataRow row in dataTable.Rows)
                {
                    dtPara.Rows.Clear();
                    // Existence is checked in the Local database through a new DeptDict made for
                    // each row; an empty name sends the row down the insert branch.
                    DeptDict localDeptDict = new DeptDict("Local");
                    string deptName = localDeptDict.GetDeptNameByCode(row["dept_code"].ToString());
                    if (string.IsNullOrEmpty(deptName))
                    {
                        dtPara.Rows.Add("@serial_no", row["serial_no"]);
                        dtPara.Rows.Add("@dept_name", row["dept_name"]);
                        dtPara.Rows.Add("@phone_number", row["phone_number"]);
                        dtPara.Rows.Add("@dept_code", row["dept_code"]);
                        dtPara.Rows.Add("@outp_or_inp", row["outp_or_inp"]);
                        dtPara.Rows.Add("@item_status", row["item_status"]);
                        dtPara.Rows.Add("@dept_level", row["dept_level"]);
                        // count adds only the rows reported by the department insert or update;
                        // the rights copy that follows is not counted.
                        count += localHelper.ExecuteSql(SqlContext.InsertDeptData, dtPara);
                        // Cleared again so that the rights statement receives only @dept_code.
                        dtPara.Rows.Clear();
                        dtPara.Rows.Add("@dept_code", row["dept_code"]);
                        localHelper.ExecuteSql(sqlRightOfRole, dtPara);
                    }//if
                    else
                    {
                        dtPara.Rows.Add("@serial_no", row["serial_no"]);
                        dtPara.Rows.Add("@dept_name", row["dept_name"]);
                        dtPara.Rows.Add("@phone_number", row["phone_number"]);
                        dtPara.Rows.Add("@dept_code", row["dept_code"]);
                        dtPara.Rows.Add("@outp_or_inp", row["outp_or_inp"]);
                        dtPara.Rows.Add("@item_status", row["item_status"]);
                        dtPara.Rows.Add("@dept_level", row["dept_level"]);
                        // A code already in the Local database gets the incoming values written
                        // over it.
                        count += localHelper.ExecuteSql(SqlContext.UpdateDeptDictCommandText, dtPara);
                    }//else
                }//foreach
            }//try
            catch {
                // Any exception ends the sync and returns 0, even though earlier rows may already
                // have been written.
                return 0;
            }//catch

            return count;
        }
        public int UpdateAll(System.Data.DataTable dataTable)
        {
            if (dataTable == null)
            { return 0; }
            int count = 0;
            DataTable dtPara = CustomerDataTable.GetDataTable();
            try
            {
                // Example: a table holding one Added row and one Deleted row sends one insert and
                // one delete, and returns the sum of their affected counts.
                foreach (DataRow row in dataTable.Rows)
                {
                    dtPara.Rows.Clear();
                    // Only Added, Modified and Deleted rows produce a statement; Unchanged and
                    // Detached rows match no case and are skipped.
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            dtPara.Rows.Add("@serial_no", row["serial_no"]);
                            dtPara.Rows.Add("@dept_name", row["dept_name"]);
                            dtPara.Rows.Add("@phone_number", row["phone_number"]);
                            dtPara.Rows.Add("@dept_code", row["dept_code"]);
                            dtPara.Rows.Add("@outp_or_inp", row["outp_or_inp"]);
                            dtPara.Rows.Add("@item_status", row["item_status"]);
                            dtPara.Rows.Add("@dept_level", row["dept_level"]);
                            count += this.helper.ExecuteSql(SqlContext.InsertDeptData, dtPara);
                            break;
                        case DataRowState.Modified:
                            dtPara.Rows.Add("@serial_no", row["serial_no"]);
                            dtPara.Rows.Add("@dept_name", row["dept_name"]);
                            dtPara.Rows.Add("@phone_number", row["phone_number"]);
                            dtPara.Rows.Add("@dept_code", row["dept_code"]);
                            dtPara.Rows.Add("@outp_or_inp", row["outp_or_inp"]);
                            dtPara.Rows.Add("@item_status", row["item_status"]);
                            dtPara.Rows.Add("@dept_level", row["dept_level"]);
                            count += this.helper.ExecuteSql(SqlContext.UpdateDeptDictCommandText, dtPara);
                            break;
                        case DataRowState.Deleted:
                            // The current values of a deleted row cannot be read, so the key comes
                            // from its Original version.
                            dtPara.Rows.Add("@dept_code", row["dept_code", DataRowVersion.Original]);
                            count += this.helper.ExecuteSql(SqlContext.DelDeptDictCommandText, dtPara);
                            break;
                    }
                }
            }
            catch
            {
                // As in DeptSync, any exception returns 0, however many rows were already sent.
                return 0;
            }
            // Row states are not accepted afterwards, so passing the same table again would send
            // the same statements again.
            return count;
        }

        /// <summary>
        /// 2012-02-13
        /// 所属来源代码
        /// 获取数据入院字段的选项个数（如果存在O那么应该是1）
        /// </summary>
        /// <returns></returns>
        public int GetExistOI_ATTR_CODECount(string strOI_ATTR_CODE)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@outp_or_inp", strOI_ATTR_CODE);
            // Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(this.helper.GetSingle(SqlContext.GetExistOI_ATTR_CODECount, dt));
        }

        public bool IsReservedInDept(String deptCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@dept_code", deptCode);
            int count = Convert.ToInt32(this.helper.GetSingle(SqlContext.GetIsReservedCountByDeptCode, dt));
            // Any positive count of matching rows marks the department as reserved.
            if (count > 0)
            { return true; }
            else
            { return false; }
        }

        ////新增一个科室
        public int InsertDept(int SerialNo, String DeptCode, String DeptName, string PhoneNumber, string OutPOrInP,int DeptLevel)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@serial_no", SerialNo);
            dt.Rows.Add("@dept_code", DeptCode);
            dt.Rows.Add("@dept_name", DeptName);
            dt.Rows.Add("@phone_number", PhoneNumber);
            dt.Rows.Add("@outp_or_inp", OutPOrInP);
            dt.Rows.Add("@dept_level", DeptLevel);

            return this.helper.ExecuteSql(SqlContext.InsertDeptData ,dt);
            
        }

         ////更新一个科室
        public int UpdateDept(int SerialNo, string UpperDeptCode, String DeptCode, String DeptName, string PhoneNumber, string OutPOrInP,
           int DeptLevel)
        {
            return 0;
        }

        /// <summary>
        /// 删除科室字典
        /// </summary>
        /// <param name="Deptcode">科室编码</param>
        public int DelDept(String Deptcode)
        {
            return 0;
        }

        /// <summary>
        /// 获取当前数据字典表中serial_no的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxSerialNo()
        {
            // An empty table gives no maximum, which is returned as 0.
            object maxSerialNo = this.helper.GetSingle(SqlContext.GetMaxDeptSerialNo, null);
            // The empty-string test also catches DBNull, whose ToString() is empty. Any text that
            // is not a whole number makes int.Parse throw FormatException.
            if (maxSerialNo == null || string.IsNullOrEmpty(maxSerialNo.ToString()))
            { return 0; }
            return int.Parse(maxSerialNo.ToString());
        }

        /// <summary>
        /// 同步科室医疗权限
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetRightOfDept(string strUser)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // The rows returned are filtered by the given user id.
            dt.Rows.Add("@user_id", strUser );
            return helper.Query(SqlContext.GetRightOfDept, dt);
        }

     

    }
}
