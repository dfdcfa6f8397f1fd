using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.AccessData.WsFtpDownloadHost;

namespace IXSANIX.Core.AccessData
{
}
