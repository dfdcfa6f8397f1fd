using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;

using IXSANIX.Core.Data;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// 服务器配置基本项设置
    /// </summary>
    public abstract class AcServerConfigBaseSetting
    {
        /// <summary>
        /// 获取科室数据
        /// </summary> 
        public abstract DataTable GetDeptTable();

        /// <summary>
        /// 远程数据刷新设备表
        /// </summary>
        /// <param name="dt">设备表</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public abstract int DevicesSync(DataTable dt);


        /// <summary>
        /// 远程数据刷新科室表
        /// </summary>
        /// <param name="dt">科室表</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public abstract int DeptSync(DataTable dt);

        /// <summary>
        /// 插入科室数据
        /// </summary>
        /// <param name="SerialNo">序号</param>
        /// <param name="UpperDeptCode">上级科室代码</param>
        /// <param name="DeptCode">科室代码</param>
        /// <param name="DeptName">科室名称</param>
        /// <param name="PhoneNumber">电话号码</param>
        /// <param name="OutPOrInP">是否是病区</param>
        /// <param name="DeptLevel">科室级别</param>
        /// <returns></returns>
        public abstract int InsertDept(int SerialNo, string UpperDeptCode, string DeptCode, string DeptName, string PhoneNumber, string OutPOrInP, int DeptLevel);

        /// <summary>
        /// 获取申请科室数据
        /// </summary> 
        public abstract DataTable GetReqDeptTable();

        /// <summary>
        /// 根据科室名称获取申请科室编码
        /// </summary> 
        public abstract string GetReqDeptCodeByName(string reqDeptName);

        /// <summary>
        /// 插入申请科室数据
        /// </summary>
        /// <param name="reqDeptName">申请科室名称</param>
        /// <returns></returns>
        public abstract int InsertReqDept(string reqDeptName);

        /// <summary>
        /// 删除申请科室数据
        /// </summary>
        /// <param name="reqDeptcode">申请科室代码</param>
        /// <returns></returns>
        public abstract int DelReqDept(string reqDeptcode);


        /// <summary>
        /// 更新科室数据表
        /// </summary>
        /// <param name="SerialNo">序号</param>
        /// <param name="UpperDeptCode">上级科室代码</param>
        /// <param name="DeptCode">科室代码</param>
        /// <param name="DeptName">科室名称</param>
        /// <param name="PhoneNumber">电话号码</param>
        /// <param name="OutPOrInP">是否是病区</param>
        /// <param name="DeptLevel">科室级别</param>
        /// <returns></returns>
        public abstract int UpdateDept(int SerialNo, string UpperDeptCode, string DeptCode, string DeptName, string PhoneNumber, string OutPOrInP, int DeptLevel);

        /// <summary>
        /// 删除科室数据表
        /// </summary>
        /// <param name="Deptcode">科室代码</param>
        /// <returns></returns>
        public abstract int DelDept(string Deptcode);


        /// <summary>
        /// 根据科室名称获取科室编码
        /// </summary>
        /// <param name="deptName">科室名称</param>
        /// <returns>科室编码</returns>
        public abstract string GetDeptCodeByName(string deptName);

        /// <summary>
        /// Returns an int count, like the other GetExist...Count members, even where their
        /// summaries speak of True and False.
        /// </summary>
        public abstract int GetExistDeptCount(string deptCode);


        /// <summary>
        /// 
        /// 判断科室名称是否重复 更改
        /// </summary>
        /// <returns></returns>
        public abstract int GetExitsReqDeptCount(string reqDeptCode);
        /// <summary>
        /// 取得科室表最大的序号
        /// </summary>
        /// <returns></returns>
        public abstract int GetMaxDeptSerialNo();

        /// <summary>
        /// 取得申请科室表最大的序号
        /// </summary>
        /// <returns></returns>
        public abstract int GetMaxReqDeptSerialNo();

        /// <summary>
        /// 指定科室属性是否存在
        /// </summary>
        /// <param name="strOI_ATTR_CODE">科室属性</param>
        /// <returns>True 存在 False 不存在</returns>
        public abstract int GetExistOI_ATTR_CODECount(string strOI_ATTR_CODE);

        /// <summary>
        /// 指定设备是否存在
        /// </summary>
        /// <param name="strDEVICE_ID">设备ID</param>
        /// <returns>True 存在 False 不存在</returns>
        public abstract int GetExistDEVICE_IDCount(string strDEVICE_ID);

        /// <summary>
        /// 指定科室类别是否存在
        /// </summary>
        /// <param name="strEXAM_CLASS_CODE">科室类别代码</param>
        /// <returns>True 存在 False 不存在</returns>
        public abstract int GetExistEXAM_CLASSCount(string strEXAM_CLASS_CODE);

        /// <summary>
        /// 指定科室项目是否存在
        /// </summary>
        /// <param name="strEXAM_ITEM_CODE">科室项目代码</param>
        /// <returns>True 存在 False 不存在</returns>
        public abstract int GetExistEXAM_ITEMCount(string strEXAM_ITEM_CODE);

        /// <summary>
        /// 获取科室类别数据功能，返回科室类别数据
        /// </summary>
        /// <returns>科室类别数据Table</returns>
        public abstract DataTable GetExamClassTable();


        /// <summary>
        /// 更新科室类别数据表
        /// </summary>
        /// <param name="dt">科室类别数据</param>
        public abstract int UpdateExamClassTable(DataTable dt);

        /// <summary>
        /// 更新科室项数据表
        /// </summary>
        /// <param name="dt">科室类别数据</param>
        public abstract int ExamItemSync(DataTable dt);

        /// <summary>
        /// 获取科室关系数据
        /// </summary>
        /// <returns>科室关系数据Table</returns>
        public abstract DataTable GetDeptRelationTable();

        /// <summary>
        /// 获取科室项目数据功能，返回科室项目数据
        /// </summary>
        /// <returns>科室项目数据Table</returns>
        public abstract DataTable GetExamItemTable();

        /// <summary>
        /// 更新科室项数据表
        /// </summary>
        /// <param name="dt">科室项目数据</param>
        public abstract int UpdateExamItemTable(DataTable dt);

        /// <summary>
        /// 获取设备数据功能，返回设备数据
        /// </summary>
        /// <returns>设备数据Table</returns>
        public abstract DataTable GetEcgDevicesTable();

        /// <summary>
        /// 根据设备ID获取执行科室代码
        /// </summary>
        /// <param name="device_id"></param>
        /// <returns></returns>
        public abstract string GetPerformedDeptCodeByDeviceID(string device_id);

        /// <summary>
        /// 更新设备数据表
        /// </summary>
        /// <param name="dt">设备数据</param>
        public abstract int UpdateEcgDevicesTable(DataTable dt);

        /// <summary>
        /// 获取科室属性数据功能，返回科室属性数据
        /// </summary>
        /// <returns>科室属性数据Table</returns>
        public abstract DataTable GetDeptIoAttrTable();

        /// <summary>
        /// 同步申请科室表
        /// </summary>
        /// <param name="dt">申请科室表</param>
        public abstract int ReqdeptSync(DataTable dt);


        /// <summary>
        /// 更新科室属性数据表
        /// </summary>
        /// <param name="dt">科室属性数据</param>
        public abstract int UpdateDeptIoAttrTable(DataTable dt);

        /// <summary>
        /// 科室是否存在于医嘱数据中
        /// </summary>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public abstract bool IsReservedInDept(string deptCode);

        /// <summary>
        /// 项目代码是否存在于医嘱数据中
        /// </summary>
        /// <param name="examItemCode"></param>
        /// <returns></returns>
        public abstract bool IsReservedInExamItem(string examItemCode);

        /// <summary>
        /// 科室类别代码是否存在于医嘱数据中
        /// </summary>
        /// <param name="examClassCode"></param>
        /// <returns></returns>
        public abstract bool IsReservedInExamClass(string examClassCode);

        /// <summary>
        /// 设备代码是否存在于医嘱数据中
        /// </summary>
        /// <param name="DevicesCode"></param>
        /// <returns></returns>
        public abstract bool IsReservedInDevices(string DevicesCode);

        /// <summary>
        /// 更新科室数据表by 中间库同步
        /// </summary>
        /// <param name="dt">科室</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public abstract int UpdateDeptTable(DataTable dt);

        /// <summary>
        /// 更新申请科室数据表by 中间库同步
        /// </summary>
        /// <param name="dt">申请科室</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public abstract int UpdateReqDeptTable(DataTable dt);

        /// <summary>
        /// Protected, so instances come only from subclasses, normally through
        /// GetAcServerConfigBaseSetting.
        /// </summary>
        protected AcServerConfigBaseSetting()
        { 
        
        }

        /// <summary>
        /// 返回SqlServer或者PostgreSql对应的数据库类
        /// </summary>
        /// <returns>类实例化</returns>
        public static AcServerConfigBaseSetting GetAcServerConfigBaseSetting()
        {
            // Each call creates a new instance; nothing is cached.
            AcServerConfigBaseSetting acServerConfigBaseSetting = null;
            string databaseType = IXSANIX.Core.Data.DbType.GetDbType();
            // The comparison is exact and case-sensitive: only "Network" selects the web service
            // class and only "Local" the PostgreSQL one.
            if (databaseType == "Network")//联网版是sql server
            {
                acServerConfigBaseSetting = new AcServerConfigBaseSettingBySQLServer();
            }
            else if (databaseType == "Local") //单机版是PostgreSql
            {
                acServerConfigBaseSetting = new AcServerConfigBaseSettingByPostgreSQL();
            }
            else
            {
                // Any other value, including null or a different case, yields null, so callers
                // must check the result before use.
                return null;
            }
            return acServerConfigBaseSetting;
        }

        /// <summary>
        /// 返回PostgreSql对应的数据库类
        /// </summary>
        /// <param name="model">拆分服务器类型</param>
        /// <returns>类实例化</returns>
        public static AcServerConfigBaseSetting GetAcServerConfigBaseSetting(string model)
        {
            // model is not read; this overload always returns a new PostgreSQL-backed instance,
            // whatever DbType reports.
            return new AcServerConfigBaseSettingByPostgreSQL();
        }
        
    }

    /// <summary>
    /// Network implementation. Each member either forwards to the shared WsServerConfigBasicSetting
    /// proxy or returns 0 without calling it. Forwarded calls are synchronous SOAP requests and
    /// raise the proxy's exceptions on transport or server failure; no member catches them.
    /// </summary>
    public class AcServerConfigBaseSettingBySQLServer : AcServerConfigBaseSetting
    {
        private IXSANIX.Core.AccessData.WsServerConfigBasicSettingHost.WsServerConfigBasicSetting wsServerConfigBasicSetting;
        public AcServerConfigBaseSettingBySQLServer()
        {
            if(IXSANIXWebServiceConfig.DataServerConfigBasicSetting== null)
                IXSANIXWebServiceConfig.DataServerConfigBasicSetting = new WsServerConfigBasicSettingHost.
                    WsServerConfigBasicSetting(); 
            // Holds the shared static proxy, not a copy. ReSetDataSystemSettingUrl changes Url on
            // that same object, so host changes made after construction still apply here.
            wsServerConfigBasicSetting = IXSANIXWebServiceConfig.DataServerConfigBasicSetting;
        }
        /// <summary>
        /// 获取科室数据
        /// </summary> 
        public override DataTable GetDeptTable()
        {
            return wsServerConfigBasicSetting.GetDeptTable();
        }

        /// <summary>
        /// 远程数据刷新设备表
        /// </summary>
        /// <param name="dt">设备表</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public override int DevicesSync(DataTable dt)
        {
            return 0;
        }

        /// <summary>
        /// 远程数据刷新统一科室项目类别表表
        /// </summary>
        /// <param name="dt">统一科室项目表</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public override int ExamItemSync(DataTable dt)
        {
            return 0;

        }
        /// <summary>
        /// 远程数据刷新科室表
        /// </summary>
        /// <param name="dt">科室表</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        /// 
        public override int DeptSync(DataTable dt)
        {
            return 0;
        }

        /// <summary>
        /// 获取科室关系数据
        /// </summary>
        /// <returns>科室关系数据Table</returns>
        public override DataTable GetDeptRelationTable()
        {
            return wsServerConfigBasicSetting.GetDeptRelationTable();
        }

        /// <summary>
        /// 更新科室表by 中间库同步
        /// </summary>
        /// <param name="dt">科室</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public override int UpdateDeptTable(DataTable dt)
        {
            // The service's return value passes through unchanged, so the -1/0/n meaning in the
            // summary is whatever the service returns.
            return wsServerConfigBasicSetting.UpdateDeptTable(dt);
        }
        /// <summary>
        /// 更新申请科室表by 中间库同步
        /// </summary>
        /// <param name="dt">申请科室</param>
        /// <returns>受影响的行数
        /// -1:失败 0:成功,但没有受到影响的记录 
        ///  n:成功,受到影响行数为返回值</returns>
        public override int UpdateReqDeptTable(DataTable dt)
        {
            return wsServerConfigBasicSetting.UpdateReqDeptTable(dt); ;
        }


        /// <summary>
        /// 插入科室数据
        /// </summary>
        /// <param name="SerialNo">序号</param>
        /// <param name="UpperDeptCode">上级科室代码</param>
        /// <param name="DeptCode">科室代码</param>
        /// <param name="DeptName">科室名称</param>
        /// <param name="PhoneNumber">电话号码</param>
        /// <param name="OutPOrInP">是否是病区</param>
        /// <param name="DeptLevel">科室级别</param>
        /// <returns></returns>
        public override int InsertDept(int SerialNo, string UpperDeptCode, string DeptCode, string DeptName, string PhoneNumber, string OutPOrInP, int DeptLevel)
        {
            // Arguments are passed positionally. If the proxy's parameter order changes, the
            // strings would swap without any compile error.
            return wsServerConfigBasicSetting.InsertDept(SerialNo,UpperDeptCode,DeptCode,DeptName, PhoneNumber,OutPOrInP,DeptLevel);
        }

        /// <summary>
        /// 获取申请科室数据
        /// </summary> 
        public override DataTable GetReqDeptTable()
        {
            return wsServerConfigBasicSetting.GetReqDeptTable();
        }
        
        /// <summary>
        /// 根据科室名称获取申请科室编码
        /// </summary> 
        public override string GetReqDeptCodeByName(string reqDeptName)
        {
            return wsServerConfigBasicSetting.GetDeptCodeByName(reqDeptName);
        }

        /// <summary>
        /// 插入申请科室数据
        /// </summary>
        /// <param name="reqDeptName">申请科室名称</param>
        /// <returns></returns>
        public override int InsertReqDept(string reqDeptName)
        {
            return wsServerConfigBasicSetting.InsertReqDept(reqDeptName);
        }

        /// <summary>
        /// 删除申请科室数据
        /// </summary>
        /// <param name="reqDeptcode">申请科室代码</param>
        /// <returns></returns>
        public override int DelReqDept(string reqDeptcode)
        {
            return wsServerConfigBasicSetting.DelReqDept(reqDeptcode);
        }

        /// <summary>
        /// 更新科室数据表
        /// </summary>
        /// <param name="SerialNo">序号</param>
        /// <param name="UpperDeptCode">上级科室代码</param>
        /// <param name="DeptCode">科室代码</param>
        /// <param name="DeptName">科室名称</param>
        /// <param name="PhoneNumber">电话号码</param>
        /// <param name="OutPOrInP">是否是病区</param>
        /// <param name="DeptLevel">科室级别</param>
        /// <returns></returns>
        public override int UpdateDept(int SerialNo, string UpperDeptCode, string DeptCode, string DeptName, string PhoneNumber, string OutPOrInP, int DeptLevel)
        {
            return 0;
        }

        /// <summary>
        /// 删除科室数据表
        /// </summary>
        /// <param name="Deptcode">科室代码</param>
        /// <returns></returns>
        public override int DelDept(string Deptcode)
        {
            return 0;
        }

        /// <summary>
        /// 同步申请科室表
        /// </summary>
        /// <param name="dt">申请科室表</param>
        /// <returns></returns>
        public override int ReqdeptSync(DataTable dt)
        {
            return 0;
        }


        /// <summary>
        /// 根据科室名称获取科室编码
        /// </summary>
        /// <param name="deptName">科室名称</param>
        /// <returns>科室编码</returns>
        public override string GetDeptCodeByName(string deptName)
        {
            return wsServerConfigBasicSetting.GetDeptCodeByName(deptName);
        }

        public override int GetExistDeptCount(string deptCode)
        {
            return wsServerConfigBasicSetting.GetExistDeptCount(deptCode);
        }

        /// <summary>
        /// 
        /// 判断科室名称是否重复 更改
        /// </summary>
        /// <returns></returns>
        public override int GetExitsReqDeptCount(string reqDeptCode)
        {
            return 0;
        }
        /// <summary>
        /// 取得科室表最大的序号
        /// </summary>
        /// <returns></returns>
        public override int GetMaxDeptSerialNo()
        {
            return wsServerConfigBasicSetting.GetMaxDeptSerialNo();
        }

        /// <summary>
        /// 取得申请科室表最大的序号
        /// </summary>
        /// <returns></returns>
        public override int GetMaxReqDeptSerialNo()
        {
            return wsServerConfigBasicSetting.GetMaxReqDeptSerialNo();
        }

        /// <summary>
        /// 指定科室属性是否存在
        /// </summary>
        /// <param name="strOI_ATTR_CODE">科室属性</param>
        /// <returns>True 存在 False 不存在</returns>
        public override int GetExistOI_ATTR_CODECount(string strOI_ATTR_CODE)
        {
            return wsServerConfigBasicSetting.GetExistOI_ATTR_CODECount(strOI_ATTR_CODE);
        }

        /// <summary>
        /// 指定设备是否存在
        /// </summary>
        /// <param name="strDEVICE_ID">设备ID</param>
        /// <returns>True 存在 False 不存在</returns>
        public override int GetExistDEVICE_IDCount(string strDEVICE_ID)
        {
            return wsServerConfigBasicSetting.GetExistDEVICE_IDCount(strDEVICE_ID);
        }

        /// <summary>
        /// 指定科室类别是否存在
        /// </summary>
        /// <param name="strEXAM_CLASS_CODE">科室类别代码</param>
        /// <returns>True 存在 False 不存在</returns>
        public override int GetExistEXAM_CLASSCount(string strEXAM_CLASS_CODE)
        {
            return wsServerConfigBasicSetting.GetExistEXAM_CLASSCount(strEXAM_CLASS_CODE);
        }

        /// <summary>
        /// 指定科室项目是否存在
        /// </summary>
        /// <param name="strEXAM_ITEM_CODE">科室项目代码</param>
        /// <returns>True 存在 False 不存在</returns>
        public override int GetExistEXAM_ITEMCount(string strEXAM_ITEM_CODE)
        {
            return wsServerConfigBasicSetting.GetExistEXAM_ITEMCount(strEXAM_ITEM_CODE);
        }

        /// <summary>
        /// 获取科室类别数据功能，返回科室类别数据
        /// </summary>
        /// <returns>科室类别数据Table</returns>
        public override DataTable GetExamClassTable()
        {
            return wsServerConfigBasicSetting.GetExamClassTable();
        }


        /// <summary>
        /// 更新科室类别数据表
        /// </summary>
        /// <param name="dt">科室类别数据</param>
        public override int UpdateExamClassTable(DataTable dt)
        {
            return wsServerConfigBasicSetting.UpdateExamClassTable(dt);
        }

        /// <summary>
        /// 获取科室项目数据功能，返回科室项目数据
        /// </summary>
        /// <returns>科室项目数据Table</returns>
        public override DataTable GetExamItemTable()
        {
            return wsServerConfigBasicSetting.GetExamItemTable();
        }

        /// <summary>
        /// 更新科室项数据表
        /// </summary>
        /// <param name="dt">科室项目数据</param>
        public override int UpdateExamItemTable(DataTable dt)
        {
            return wsServerConfigBasicSetting.UpdateExamItemTable(dt);
        }

        /// <summary>
        /// 获取设备数据功能，返回设备数据
        /// </summary>
        /// <returns>设备数据Table</returns>
        public override DataTable GetEcgDevicesTable()
        {
            return wsServerConfigBasicSetting.GetEcgDevicesTable();
        }

        /// <summary>
        /// 根据设备ID获取执行科室代码
        /// </summary>
        /// <param name="device_id"></param>
        /// <returns></returns>
        public override string GetPerformedDeptCodeByDeviceID(string device_id)
        {
            return wsServerConfigBasicSetting.GetPerformedDeptCodeByDeviceID(device_id);
        }

        /// <summary>
        /// 更新设备数据表
        /// </summary>
        /// <param name="dt">设备数据</param>
        public override int UpdateEcgDevicesTable(DataTable dt)
        {
            return wsServerConfigBasicSetting.UpdateEcgDevicesTable(dt);
        }

        /// <summary>
        /// 获取科室属性数据功能，返回科室属性数据
        /// </summary>
        /// <returns>科室属性数据Table</returns>
        public override DataTable GetDeptIoAttrTable()
        {
            return wsServerConfigBasicSetting.GetDeptIoAttrTable();
        }


        /// <summary>
        /// 更新科室属性数据表
        /// </summary>
        /// <param name="dt">科室属性数据</param>
        public override int UpdateDeptIoAttrTable(DataTable dt)
        {
            return wsServerConfigBasicSetting.UpdateDeptIoAttrTable(dt);
        }

        /// <summary>
        /// 科室是否存在于医嘱数据中
        /// </summary>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public override bool IsReservedInDept(string deptCode)
        {
            return wsServerConfigBasicSetting.IsReservedInDept(deptCode);
        }

        /// <summary>
        /// 项目代码是否存在于医嘱数据中
        /// </summary>
        /// <param name="examItemCode"></param>
        /// <returns></returns>
        public override bool IsReservedInExamItem(string examItemCode)
        {
            return wsServerConfigBasicSetting.IsReservedInExamItem(examItemCode);
        }

        /// <summary>
        /// 科室类别代码是否存在于医嘱数据中
        /// </summary>
        /// <param name="examClassCode"></param>
        /// <returns></returns>
        public override bool IsReservedInExamClass(string examClassCode)
        {
            return wsServerConfigBasicSetting.IsReservedInExamClass(examClassCode);
        }

        /// <summary>
        /// 设备代码是否存在于医嘱数据中
        /// </summary>
        /// <param name="DevicesCode"></param>
        /// <returns></returns>
        public override bool IsReservedInDevices(string DevicesCode)
        {
            return wsServerConfigBasicSetting.IsReservedInDevices(DevicesCode);
        }

    }
}
