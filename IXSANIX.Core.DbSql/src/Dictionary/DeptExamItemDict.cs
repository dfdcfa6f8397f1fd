/*
 * Only picks and stores a database helper for the given type, and defines no queries of its own.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class DeptExamItemDict
    {
        SQLHelperBase helper;
        String DbType = "";
        public DeptExamItemDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }
    }
}
