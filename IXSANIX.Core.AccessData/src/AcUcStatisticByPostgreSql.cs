/*
 * Implements the statistics contract for the "Local" connection type by delegating every query to
 * a UcStatistic object that is created once per instance from the type string passed in. Each
 * override hands its arguments unchanged to the UcStatistic method of the same name and returns
 * that method's result as is. No checks, caching or exception handling are added, so empty arrays
 * and null times reach UcStatistic directly, and any exception it throws reaches the caller.
 */
using System;
using System.Data;

using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql.FunctionModule;

namespace IXSANIX.Core.AccessData
{
    public class AcUcStatisticByPostgreSql : AcUcStatistic
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; every query on this instance goes
        /// through it.
        /// </summary>
        private UcStatistic ucStatistic;

        public AcUcStatisticByPostgreSql(string dbType)
        {
            // The factory passes "Local" here, so the UcStatistic is built for that mode; it is
            // not shared between AcUcStatisticByPostgreSql objects.
            ucStatistic = new UcStatistic(dbType);
        }

        /// <summary>
        /// 技师工作量统计
        /// </summary>
        public override DataTable GetStatisticUser(string[] userIDs, Nullable<DateTime> startTime, Nullable<DateTime> endTime)
        {
            // userIDs and the nullable range go through as given; how a null start or end is
            // treated is decided inside UcStatistic.
            return ucStatistic.GetStatisticUser(userIDs, startTime, endTime);
        }

        /// <summary>
        /// 科室工作量统计
        /// </summary>
        public override DataTable GetStatisticDept(string[] deptCodes, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime)
        {
            return ucStatistic.GetStatisticDept(deptCodes, itemCodes, startTime, endTime);
        }

        /// <summary>
        /// 科室工作量统计(总体情况)
        /// </summary>
        public override DataTable GetStatisticDeptRateTotal(string[] deptCodes, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime)
        {
            return ucStatistic.GetStatisticDeptRateTotal(deptCodes, itemCodes, startTime, endTime);
        }

        /// <summary>
        /// 检查费用统计
        /// </summary>
        public override DataTable GetStatisticMeasureTotal(Nullable<DateTime> startTime, Nullable<DateTime> endTime, string searchCondition, int itemNumber, int pageNumber)
        {
            // itemNumber and pageNumber are passed through for UcStatistic to page the rows; this
            // class neither validates them nor computes offsets.
            return ucStatistic.GetStatisticMeasureTotal(startTime, endTime, searchCondition, itemNumber, pageNumber);
        }

        /// <summary>
        /// 取得查询数据记录数
        /// </summary>
        public override int GetStatisticMeasureTotalCount(Nullable<DateTime> startTime, Nullable<DateTime> endTime, string searchCondition)
        {
            // Shares startTime, endTime and searchCondition with GetStatisticMeasureTotal, but not
            // its paging arguments, and returns UcStatistic's int unchanged.
            return ucStatistic.GetStatisticMeasureTotalCount(startTime, endTime, searchCondition);
        }

        /// <summary>
        /// 获取医师列表
        /// </summary>
        public override DataTable GetReqDoctorList()
        {
            return ucStatistic.GetReqDoctorList();
        }

        /// <summary>
        /// 医师工作量统计
        /// </summary>
        public override DataTable GetStatisticReqDoctor(string[] reqDoctors, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime)
        {
            return ucStatistic.GetStatisticReqDoctor(reqDoctors, itemCodes, startTime, endTime);
        }

        /// <summary>
        /// 医师工作量统计（详细）
        /// </summary>
        public override DataTable GetStatisticReqDoctorRateTotal(string[] reqDoctors, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime, string doc)
        {
            // The extra doc string is forwarded untouched alongside the arrays; its meaning is
            // left to UcStatistic.
            return ucStatistic.GetStatisticReqDoctorRateTotal(reqDoctors, itemCodes, startTime, endTime, doc);
        }

        /// <summary>
        /// 获取科室列表
        /// </summary>
        public override DataTable GetReqDeptList()
        {
            return ucStatistic.GetReqDeptList();
        }

        /// <summary>
        /// 申请科室工作量统计
        /// </summary>
        public override DataTable GetStatisticReqDept(string[] reqDepts, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime)
        {
            return ucStatistic.GetStatisticReqDept(reqDepts, itemCodes, startTime, endTime);
        }

        /// <summary>
        /// 申请科室工作量统计（详细）
        /// </summary>
        public override DataTable GetStatisticReqDeptRateTotal(string[] reqDepts, string[] itemCodes, Nullable<DateTime> startTime, Nullable<DateTime> endTime)
        {
            return ucStatistic.GetStatisticReqDeptRateTotal(reqDepts, itemCodes, startTime, endTime);
        }

        /// <summary>
        /// 设备检查量统计
        /// </summary>
        public override DataTable GetStatisticDevice(string[] deviceIDs, System.Nullable<DateTime> startTime, System.Nullable<DateTime> endTime)
        {
            // deviceIDs is forwarded as given, so an empty or null array reaches UcStatistic
            // without any defaulting here.
            return ucStatistic.GetStatisticDevice(deviceIDs, startTime, endTime);
        }

        /// <summary>
        /// 获得用户列表table
        /// </summary>
        public override DataTable GetUserTable()
        {
            // Lookup tables come straight from UcStatistic on every call; nothing is cached in
            // this class, so each call invokes UcStatistic again.
            return ucStatistic.GetUserTable();
        }

        /// <summary>
        /// 获得科室列表table
        /// </summary>
        public override DataTable GetDeptTable()
        {
            return ucStatistic.GetDeptTable();
        }

        /// <summary>
        /// 获得检查项目列表table
        /// </summary>
        public override DataTable GetExamItemTable()
        {
            return ucStatistic.GetExamItemTable();
        }

        /// <summary>
        /// 获得设备列表table
        /// </summary>
        public override DataTable GetDeviceTable()
        {
            return ucStatistic.GetDeviceTable();
        }

        /// <summary>
        /// 技师工作量详细统计
        /// </summary>
        public override DataTable GetStatisticUserChart(string userID, Nullable<DateTime> startTime, Nullable<DateTime> endTime, int iType)
        {
            // iType is forwarded unchanged; its meaning is defined by UcStatistic.
            return ucStatistic.GetStatisticUserChart(userID, startTime, endTime, iType);
        }

        /// <summary>
        /// 检查科别工作量详细统计
        /// </summary>
        public override DataTable GetStatisticExamDeptChart(string examDept, Nullable<DateTime> startTime, Nullable<DateTime> endTime, int iType)
        {
            return ucStatistic.GetStatisticExamDeptChart(examDept, startTime, endTime, iType);
        }

        /// <summary>
        /// 会诊统计
        /// </summary>
        public override DataTable GetStatisticConsultationTotal(string[] deptCodes, System.Nullable<DateTime> startTime, System.Nullable<DateTime> endTime)
        {
            // Same forwarding as the other queries: deptCodes and the range pass through
            // unchanged.
            return ucStatistic.GetStatisticConsultationTotal(deptCodes, startTime, endTime);
        }
    }
}
