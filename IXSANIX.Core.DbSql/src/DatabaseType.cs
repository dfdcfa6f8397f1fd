/*
 * Two-value choice of data source; Local is 0 and Network is 1.
 */
namespace IXSANIX.Core.DbSql
{
    /// <summary>
    /// 数据库类型：Local为本地PostgreSQL，Network为网络服务
    /// </summary>
    public enum DatabaseType
    {
        Local,
        Network
    }
}
