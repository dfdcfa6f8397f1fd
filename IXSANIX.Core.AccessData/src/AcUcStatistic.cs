/*
 * Declares the statistics data-access contract: report queries that return DataTables, filtered by
 * arrays of user, department, doctor, item or device codes and a nullable start and end time, plus
 * lookup tables and one record count. It also builds a concrete instance from a connection-type
 * string. Callers get an object from one of the two GetAcUcStatisticInstance overloads and then
 * run queries on it. "Network" selects AcUcStatisticBySqlServer, "Local" selects
 * AcUcStatisticByPostgreSql, and any other value yields null.
 */
using System;
using System.Data;

using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData.WsHisHost;


namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// 统计报表数据层抽象类
    /// </summary>
    public abstract class AcUcStatistic
    {
        /// <summary>
        /// Takes the same startTime, endTime and searchCondition as GetStatisticMeasureTotal, but
        /// without its itemNumber and pageNumber paging arguments.
        /// </summary>
        public abstract int GetStatisticMeasureTotalCount(Nullable<DateTime> startTime, Nullable<DateTime> endTime, string searchCondition);

        /// <summary>
        /// 技师工作量统计
        /// </summary>
        public abstract DataTable GetStatisticUser(string[] userIDs, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 科室检查情况统计
        /// </summary>
        public abstract DataTable GetStatisticDept(string[] deptCodes, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 检查费用统计
        /// </summary>
        public abstract DataTable GetStatisticMeasureTotal(Nullable<DateTime> startTime, Nullable<DateTime> endTime, string searchCondition, int itemNumber, int pageNumber);

        /// <summary>
        /// 科室工作量统计
        /// </summary>
        public abstract DataTable GetStatisticDeptRateTotal(string[] deptCodes, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 获取医师列表
        /// </summary>
        public abstract DataTable GetReqDoctorList();

        /// <summary>
        /// 医师工作量统计
        /// </summary>
        public abstract DataTable GetStatisticReqDoctor(string[] reqDoctors, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 医师工作量统计（详细）
        /// </summary>
        public abstract DataTable GetStatisticReqDoctorRateTotal(string[] reqDoctors, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime, string doc);

        /// <summary>
        /// 获取科室列表
        /// </summary>
        public abstract DataTable GetReqDeptList();

        /// <summary>
        /// 申请科室工作量统计
        /// </summary>
        public abstract DataTable GetStatisticReqDept(string[] reqDepts, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 申请科室工作量统计（详细）
        /// </summary>
        public abstract DataTable GetStatisticReqDeptRateTotal(string[] reqDepts, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 设备检查量统计
        /// </summary>
        public abstract DataTable GetStatisticDevice(string[] deviceIDs, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 获得用户列表table
        /// </summary>
        public abstract DataTable GetUserTable();

        /// <summary>
        /// 获得科室列表table
        /// </summary>
        public abstract DataTable GetDeptTable();

        /// <summary>
        /// 获得检查项目列表table
        /// </summary>
        public abstract DataTable GetExamItemTable();

        /// <summary>
        /// 获得设备列表table
        /// </summary>
        public abstract DataTable GetDeviceTable();

        /// <summary>
        /// 技师工作量详细统计
        /// </summary>
        public abstract DataTable GetStatisticUserChart(string userID, Nullable<DateTime> startTime, Nullable<DateTime> endTime, int iType);

        /// <summary>
        /// 检查科别工作量详细统计
        /// </summary>
        public abstract DataTable GetStatisticExamDeptChart(string examDept, Nullable<DateTime> startTime, Nullable<DateTime> endTime, int iType);

        /// <summary>
        /// Both implementations forward deptCodes and the time range unchanged; unlike most
        /// neighbouring queries it takes no item-code filter.
        /// </summary>
        public abstract DataTable GetStatisticConsultationTotal(string[] deptCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime);

        /// <summary>
        /// 统计报表数据层工厂方法
        /// </summary>
        public static AcUcStatistic GetAcUcStatisticInstance()
        {
            // Stays null only on the path that returns early; each recognised type overwrites it,
            // so callers still have to handle a null result for an unknown type.
            AcUcStatistic acUcStatistic = null;

            //连接数据库类别
            var dbType = IXSANIX.Core.Data.DbType.GetDbType();

            // C# string == is an ordinal, case-sensitive comparison, so "network" or " Network"
            // falls through to the null branch; a null dbType also matches neither case.
            if (dbType == "Network")
            {
                acUcStatistic = new AcUcStatisticBySqlServer();
            }
            else if (dbType == "Local")
            {
                // Here dbType is always the literal "Local", so that is the value the PostgreSql
                // constructor hands to UcStatistic.
                acUcStatistic = new AcUcStatisticByPostgreSql(dbType);
            }
            else
            {
                return null;
            }

            return acUcStatistic;
        }

        /// <summary>
        /// 统计报表数据层工厂方法（本地连接模式时使用）
        /// </summary>
        public static AcUcStatistic GetAcUcStatisticInstance(string dbType)
        {
            // Makes the same choice as the parameterless overload, but the caller supplies the
            // connection type instead of having it read through DbType.GetDbType().
            AcUcStatistic acUcStatistic = null;

            if (dbType == "Network")
            {
                acUcStatistic = new AcUcStatisticBySqlServer();
            }
            else if (dbType == "Local")
            {
                // Each call builds a new PostgreSql instance, and with it a new UcStatistic,
                // whereas the Network branch reuses one shared proxy.
                acUcStatistic = new AcUcStatisticByPostgreSql(dbType);
            }
            else
            {
                // Returning null rather than throwing leaves it to the caller to detect an
                // unsupported type before the first query.
                return null;
            }

            return acUcStatistic;
        }
    }
}
