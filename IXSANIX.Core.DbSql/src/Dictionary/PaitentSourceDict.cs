/*
 * Looks up the patient source dictionary: the whole table, a code from a name, or a name from a
 * code. Each lookup is a one-parameter scalar query on the helper chosen from the database type.
 */
using System.Collections.Generic;
using IXSANIX.Core.Data;
using IXSANIX.Core.SQLHelper;
using System.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 病人来源字典
    /// </summary>
    public class PaitentSourceDict
    {
        /// <summary>
        /// Set once in the constructor and shared by all three lookups.
        /// </summary>
        SQLHelperBase helper = null;
        string DbType = "";
        public PaitentSourceDict(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 获取病人来源字典
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            return helper.Query(SqlContext.GetPatientSource, null);
        }

        /// <summary>
        /// 通过病人来源名称获取病人来源代码
        /// </summary>
        /// <param name="patientSourceName"></param>
        /// <returns></returns>
        public string GetPatientSourceCodeByName(string patientSourceName)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@patient_source_name", patientSourceName });
            object obj = helper.GetSingle(SqlContext.GetPatientSourceCodeByName, paraTable);
            // The GetSingle result is cast to string with no conversion, so the return value is
            // exactly the scalar the query produced.
            return (string)obj;
        }

        /// <summary>
        /// 通过病人来源代码获取病人来源名称
        /// </summary>
        /// <param name="patientSourceCode"></param>
        /// <returns></returns>
        public string GetPatientSourceNameByCode(string patientSourceCode)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@patient_source_code", patientSourceCode });
            object obj = helper.GetSingle(SqlContext.GetPatientSourceNameByCode, paraTable);
            // The reverse of the name-to-code lookup, cast the same way.
            return (string)obj;
        }
    }
}
