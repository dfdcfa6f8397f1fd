/*
 * Provides the same system settings operations through a web service proxy, so no database is
 * opened here. One proxy is shared by all instances via IXSANIXWebServiceConfig.WsSystemSetting,
 * and nearly every method forwards its arguments unchanged and returns the service's result. The
 * registration key save and exercise code methods make no call and return fixed values. Ref
 * parameters such as error and expiredDate come back filled by the service.
 */
using System.Data;
using IXSANIX.Core.AccessData.WsSystemSettingHost;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// 主要进行数据库里关于系统设置部分的数据访问。
    /// </summary>
    public class AcSystemSettingBySQLServer : AcSystemSetting
    {
        public AcSystemSettingBySQLServer()
        {
            // The proxy is created only by the first instance; later instances reuse it, so its
            // configuration is shared across all of them.
            if (IXSANIXWebServiceConfig.WsSystemSetting == null)
            {
                IXSANIXWebServiceConfig.WsSystemSetting = new WsSystemSetting();
            }
            wsSystemSetting = IXSANIXWebServiceConfig.WsSystemSetting;
        }
        WsSystemSettingHost.WsSystemSetting wsSystemSetting;

        /// <summary>
        /// 获取用户数据的实现
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public override DataTable GetData(string userId)
        {
            // GetData and GetUserData both call the service's GetUserData, so they return the same
            // table for the same id.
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
            // Returns 0 without contacting the service, so no key information is stored through
            // this class.
            return 0;
        }

        public override int DeleteDemoData()
        {
            // Demo data deletion is done by the service and its int result returned as is.
            return wsSystemSetting.DeleteDemoData();
        }

        public override int SaveExerciseCode(string exerciseCode, bool isValid)
        {
            // Returns 0 and stores nothing.
            return 0;
        }

        public override System.Data.DataTable GetExerciseCodeInfo()
        {
            // Returns null, so callers must handle a missing table before reading rows.
            return null;
        }

        public override string GetHardDiskSN(ref string error)
        {
            // The serial and any error text are produced by the service call and returned through
            // the ref parameter.
            return wsSystemSetting.GetHardDiskSN(ref error);
        }

        public override string SaveRegister(string resgisterCode, string identityCode)
        {
            return wsSystemSetting.SaveRegister(resgisterCode, identityCode);
        }

        public override string[] RegisterInfoArray(ref string error, string sn)
        {
            // Both the result array and the error text come from the service for the given sn.
            return wsSystemSetting.RegisterInfoArray(ref error, sn);
        }

        public override string DeleteClientInfo(int serialNo) 
        {
            return wsSystemSetting.DeleteClientInfo(serialNo);
        }

        public override string DeleteAllClientInfo()
        { 
           return wsSystemSetting.DeleteAllClientInfo();
        }

        public override string CheckUser(string user, string password)
        {
            return wsSystemSetting.CheckUser(user, password);
        }

        public override DataTable GetClientInfo(ref string error)
        {
            // error is filled by the service and returned through the ref parameter together with
            // the client table.
            return wsSystemSetting.GetClientInfo(ref error);
        }

        public override DataTable GetRegisterInfo(ref string error)
        {
            return wsSystemSetting.GetRegisterInfo(ref error);
        }

        public override string CheckRegister(string registerCode)
        {
            return wsSystemSetting.CheckRegister(registerCode);
        }

        public override string CheckClientInfoExist(string serialNo, string sn)
        {
            return wsSystemSetting.CheckClientInfoExist(serialNo, sn);
        }

        public override string CheckClientCount(string clientId)
        {
            // Only the client id is sent; unlike the local database variant, this class reads no
            // disk serial before the count check.
            return wsSystemSetting.CheckClientCount(clientId);
        }

        public override string SaveClientInfo(string serialNo, string ip)
        {
            return wsSystemSetting.SaveClientInfo(serialNo, ip);
        }

        public override string CheckRegisterDate(ref int expiredDate, string sn)
        {
            // expiredDate is passed by reference so the service's value reaches the caller along
            // with the status string.
            return wsSystemSetting.CheckRegisterDate(ref expiredDate, sn);
        }

        public override string UpdateClientInfo(string memo, int serialNo)
        {
            return wsSystemSetting.UpdateClientInfo(memo, serialNo);
        }

        public override DataTable GetAgeUnitTable()
        {
            return wsSystemSetting.GetAgeUnitTable();
        }

        public override string GetDefaultAgeUnit()
        {
            // Returns the service's string directly; no table is inspected here for the default
            // row.
            return wsSystemSetting.GetDefaultAgeUnit();
        }

        public override DataTable GetDefaultHeightUnitTable()
        {
            return wsSystemSetting.GetDefaultHeightUnitTable();
        }

        public override DataTable GetHeightUnitTable()
        {
            return wsSystemSetting.GetHeightUnitTable();
        }

        public override DataTable GetDefaultWeightUnitTable()
        {
            return wsSystemSetting.GetDefaultWeightUnitTable();
        }

        public override DataTable GetWeightUnitTable()
        {
            return wsSystemSetting.GetWeightUnitTable();
        }

        public override DataTable GetPressureUnitTable()
        {
            return wsSystemSetting.GetPressureUnitTable();
        }

        public override int UpdatePressureIsDefault(string unit_code)
        {
            // Default-unit updates return the service's int result unchanged.
            return wsSystemSetting.UpdatePressureIsDefault(unit_code);
        }

        public override  int UpdateHeightUnitDataIsDefault(string unit_code)
        {
            return wsSystemSetting.UpdateHeightUnitDataIsDefault(unit_code);
        }

        public override int UpdateWeightUnitDataIsDefault(string unit_code)
        {
            return wsSystemSetting.UpdateWeightUnitDataIsDefault(unit_code);
        }

        public override DataTable GetDefaultPressureUnitTable()
        {
            return wsSystemSetting.GetDefaultPressureUnitTable();
        }

        public override DataTable GetUserData(string userId)
        {
            return wsSystemSetting.GetUserData(userId);
        }

        public override int InsertOperateRecord(string examId, string userId, string reason, string tableName)
        {
            return wsSystemSetting.InsertOperateRecord(examId, userId, reason, tableName);
        }

        public override DataTable GetOperateRecord(string examId, string tableName)
        {
            return wsSystemSetting.GetOperateRecord(examId, tableName);
        }

        public override bool UpdateCustomTitle(string CustomTitleCode, string CustomTitleName)
        {
            // The update outcome is the service's bool result.
            return wsSystemSetting.UpdateCustomTitle(CustomTitleCode, CustomTitleName);
        }

        public override string GetCustomTitleData(string CustomTitleCode)
        {
            return wsSystemSetting.GetCustomTitleData(CustomTitleCode);
        }
    }
}
