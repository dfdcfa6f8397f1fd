/*
 * Declares an empty class whose parameterless constructor is its only member.
 */
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class Configuration
    {
        public Configuration() { }

        
    }
}
