using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.DbSql.Dictionary;
using IXSANIX.Core.AccessData.WsUcExamHost;

namespace IXSANIX.Core.AccessData
{
}
