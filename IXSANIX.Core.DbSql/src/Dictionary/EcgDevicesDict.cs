/*
 * Manages the ECG device dictionary: lookups by department or device ID, saving an edited
 * DataTable in one batch, copying device rows into the database named "Local", and checking
 * whether a device has reservations. Lookups and UpdateAll use the helper chosen from the
 * constructor's dbType. DevicesSync always writes through a helper for "Local", whatever that type
 * is. Scalar lookups cast the helper's GetSingle result to string or int. UpdateAll and
 * DevicesSync each reuse one parameter table and clear it for every row.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using System.Data;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 心电设备
    /// </summary>
    public class EcgDevicesDict
    {
        /// <summary>
        /// Set once in the constructor and used by every method except DevicesSync, which builds
        /// its own helper for "Local".
        /// </summary>
        SQLHelperBase helper = null;
        string DbType = "";
        public EcgDevicesDict(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 获取设备数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            return helper.Query(SqlContext.GetEcgDevices, null);
        }

        /// <summary>
        /// 获取设备数据,有开关状态，并且不为0的设备
        /// </summary>
        /// <returns></returns>
        public DataTable GetDeviceDictDataItemStatusNotZero()
        {
            return helper.Query(SqlContext.GetDeviceDictDataItemStatusNotZero, null);
        }

        /// <summary>
        /// 根据科室ID获取心电设备集合
        /// </summary>
        /// <param name="DeptId">科室代码</param>
        /// <returns></returns>
        public DataTable GetEcgDevicesByDeptId(string DeptId)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@deptid", DeptId });
            return helper.Query(SqlContext.GetEcgDevicesByDept, paraTable);
        }

        /// <summary>
        /// 根据设备ID获取设备名称
        /// </summary>
        /// <param name="DeviceID">设备ID</param>
        /// <returns></returns>
        public string GetDeviceNameByID(string DeviceID)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@device_id",DeviceID });
            // The scalar result is cast straight to string, with no conversion. DevicesSync treats
            // a null or empty result as a device that does not exist yet.
            return (string)helper.GetSingle(SqlContext.GetDeviceNameByID, paraTable);
        }

        /// <summary>
        /// 通过DeviceId获取科室
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public string GetDeptCodeByDeviceId(string deviceId)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@device_id", deviceId });
            return (string)helper.GetSingle(SqlContext.GetDeptCodeByDeviceId, paraTable);
        }

        /// <summary>
        /// 更新设备表数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public int UpdateAll(DataTable dataTable)
        {
            // A null table writes nothing and reports 0 rows.
            if (dataTable == null)
            {
                return 0;
            }
            int result = 0;
            // One parameter table is reused for all rows. It is cleared at the top of each pass so
            // values from the previous row do not carry over.
            DataTable paraTable = CustomerDataTable.GetDataTable();
            foreach (DataRow dr in dataTable.Rows)
            {
                paraTable.Rows.Clear();
                // Only Added, Modified and Deleted rows run SQL; Unchanged and Detached rows fall
                // through the switch. AcceptChanges is never called, so row states stay as they
                // were after saving. Example: two added rows and one deleted row, each with
                // ExecuteSql reporting 1, return 3.
                switch (dr.RowState)
                {
                    case DataRowState.Added:
                        paraTable.Rows.Add(new object[] { "@device_id", dr["device_id"] });
                        paraTable.Rows.Add(new object[] { "@dept_code", dr["dept_code"] });
                        paraTable.Rows.Add(new object[] { "@device_name", dr["device_name"] });
                        paraTable.Rows.Add(new object[] { "@device_modle", dr["device_modle"] });
                        paraTable.Rows.Add(new object[] { "@memo", dr["memo"] });
                        paraTable.Rows.Add(new object[] { "@device_ip", dr["device_ip"] });

                        result += helper.ExecuteSql(SqlContext.InsertEcgDevicesDictCommandText, paraTable);
                        break;

                    // The update binds only four of the six insert fields. memo and device_ip are
                    // not sent, so edits to those columns are not saved by this branch.
                    case DataRowState.Modified:
                        paraTable.Rows.Add(new object[] { "@device_id", dr["device_id"] });
                        paraTable.Rows.Add(new object[] { "@dept_code", dr["dept_code"] });
                        paraTable.Rows.Add(new object[] { "@device_name", dr["device_name"] });
                        paraTable.Rows.Add(new object[] { "@device_modle", dr["device_modle"] });

                        result += helper.ExecuteSql(SqlContext.UpdateEcgDevicesDictCommandText, paraTable);
                        break;

                    case DataRowState.Deleted:
                        // The current values of a deleted row cannot be read, so the key is taken
                        // from the Original version.
                        paraTable.Rows.Add(new object[] { "@device_id", dr["device_id", DataRowVersion.Original] });

                        result += helper.ExecuteSql(SqlContext.DelEcgDevicesDictCommandText, paraTable);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 检测本地存储设备信息和Windows服务数据库设备字典表数据是否存在,并分别更新和添加
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public int DevicesSync(DataTable dataTable)
        {
            if (dataTable == null)
            {
                return 0;
            }
            int result = 0;
            DataTable paraTable = CustomerDataTable.GetDataTable();
            try
            {
                // The target is always "Local", whatever DbType this instance was built with; the
                // incoming rows are the source.
                SQLHelperBase localHelper = SQLHelperBase.GetHelper("Local");
                foreach (DataRow dr in dataTable.Rows)
                {
                    paraTable.Rows.Clear();
                    // This is the existence check. If the Local database returns a null or empty
                    // name, the device is inserted; otherwise it is updated.
                    IXSANIX.Core.DbSql.Dictionary.EcgDevicesDict DevicesDictsql = new EcgDevicesDict("Local");
                    string devicesname = DevicesDictsql.GetDeviceNameByID(dr["device_id"].ToString());
                    if (string.IsNullOrEmpty(devicesname))
                    {
                        paraTable.Rows.Add(new object[] { "@device_id", dr["device_id"] });
                        paraTable.Rows.Add(new object[] { "@dept_code", dr["dept_code"] });
                        paraTable.Rows.Add(new object[] { "@device_name", dr["device_name"] });
                        paraTable.Rows.Add(new object[] { "@device_modle", dr["device_modle"] });
                        paraTable.Rows.Add(new object[] { "@memo", dr["memo"] });
                        paraTable.Rows.Add(new object[] { "@device_ip", dr["device_ip"] });

                        result += localHelper.ExecuteSql(SqlContext.InsertEcgDevicesDictCommandText, paraTable);
                    }
                    else
                    {
                        paraTable.Rows.Add(new object[] { "@device_id", dr["device_id"] });
                        paraTable.Rows.Add(new object[] { "@dept_code", dr["dept_code"] });
                        paraTable.Rows.Add(new object[] { "@device_name", dr["device_name"] });
                        paraTable.Rows.Add(new object[] { "@device_modle", dr["device_modle"] });

                        // Sends the same four fields as UpdateAll's update, so memo and device_ip
                        // keep their old values on devices that already exist.
                        result += localHelper.ExecuteSql(SqlContext.UpdateEcgDevicesDictCommandText, paraTable);
                    }
                }
            }
            catch
            {
                // Any exception ends the loop and returns 0, even if earlier rows were already
                // written. A result of 0 therefore does not prove that nothing changed.
                return 0;
            }
            return result;
        }

        /// <summary>
        /// 判断设备是否被预约
        ///  </summary>
        /// <param name="DevicesId">设备ID</param>
        /// <returns></returns>
        public bool IsReservedInDevices(string DevicesId)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@device_id", DevicesId });
            // Convert.ToInt32 turns a null scalar into 0, so a device with no returned count is
            // reported as not reserved. Any count above zero returns true.
            int Count = Convert.ToInt32(helper.GetSingle(SqlContext.GetIsReservedCountByDevicesId, paraTable));
            if (Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
