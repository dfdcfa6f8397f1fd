/*
 * Reads the race dictionary as one table by running the parameterless GetRace statement on the
 * helper chosen by the database type passed in.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 民族字典
    /// </summary>
    public class RaceDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public RaceDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }
        #region 获取民族字典
        public DataTable GetRace()
        {
            return helper.Query(SqlContext.GetRace);
        }
        #endregion
    }
}
