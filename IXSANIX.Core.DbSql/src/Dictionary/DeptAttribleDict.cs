/*
 * Reads and batch-saves the department attribute dictionary through a database helper picked from
 * the type string given to the constructor. GetData runs one fixed query with no parameters.
 * UpdateAll passes a changed DataTable, the update, insert and delete statements, and a parameter
 * map to the helper.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;
namespace IXSANIX.Core.DbSql.Dictionary
{
   public class DeptAttribleDict
    {
       SQLHelperBase helper;
       private string DbType = "";
       public DeptAttribleDict(string dbType)
       {
           DbType = dbType;
           helper = SQLHelperBase.GetHelper(DbType);
       }
       /// <summary>
       ///读数据
       /// </summary>
       /// <returns></returns>
       public DataTable GetData()
       {           
           return helper.Query(SqlContext.GetDeptAttribleDictData,null);
       }
       /// <summary>
       /// DataTable参数更新
       /// </summary>
       /// <param name="dataTable"></param>
       /// <returns></returns>
       public int UpdateAll(DataTable dataTable)
       {
           // A null table returns 0 without calling the helper.
           if (dataTable == null)
           {
               return 0;
           }
           string updateSql = SqlContext.UpdateDeptAttribleDictCommandText;
           string insertSql = SqlContext.InsertDeptAttribleDictCommandText;
           string deleteSql = SqlContext.DelDeptAttribleDictCommandText;
           DataTable dataTab = CustomerDataTable.GetParamTable();
           // Each row pairs a parameter with its source column. The @original_ rows read the same
           // two columns but carry true in the third field, which sets them apart from the
           // current-value pairs.
           dataTab.Rows.Add("@oi_attr_code", "oi_attr_code", false);
           dataTab.Rows.Add("@oi_attr_name", "oi_attr_name", false);
           dataTab.Rows.Add("@original_oi_attr_code", "oi_attr_code", true);
           dataTab.Rows.Add("@original_oi_attr_name", "oi_attr_name", true);           
           int count = helper.UpdateDataTable(dataTable, updateSql, insertSql, deleteSql, dataTab);
           return count;
       }
    }
}
