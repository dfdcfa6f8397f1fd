using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.DbSql.Dictionary;

namespace IXSANIX.Core.AccessData
{
}
