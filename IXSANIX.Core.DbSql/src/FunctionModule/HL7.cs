/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class HL7
    {
        public HL7() { }
    }
}
