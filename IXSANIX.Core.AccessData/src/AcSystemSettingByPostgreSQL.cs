/*
 * Carries out system settings work against the local database: registration and client licensing
 * checks, operation records, user lookups, custom titles and the unit dictionaries for age,
 * height, weight and pressure. Most calls go to one SystemSetting object created with the
 * configured database type, while dictionary operations build a fresh helper for that type on each
 * call. User data through GetData is fetched from the system setting web service proxy, and the
 * registration key save uses a separate SystemSetting built for "Local". CheckClientCount chains
 * two helper calls, reading the disk serial before the count check.
 */
using System.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.Data;
using DbType = IXSANIX.Core.Data.DbType;
using SystemSetting = IXSANIX.Core.DbSql.FunctionModule.SystemSetting;
using Dictionary = IXSANIX.Core.DbSql.Dictionary;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// 主要进行数据库里关于系统设置部分的数据访问。
    /// </summary>
    public class AcSystemSettingByPostgreSQl : AcSystemSetting
    {
        /// <summary>
        /// Built once per instance with the type read at construction and shared by every method
        /// that does not create its own helper.
        /// </summary>
        private SystemSetting system = new SystemSetting(DbType.GetDbType());

        /// <summary>
        /// 获取用户数据的实现
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public override DataTable GetData(string userId)
        {
            // Unlike GetUserData below, this goes through a new web service proxy on each call
            // rather than the local Users dictionary.
            IXSANIX.Core.AccessData.WsSystemSettingHost.WsSystemSetting wsSystemSetting = new WsSystemSettingHost.WsSystemSetting();
            return wsSystemSetting.GetUserData(userId);
        }

        /// <summary>
        /// 保存注册信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="registrDate"></param>
        /// <param name="id"></param>
        /// <param name="remo"></param>
        /// <returns></returns>
        public override int SaveKeyInfoDysc(string key, string registrDate, string id, string remo)
        {
            // A local SystemSetting for "Local" is used here instead of the shared field, so
            // registration keys are written through that type and not the configured one.
            SystemSetting system = new SystemSetting("Local");

            return system.SaveKeyInfoDysc(key, registrDate, id, remo);
        }

        public override int DeleteDemoData()
        {
            // Demo data deletion goes through a new UcSearch object for the configured database
            // type rather than the shared SystemSetting.
            return new UcSearch(DbType.GetDbType()).DeleteDemoData();
        }

        public override int InsertOperateRecord(string examId, string userId, string reason, string tableName)
        {
            return system.InsertOperateRecord(examId, userId, reason, tableName);
        }

        public override DataTable GetOperateRecord(string examId, string tableName)
        {
            return system.GetOperateRecord(examId, tableName);
        }

        public override string GetHardDiskSN(ref string error)
        {
            // The ref error is filled by the helper and passed back to the caller unchanged.
            return system.GetHardDiskSN(ref error);
        }

        public override string SaveRegister(string resgisterCode, string identityCode)
        {
            return system.SaveRegister(resgisterCode, identityCode);
        }

        public override string[] RegisterInfoArray(ref string error, string sn)
        {
            return system.RegisterInfoArray(ref error, sn);
        }

        public override string DeleteClientInfo(int serialNo)
        {
            return system.DeleteClientInfo(serialNo);
        }

        public override string DeleteAllClientInfo()
        {
            return system.DeleteAllClientInfo();
        }

        public override string CheckUser(string user, string password)
        {
            return system.CheckUser(user, password);
        }

        public override DataTable GetClientInfo(ref string error)
        {
            return system.GetClientInfo(ref error);
        }

        public override DataTable GetRegisterInfo(ref string error)
        {
            return system.GetRegisterInfo(ref error);
        }

        public override string CheckRegister(string registerCode)
        {
            return system.CheckRegister(registerCode);
        }

        public override string CheckClientInfoExist(string serialNo, string sn)
        {
            return system.CheckClientInfoExist(serialNo, sn);
        }

        public override string CheckClientCount(string clientId)
        {
            // error starts empty, so any non-empty value after the serial read means the read
            // failed.
            string error = "";
            string sn = system.GetHardDiskSN(ref error);
            // On failure the error text is returned as the method's result and the count check is
            // skipped; otherwise the serial read here is passed on with the client id.
            if (error != "")
            {
                return error;
            }
            else
            {
                return system.CheckClientCount(clientId, sn);
            }
        }

        public override string SaveClientInfo(string serialNo, string ip)
        {
            return system.SaveClientInfo(serialNo, ip);
        }

        public override string CheckRegisterDate(ref int expiredDate, string sn)
        {
            // expiredDate is filled in by the helper and returned to the caller through the ref
            // parameter, alongside the status string.
            return system.CheckRegisterDate(ref expiredDate, sn);
        }

        public override int SaveExerciseCode(string exerciseCode, bool isValid)
        {
            // Exercise code data lives in the key information dictionary, reached through a new
            // helper per call.
            IXSANIX.Core.DbSql.Dictionary.KeyInfoDict keyInfo = new IXSANIX.Core.DbSql.Dictionary.KeyInfoDict(DbType.GetDbType());
            return keyInfo.SaveExerciseCode(exerciseCode, isValid);
        }

        public override System.Data.DataTable GetExerciseCodeInfo()
        {
            IXSANIX.Core.DbSql.Dictionary.KeyInfoDict keyInfo = new IXSANIX.Core.DbSql.Dictionary.KeyInfoDict(DbType.GetDbType());
            return keyInfo.GetExerciseCodeInfo();
        }

        public override string UpdateClientInfo(string memo, int serialNo)
        {
            return system.UpdateClientInfo(memo, serialNo);
        }

        public override DataTable GetAgeUnitTable()
        {
            Dictionary.AgeUnitDict ageUnit = new Dictionary.AgeUnitDict(DbType.GetDbType());
            return ageUnit.GetData();
        }

        public override string GetDefaultAgeUnit()
        {
            Dictionary.AgeUnitDict ageUnit = new Dictionary.AgeUnitDict(DbType.GetDbType());
            // Only the first default row is read; if several rows are marked default the rest are
            // ignored, and with none the method returns null.
            DataTable resultTable = ageUnit.GetDataIsDefault();
            if (resultTable.Rows.Count > 0)
            {
                DataRow row = resultTable.Rows[0];
                // The unit code is taken from the unit_code column as text, so a database null
                // becomes an empty string.
                return row["unit_code"].ToString();
            }
            return null;
        }

        public override DataTable GetDefaultHeightUnitTable()
        {
            Dictionary.BodyHeightUnitDict ageUnit = new Dictionary.BodyHeightUnitDict(DbType.GetDbType());
            // Returns the whole default table, unlike GetDefaultAgeUnit, leaving the caller to
            // pick the row.
            return ageUnit.GetDataIsDefault();
        }

        public override DataTable GetHeightUnitTable()
        {
            Dictionary.BodyHeightUnitDict ageUnit = new Dictionary.BodyHeightUnitDict(DbType.GetDbType());
            return ageUnit.GetData();
        }

        public override DataTable GetDefaultWeightUnitTable()
        {
            Dictionary.BodyWeightUnitDict ageUnit = new Dictionary.BodyWeightUnitDict(DbType.GetDbType());
            return ageUnit.GetDataIsDefault();
        }

        public override DataTable GetWeightUnitTable()
        {
            Dictionary.BodyWeightUnitDict ageUnit = new Dictionary.BodyWeightUnitDict(DbType.GetDbType());
            return ageUnit.GetData();
        }

        public override DataTable GetPressureUnitTable()
        {
            Dictionary.PressureUnitDict ageUnit = new Dictionary.PressureUnitDict(DbType.GetDbType());
            return ageUnit.GetData();
        }

        public override DataTable GetDefaultPressureUnitTable()
        {
            Dictionary.PressureUnitDict ageUnit = new Dictionary.PressureUnitDict(DbType.GetDbType());
            return ageUnit.GetDataIsDefault();
        }

        public override int UpdatePressureIsDefault(string unit_code)
        {
            Dictionary.PressureUnitDict ageUnit = new Dictionary.PressureUnitDict(DbType.GetDbType());
            return ageUnit.UpdatePressureIsDefault(unit_code);
        }

        public override int UpdateHeightUnitDataIsDefault(string unit_code)
        {
            Dictionary.PressureUnitDict ageUnit = new Dictionary.PressureUnitDict(DbType.GetDbType());
            return ageUnit.UpdateHeightUnitDataIsDefault(unit_code);
        }

        public override int UpdateWeightUnitDataIsDefault(string unit_code)
        {
            Dictionary.PressureUnitDict ageUnit = new Dictionary.PressureUnitDict(DbType.GetDbType());
            return ageUnit.UpdateWeightUnitDataIsDefault(unit_code);
        }

        public override DataTable GetUserData(string userId)
        {
            // Reads the user row from the local Users dictionary by id, where GetData above asks
            // the web service instead.
            Dictionary.Users users = new Dictionary.Users(DbType.GetDbType());
            return users.GetUserById(userId);
        }

        public override bool UpdateCustomTitle(string CustomTitleCode, string CustomTitleName)
        {
            // Custom titles are read and updated by code through a new CustomTitle helper per
            // call; the update reports its outcome as a bool.
            Dictionary.CustomTitle customTitle = new Dictionary.CustomTitle(DbType.GetDbType());
            return customTitle.UpdateCustomTitle(CustomTitleCode, CustomTitleName);
        }

        public override string GetCustomTitleData(string CustomTitleCode)
        {
            Dictionary.CustomTitle customTitle = new Dictionary.CustomTitle(DbType.GetDbType());
            return customTitle.GetCustomTitleData(CustomTitleCode);
        }
    }
}
