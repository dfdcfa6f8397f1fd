using IXSANIX.Core.DbSql.FunctionModule;

namespace IXSANIX.Core.AccessData
{
}
