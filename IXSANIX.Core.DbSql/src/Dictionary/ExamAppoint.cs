/*
 * Only prepares a SQL helper for the given database type; the class exposes nothing beyond its
 * constructor.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class ExamAppoint
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ExamAppoint(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }
    }
}
