/*
 * Maintains a department dictionary of code, name, serial number and validity flag, through the
 * helper picked by the constructor's type name. Removal never deletes a row: it sets is_valid to
 * 0. Inserting a name that already exists sets the flag back to 1 instead of adding a row. New
 * codes come from the highest serial number plus one. Two batch paths write whole tables:
 * ReqdeptSync upserts into the "Local" database by checking each code there, and UpdateAll replays
 * a DataTable's pending row states against this instance's database.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using System.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class ReqDeptDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ReqDeptDict(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public System.Data.DataTable GetReqDeptTable()
        {
            return helper.Query(SqlContext.GetReqDeptTable);
        }

        /// <summary>
        /// 外送科室录入
        /// </summary>
        /// <param name="reqDeptName">科室名称</param>
        /// <returns>已存在时重新启用成功返回100，否则返回受影响行数</returns>
        public int InsertReqDept(string reqDeptName)
        {
            // Any non-empty code found for the name counts as an existing department, even one
            // flagged invalid, so it is reactivated rather than inserted a second time.
            string deptCode = GetDeptCodeByName(reqDeptName);
            if (!string.IsNullOrEmpty(deptCode))
            {
                DataTable tableValue = CustomerDataTable.GetDataTable();
                tableValue.Rows.Add("@is_valid", 1);
                tableValue.Rows.Add("@dept_code", deptCode);
                int res = helper.ExecuteSql(SqlContext.SetReqDeptValidState, tableValue);
                if (res > 0)
                {
                    // 100 marks a reactivation, which sets it apart from a fresh insert, whose
                    // return value is the affected-row count.
                    return 100;
                }
                else
                {
                    return res;
                }
            }
            // The serial number doubles as the new department code. With a current maximum of 7,
            // both @serial_no and @dept_code become 8.
            int serialNO = this.GetMaxSerialNo() + 1;
            DataTable tableValue2 = CustomerDataTable.GetDataTable();
            tableValue2.Rows.Add("@serial_no", serialNO);
            tableValue2.Rows.Add("@dept_code", serialNO);
            tableValue2.Rows.Add("@dept_name", reqDeptName);
            return helper.ExecuteSql(SqlContext.InsertReqDeptData, tableValue2);
        }

        /// <summary>
        /// 查找科室代码
        /// </summary>
        /// <param name="deptName">科室名称</param>
        public string GetDeptCodeByName(string deptName)
        {
            DataTable tableValue = CustomerDataTable.GetDataTable();
            tableValue.Rows.Add("@dept_name", deptName);
            // Parameters are name/value rows in the table from CustomerDataTable. The scalar is
            // cast to string, and InsertReqDept treats a null or empty result as no such
            // department.
            string result = (string)this.helper.GetSingle(SqlContext.GetReqDeptByName, tableValue);
            return result;
        }

        /// <summary>
        /// 通过代码查询科室名称
        /// </summary>
        /// <param name="code">科室代码</param>
        public string GetDeptNameByCode(string code)
        {
            DataTable tableValue = CustomerDataTable.GetDataTable();
            tableValue.Rows.Add("@dept_code", code);
            string result = (string)this.helper.GetSingle(SqlContext.GetReqDeptNameByCode, tableValue);
            return result;
        }
         /// <summary>
        /// 删除外送科室
        /// </summary>
        /// <param name="reqDeptcode">科室代码</param>
        public int DelReqDept(string reqDeptcode)
        {
            DataTable tableValue = CustomerDataTable.GetDataTable();
            // The row stays in the table and is only flagged invalid, so InsertReqDept can restore
            // it later by name.
            tableValue.Rows.Add("@is_valid", 0);
            tableValue.Rows.Add("@dept_code", reqDeptcode);
            return this.helper.ExecuteSql(SqlContext.SetReqDeptValidState, tableValue);
        }

        /// <summary>
        /// 获取最大序号
        /// </summary>
        public int GetMaxSerialNo()
        {
            object res = helper.GetSingle(SqlContext.GetMaxReqDeptSerialNo);
            // When the query yields null, 0 is returned, so the first department inserted gets
            // serial number and code 1.
            if (res == null)
            {
                return 0;
            }
            return Convert.ToInt32(res);
        }

        /// <summary>
        /// 外送科室数据库同步
        /// </summary>
        public int ReqdeptSync(DataTable dataTable)
        {
            if (dataTable == null)
            {
                return 0;
            }

            int iRes = 0;
            DataTable taleVar = CustomerDataTable.GetDataTable();
            try
            {
                // Writes go to the "Local" helper, not this instance's, so the sync target stays
                // fixed whatever the constructor argument was.
                SQLHelperBase localHelper = SQLHelperBase.GetHelper("Local");
                foreach (DataRow dr in dataTable.Rows)
                {
                    // One parameter table is reused for every row, so it is cleared before that
                    // row's three parameters are added.
                    taleVar.Rows.Clear();
                    ReqDeptDict bll = new ReqDeptDict("Local");
                    // Existence is judged by the code in the local database. A missing or empty
                    // name means insert; otherwise the update statement runs with the incoming
                    // serial number, code and name.
                    string dept_name = bll.GetDeptNameByCode(dr["dept_code"].ToString()); 
                    if (string.IsNullOrEmpty(dept_name))
                    {                       
                        taleVar.Rows.Add("@serial_no", dr["serial_no"]);                            
                        taleVar.Rows.Add("@dept_code", dr["dept_code"]);                                          
                        taleVar.Rows.Add("@dept_name", dr["dept_name"]); 
                        iRes = iRes + localHelper.ExecuteSql(SqlContext.InsertReqDeptData, taleVar);
                    }
                    else
                    {                       
                        taleVar.Rows.Add("@serial_no", dr["serial_no"]);                                                    
                        taleVar.Rows.Add("@dept_code", dr["dept_code"]);
                        taleVar.Rows.Add("@dept_name", dr["dept_name"]); 
                        iRes = iRes + localHelper.ExecuteSql(SqlContext.UpdateReqDeptDictCommandText, taleVar);
                    }
                }
            }
            catch
            {
                // Any exception makes the whole call return 0, even though statements for earlier
                // rows have already been executed.
                return 0;
            }
            return iRes;
        }

        /// <summary>
        /// 外送科室数据库更新
        /// </summary>
        public int UpdateAll(DataTable dataTable)
        {
            if (dataTable == null)
            {
                return 0;
            }

            int iRes = 0;
            DataTable taleVar = CustomerDataTable.GetDataTable();
            try
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    taleVar.Rows.Clear();
                    // Only Added, Modified and Deleted rows are written. Unchanged and Detached
                    // rows pass through the switch untouched, so a table after AcceptChanges
                    // produces 0.
                    switch (dr.RowState)
                    {
                        case DataRowState.Added:
                            {                                
                                taleVar.Rows.Add("@serial_no", dr["serial_no"]);                            
                                taleVar.Rows.Add("@dept_code", dr["dept_code"]);                                          
                                taleVar.Rows.Add("@dept_name", dr["dept_name"]);  
                                iRes = iRes + helper.ExecuteSql(SqlContext.InsertReqDeptData, taleVar);
                                break;
                            }
                        case DataRowState.Modified: 
                            {                                
                                taleVar.Rows.Add("@serial_no", dr["serial_no"]);                                               
                                taleVar.Rows.Add("@dept_code", dr["dept_code"]);
                                taleVar.Rows.Add("@dept_name", dr["dept_name"]);
                                iRes = iRes + helper.ExecuteSql(SqlContext.UpdateReqDeptDictCommandText, taleVar);
                                break;
                            }
                        case DataRowState.Deleted:
                            {
                                taleVar.Rows.Add("@is_valid", 0);
                                // A deleted DataRow no longer exposes current values, so the code
                                // is read from the Original version. A plain read would throw, and
                                // the catch would return 0.
                                taleVar.Rows.Add("@dept_code", dr["dept_code",DataRowVersion.Original]);
                                iRes = iRes + this.helper.ExecuteSql(SqlContext.SetReqDeptValidState, taleVar);
                                break;
                            }
                    }
                }
            }
            catch
            {
                // As in ReqdeptSync, a failure on any row returns 0 and drops the running count.
                return 0;
            }
            return iRes;
        }
    }
}
