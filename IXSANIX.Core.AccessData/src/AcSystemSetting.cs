/*
 * Declares the system-settings data-access contract. It covers user data, exercise codes and
 * demo-data deletion, operation records keyed by exam and table name, registration and client
 * checks, default units for age, pressure, height and weight, and custom report titles. Two
 * factory methods return a concrete subclass, chosen either from the configured database type or
 * from a type string the caller supplies. Several registration members take a ref string error
 * argument, so an implementation can hand a second value back to the caller alongside its return
 * value.
 */
using System.Web;
using System.Data;
using IXSANIX.Core.Data;
using DbType = IXSANIX.Core.Data.DbType;

namespace IXSANIX.Core.AccessData
{
    public abstract class AcSystemSetting
    {
        public abstract DataTable GetData(string userId);
        #region 考核时间
        public abstract int SaveExerciseCode(string exerciseCode,bool isValid);
        public abstract DataTable GetExerciseCodeInfo();
        public abstract int DeleteDemoData(); 
        #endregion
        #region 基础数据记录
        public abstract DataTable GetOperateRecord(string examId, string tableName);
        public abstract int InsertOperateRecord(string examId, string userId,string reason,string tableName);
        #endregion
        #region 注册
        public abstract string GetHardDiskSN(ref string error);
        /// <summary>
        /// 保存注册信息
        /// </summary>
        public abstract string SaveRegister(string resgisterCode,string identityCode);
        public abstract int SaveKeyInfoDysc(string key,string registrDate,string id,string remo);
        public abstract string[] RegisterInfoArray(ref string error, string sn);
        /// <summary>
        /// 删除客户端信息
        /// </summary>
        /// <param name="serialNo">流水号</param>
        public abstract string DeleteClientInfo(int serialNo);
        /// <summary>
        /// 删除全部客户端信息
        /// </summary>
        public abstract string DeleteAllClientInfo();
        public abstract string CheckUser(string user, string password);
        public abstract DataTable GetClientInfo(ref string error);
        public abstract DataTable GetRegisterInfo(ref string error);
        /// <summary>
        /// 序列验证
        /// </summary>
        public abstract string CheckRegister(string registerCode);
        /// <summary>
        /// 调整序列是否存在和检查次
        /// </summary>
        public abstract string CheckClientInfoExist(string serialNo,string sn);
        public abstract string CheckClientCount(string clientId);
        public abstract string SaveClientInfo(string serialNo, string ip);
        /// <summary>
        /// expiredDate is passed by ref, so the caller's variable must be assigned before the call,
        /// and the implementation can write a value back alongside the returned string.
        /// </summary>
        public abstract string CheckRegisterDate(ref int expiredDate, string sn);
        public abstract string UpdateClientInfo(string memo, int serialNo);
        #endregion

        #region 年龄单位
        public abstract DataTable GetAgeUnitTable();
        public abstract string GetDefaultAgeUnit();
        #endregion
        #region 压力单位
        public abstract int UpdatePressureIsDefault(string unit_code);
        #endregion
        #region 身高单位
        public abstract int UpdateHeightUnitDataIsDefault(string unit_code);
        /// <summary>
        /// This weight-unit default update sits in the height-unit region, while its matching
        /// reader GetDefaultWeightUnitTable sits under the weight-unit region.
        /// </summary>
        public abstract int UpdateWeightUnitDataIsDefault(string unit_code);
        
        public abstract DataTable GetDefaultHeightUnitTable();
        public abstract DataTable GetHeightUnitTable();
        #endregion
        #region 体重单位
        public abstract DataTable GetDefaultWeightUnitTable();
        public abstract DataTable GetWeightUnitTable();
        #endregion
        #region 压力单位
        public abstract DataTable GetPressureUnitTable();
        public abstract DataTable GetDefaultPressureUnitTable();
        #endregion
        #region 用户
        public abstract DataTable GetUserData(string userId);
        /// <summary>
        /// 修改报告标题
        /// </summary>
        /// <param name="CustomTitleCode">报告标题的特征值</param>
        /// <param name="CustomTitleName">报告标题</param>
        /// <returns>是否成功修改</returns>
        public abstract bool UpdateCustomTitle(string CustomTitleCode, string CustomTitleName);
        /// <summary>
        /// 通过特征值返回标题
        /// </summary>
        /// <param name="CustomTitleCode">报告标题的特征值</param>
        /// <returns>报告标题</returns>
        public abstract string GetCustomTitleData(string CustomTitleCode);
        #endregion

        #region singleton pattern
        /// <summary>
        /// Reads the configured type through DbType.GetDbType() and compares it case-sensitively.
        /// "Network" gives AcSystemSettingBySQLServer, "Local" gives AcSystemSettingByPostgreSQl,
        /// and any other value or null gives null. No instance is cached: each call constructs a
        /// new object.
        /// </summary>
        public static AcSystemSetting GetInstance()
        {
            AcSystemSetting acSystemSetting = null;
            string type = DbType.GetDbType();
            if(type=="Network")
            {
                acSystemSetting = new AcSystemSettingBySQLServer();
            }
            else if(type=="Local")
            {
                acSystemSetting = new AcSystemSettingByPostgreSQl();
            }
            else
            {
                return null;
            }

            return acSystemSetting;
        }
        /// <summary>
        /// Uses the same two case-sensitive matches, but on the type argument, so a caller can
        /// select a subclass regardless of the configured setting. An unmatched or null argument
        /// returns null.
        /// </summary>
        public static AcSystemSetting GetInstance(string type)
        {
            AcSystemSetting acSystemSetting = null;
            // The configured type is read here but the result is discarded; only the type argument
            // steers the choice below.
            DbType.GetDbType();
            if (type == "Network")
            {
                acSystemSetting = new AcSystemSettingBySQLServer();
            }
            else if (type == "Local")
            {
                acSystemSetting = new AcSystemSettingByPostgreSQl();
            }
            else
            {
                return null;
            }

            return acSystemSetting;
        }
        #endregion
    }
}
