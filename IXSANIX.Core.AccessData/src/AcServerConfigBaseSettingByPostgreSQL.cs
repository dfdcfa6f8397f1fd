/*
 * Exposes department, requesting-department, exam class, exam item, ECG device and
 * department-attribute data by forwarding each call to a dictionary helper. Every method builds a
 * fresh helper from the shared dbType string and returns that helper's result unchanged, so no
 * helper state is kept between calls. InsertDept is the only method that chains two helpers,
 * adding a department row and then, if needed, its parent link. UpdateDept and DelDept return 0
 * without touching the database.
 */
using System;
using IXSANIX.Core.AccessData;
using System.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.DbSql.Dictionary;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    ///使用postgresql数据库的实现
    /// </summary>
    public class AcServerConfigBaseSettingByPostgreSQL : AcServerConfigBaseSetting
    {
        #region 数据库类型
        /// <summary>
        /// Read once, when the instance is constructed, from whatever GetDbType() returns rather
        /// than a fixed PostgreSQL value, and passed to every helper below; helpers built by one
        /// instance all get the same string.
        /// </summary>
        string dbType = IXSANIX.Core.Data.DbType.GetDbType();//Access、MySQL、PostgreSQL、SQLServer、Oracle
        #endregion


        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AcServerConfigBaseSettingByPostgreSQL()
		{
		}
        #endregion

        #region 科目设置==============================================================================================================================
        /// <summary>
        /// 获取科室表
        /// </summary>
        /// <returns>返回科室表</returns>
        public override DataTable GetDeptTable()
        {
            // A new DeptDict is created on every call and dropped afterwards, so nothing loaded
            // here is reused by later calls.
            DeptDict dept = new DeptDict(dbType);
            return dept.GetData();  
        }
        /// <summary>
        /// 获取科室关系表
        /// </summary>
        /// <returns>返回科室关系表</returns>
        public override DataTable GetDeptRelationTable()
        {
            DeptRelationDict deptrelation = new DeptRelationDict(dbType);
            // The relation data comes from DeptRelationDict.GetTable, while the department table
            // itself comes from DeptDict.GetData.
            return  deptrelation.GetTable();
        }

        /// <summary>
        /// 更新科室表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>返回受影响的行数</returns>
        public override int UpdateDeptTable(DataTable dt)
        {
            DeptDict dept = new DeptDict(dbType);
            // The whole edited table goes to UpdateAll in one call; the count it returns reaches
            // the caller unchanged.
            return dept.UpdateAll(dt);
        }
        /// <summary>
        /// 科室名称同步
        /// </summary>
        public override int DeptSync(DataTable dt)
        {
            DeptDict dept = new DeptDict(dbType);
            // Name synchronisation is handled entirely by DeptDict.DeptSync; its return value is
            // passed straight through.
            return dept.DeptSync(dt);
        }
        /// <summary>
        /// 更新申请科室表
        /// </summary>
        public override int UpdateReqDeptTable(DataTable dt)
        {
            ReqDeptDict dept = new ReqDeptDict(dbType);
            // Requesting departments use ReqDeptDict, a separate helper from the DeptDict behind
            // UpdateDeptTable.
            return dept.UpdateAll(dt);
        }

        /// <summary>
        ///  申请科室名称同步
        /// </summary>
        public override int ReqdeptSync(DataTable dt)
        {
            ReqDeptDict dept = new ReqDeptDict(dbType);
            // The returned count comes from ReqDeptDict.ReqdeptSync without any change.
            return dept.ReqdeptSync(dt);
        }

        /// <summary>
        /// 检查项目同步
        /// </summary>
        public override int ExamItemSync(DataTable dt)
        {
            // The local is named dept but holds an ExamItemDict, which differs from the
            // ExamClassItemDict that reads and updates the exam item table further down.
            ExamItemDict dept = new ExamItemDict(dbType);
            return dept.ExamItemSync(dt);
        }
        /// <summary>
        /// 新增科室
        /// </summary>
        /// <param name="UpperDeptCode">科室上级科室</param>
        /// <param name="DeptCode">科室编号</param>
        /// <param name="DeptName">科室名称</param>
        /// <param name="PhoneNumber">电话区号</param>
        /// <param name="OutPOrInP">门诊标识：门诊、住院</param>
        /// <param name="DeptLevel">科室级别</param>
        /// <returns>大于0成功</returns>
        public override int InsertDept(int SerialNo, string UpperDeptCode, string DeptCode, string DeptName, string PhoneNumber, string OutPOrInP, int DeptLevel)
        {
            // Both helpers are built up front, although the relation helper is only used when a
            // parent code is given.
            DeptDict dept = new DeptDict(dbType);
            DeptRelationDict deptRelation = new DeptRelationDict(dbType);
            // Only a positive result from the department insert moves on to the parent-link step;
            // zero or less falls through to return 0.
            if (dept.InsertDept(SerialNo, DeptCode, DeptName, PhoneNumber, OutPOrInP, DeptLevel) > 0)
            {
                // An empty parent code means no relation row is written, so success is 1 after the
                // single insert. Example: SerialNo 5, code "A01", parent "" gives 1 once
                // InsertDept reports 1 row. A null parent is not equal to "" and goes on to
                // InsertDeptRelation.
                if (UpperDeptCode == "")
                    return 1;
                else if (deptRelation.InsertDeptRelation(UpperDeptCode, DeptCode) > 0)
                    return 1;
            }
            // Reached when the department insert returns 0 or less, or when the relation insert
            // returns 0 or less; the department row from the first call is not removed here.
            return 0;
        }

       #endregion
       #region 申请科室设置=============================================================================================================================
        /// <summary>
        /// 获取申请科室表
        /// </summary>
        /// <returns>返回申请科室表</returns>
        public override DataTable GetReqDeptTable()
        {
            ReqDeptDict dept = new ReqDeptDict(dbType);
            // Uses the helper's own GetReqDeptTable method rather than a generic GetData.
            return dept.GetReqDeptTable();
        }

        /// <summary>
        /// 根据申请科室名称获取申请科室编码
        /// </summary>
        /// <returns>返回申请科室编码</returns>
        public override String GetReqDeptCodeByName(String reqDeptName)
        {
            ReqDeptDict dept = new ReqDeptDict(dbType);
            // The name-to-code lookup is done by ReqDeptDict; its result, whatever it holds when
            // nothing matches, is returned as is.
            return dept.GetDeptCodeByName(reqDeptName);
        }

        /// <summary>
        /// 新增申请科室
        /// </summary>
        /// <param name="reqDeptName">申请科室名称</param>
        /// <returns>返回数据库受影响行数</returns>
        public override int InsertReqDept(String reqDeptName)
        {
            ReqDeptDict dept = new ReqDeptDict(dbType);
            // Only a name is passed in, so any code or serial number for the new row is assigned
            // inside ReqDeptDict.
            return dept.InsertReqDept(reqDeptName);
        }

        /// <summary>
        /// 根据申请科室编码删除申请科室
        /// </summary>
        /// <param name="reqDeptcode">申请科室编码</param>
        /// <returns>返回数据库受影响行数</returns>
        public override int DelReqDept(String reqDeptcode)
        {
            ReqDeptDict dept = new ReqDeptDict(dbType);
            // Deletes by code through ReqDeptDict and returns the affected row count as reported
            // there.
            return dept.DelReqDept(reqDeptcode);
        }
        #region 废止
        /// <summary>
        /// 更新科室（已废止，不做任何操作）
        /// </summary>
        /// <param name="SerialNo">科室主键编号</param>
        /// <param name="UpperDeptCode">科室上级科室</param>
        /// <param name="DeptCode">科室编号</param>
        /// <param name="DeptName">科室名称</param>
        /// <param name="PhoneNumber">电话区号</param>
        /// <param name="OutPOrInP">门诊标识：门诊、住院</param>
        /// <param name="DeptLevel">科室级别</param>
        /// <returns>始终返回0</returns>
        public override int UpdateDept(int SerialNo, String UpperDeptCode, String DeptCode, String DeptName, String PhoneNumber, String OutPOrInP, int DeptLevel)
        {
            // All parameters are ignored, so a caller testing for a positive result always sees
            // this as no change.
            return 0;
        }
        #endregion
         /// <summary>
        /// 删除科室（不做任何操作）
        /// </summary>
        /// <param name="Deptcode">科室编号</param>
        /// <returns>始终返回0</returns>
        public override int DelDept(string Deptcode)
        {
            // No database call is made, and 0 is returned for any code, including null or empty.
            return 0;
        }
        #endregion
       #region 辅助功能=================================================================================================================================
        /// <summary>
        /// 返回科室编号
        /// </summary>
        /// <param name="deptName">科室名称</param>
        /// <returns>返回科室编码</returns>
        public override String GetDeptCodeByName(string deptName)
        {
            DeptDict deptDict  = new DeptDict(dbType);
            // Department name lookup goes to DeptDict, while the requesting-department lookup
            // above uses ReqDeptDict.
            return deptDict.GetDeptCodeByName(deptName);     
        }
        /// <summary>
        /// 查询科室编号是否存在
        /// </summary>
        /// <param name="deptCode">科室编号</param>
        /// <returns>返回数据库中存在的记录数</returns>
        public override int GetExistDeptCount(String deptCode)
        {
            // Existence counts for departments, requesting departments, devices, exam classes and
            // exam items go through ServerConfigBasicSetting instead of the matching dictionary
            // helper.
            ServerConfigBasicSetting serverConfigBasicSetting = new ServerConfigBasicSetting(dbType);
            return serverConfigBasicSetting.GetExistDeptCount(deptCode);
        }

        /// <summary>
        /// 从数据库中查询申请科室编号是否存在
        /// </summary>
        /// <param name="reqDeptCode">申请科室编号</param>
        /// <returns>返回数据库中存在的记录数</returns>
        public override Int32 GetExitsReqDeptCount(String reqDeptCode)
        {
            ServerConfigBasicSetting serverConfigBasicSetting = new ServerConfigBasicSetting(dbType);
            // Returns the count of matching rows as ServerConfigBasicSetting reports it; zero
            // means the code is not present.
            return serverConfigBasicSetting.GetExitsReqDeptCount(reqDeptCode);
        }
        /// <summary>
        /// 查询科室表里最大的主键编号
        /// </summary>
        /// <returns>返回科室表里最大的主键编号</returns>
        public override int GetMaxDeptSerialNo()
        {
            DeptDict deptDict = new DeptDict(dbType);
            // The maximum is read from DeptDict; what it returns for an empty table depends on
            // that helper.
            return deptDict.GetMaxSerialNo();
            
        }
        /// <summary>
        /// 查询申请科室表里最大的主键编号
        /// </summary>
        /// <returns>返回申请科室表里最大的主键编号</returns>
        public override int GetMaxReqDeptSerialNo()
        {
            ReqDeptDict reqDept = new ReqDeptDict(dbType);
            // Same pattern as the department maximum, but read from ReqDeptDict for the
            // requesting-department table.
            return reqDept.GetMaxSerialNo();

        }

        /// <summary>
        /// 查询科室方法拼音码是否存在
        /// </summary>
        /// <param name="strOI_ATTR_CODE">科室方法拼音码</param>
        /// <returns>返回科室方法拼音码是否存在数</returns>
        public override Int32 GetExistOI_ATTR_CODECount(String strOI_ATTR_CODE)
        {
            DeptDict deptDict = new DeptDict(dbType);
            // Unlike the other existence checks, this count is taken from DeptDict rather than
            // ServerConfigBasicSetting.
            return deptDict.GetExistOI_ATTR_CODECount(strOI_ATTR_CODE);
        }

        /// <summary>
        /// 查询设备编号是否存在
        /// </summary>
        /// <param name="strDEVICE_ID">设备编号</param>
        /// <returns>返回该设备编号存在数</returns>
        public override Int32 GetExistDEVICE_IDCount(String strDEVICE_ID)
        {
            ServerConfigBasicSetting serverConfigBasicSetting = new ServerConfigBasicSetting(dbType);
            // The device code is counted through ServerConfigBasicSetting, not through
            // EcgDevicesDict.
            return serverConfigBasicSetting.GetExistDEVICE_IDCount(strDEVICE_ID);
        }

        /// <summary>
        /// 查询检查子类编号是否存在
        /// </summary>
        /// <param name="strEXAM_CLASS_CODE">检查子类编号</param>
        /// <returns>返回该检查子类编号存在数</returns>
        public override Int32 GetExistEXAM_CLASSCount(String strEXAM_CLASS_CODE)
        {
            ServerConfigBasicSetting serverConfigBasicSetting = new ServerConfigBasicSetting(dbType);
            // The exam class code check goes through the same shared helper as the device and exam
            // item checks.
            return serverConfigBasicSetting.GetExistEXAM_CLASSCount(strEXAM_CLASS_CODE);
        }


        /// <summary>
        /// 查询检查项目编号是否存在
        /// </summary>
        /// <param name="strEXAM_ITEM_CODE">检查项目编号</param>
        /// <returns>返回该检查项目编号存在数</returns>
        public override Int32 GetExistEXAM_ITEMCount(String strEXAM_ITEM_CODE)
        {
            ServerConfigBasicSetting serverConfigBasicSetting = new ServerConfigBasicSetting(dbType);
            // Returns the matching-row count for the exam item code from ServerConfigBasicSetting.
            return serverConfigBasicSetting.GetExistEXAM_ITEMCount(strEXAM_ITEM_CODE);
        }
        #endregion
       #region 科目基础设置》》检查类型============================================================================================================
        /// <summary>
        /// 获取检查子类表
        /// </summary>
        /// <returns>返回检查子类表</returns>
        public override DataTable GetExamClassTable()
        {
            ExamClassDict examClassDict = new ExamClassDict(dbType);
            // Reads through a dedicated status-based query method, while UpdateExamClassTable
            // writes through UpdateAll, so the read and write paths use different helper methods.
            return examClassDict.GetExamClassDataItemStatusNotZero();
        }
        /// <summary>
        /// 更新检查子类表
        /// </summary>
        /// <param name="dt">检查子类表</param>
        /// <returns>返回受影响的行数</returns>
        public override int UpdateExamClassTable(DataTable dt)
        {
            ExamClassDict examClassDict = new ExamClassDict(dbType);
            return examClassDict.UpdateAll(dt);
        }



        #region 传统模式==================================================================================================================================
        /// <summary>
        /// 获取检查项目表
        /// </summary>
        /// <returns>返回检查项目表</returns>
        public override DataTable GetExamItemTable()
        {
            ExamClassItemDict examClassItemDict = new ExamClassItemDict(dbType);
            // Exam items are read through ExamClassItemDict's status-based query; ExamItemSync
            // above uses ExamItemDict instead.
            return examClassItemDict.GetExamItemDataItemStatusNotZero();
        }



        /// <summary>
        /// 更新检查项目表
        /// </summary>
        /// <param name="dt">检查项目表</param>
        /// <returns>返回受影响的行数</returns>
        public override int UpdateExamItemTable(DataTable dt)
        {
            ExamClassItemDict examClassItemDict = new ExamClassItemDict(dbType);
            // Writes the edited exam item table back through ExamClassItemDict.UpdateAll and
            // returns its count.
            return examClassItemDict.UpdateAll(dt);
        }
        #endregion
        #endregion
       #region 科目基础设置》》心电设备=============================================================================================================
        /// <summary>
        /// 获取心电设备表
        /// </summary>
        /// <returns>返回心电设备表</returns>
        public override DataTable GetEcgDevicesTable()
        {
            EcgDevicesDict ecgDevicesDict = new EcgDevicesDict(dbType);
            // Device rows come from EcgDevicesDict's status-based query, the same helper that
            // later updates and syncs them.
            return ecgDevicesDict.GetDeviceDictDataItemStatusNotZero();
        }

        /// <summary>
        /// 根据设备ID查询设备所属的科室编号
        /// </summary>
        /// <param name="device_id">设备ID</param>
        /// <returns>返回科室编号</returns>
        public override String GetPerformedDeptCodeByDeviceID(String device_id)
        {
            EcgDevicesDict ecgDevicesDict = new EcgDevicesDict(dbType);
            // Maps a device id to its department code through EcgDevicesDict; the result is
            // returned without checking for a missing device.
            return ecgDevicesDict.GetDeptCodeByDeviceId(device_id);
        }
        /// <summary>
        /// 更新心电设备表
        /// </summary>
        /// <param name="dt">心电设备表</param>
        /// <returns>返回受影响的行数</returns>
        public override int UpdateEcgDevicesTable(DataTable dt)
        {
            EcgDevicesDict ecgDevicesDict = new EcgDevicesDict(dbType);
            // Saves the edited device table in one UpdateAll call and returns the reported row
            // count.
            return ecgDevicesDict.UpdateAll(dt);
        }
        /// <summary>
        /// 设备同步
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>int</returns>
        public override int DevicesSync(DataTable dt)
        {
            EcgDevicesDict ecgDevicesDict = new EcgDevicesDict(dbType);
            // Device synchronisation is done inside EcgDevicesDict; this method only creates the
            // helper and returns its integer result.
            return ecgDevicesDict.DevicesSync(dt);
        }
        #endregion
       #region 采样设置》》主机优先级设置===========================================================================================================
        /// <summary>
        /// 获取科室属性设置
        /// </summary>
        /// <returns>返回科室属性设置</returns>
        public override DataTable GetDeptIoAttrTable()
        {
            DeptAttribleDict deptAttrible = new DeptAttribleDict(dbType);
            // Department attribute rows are loaded by DeptAttribleDict.GetData, apart from the
            // DeptDict used for the department table.
            return deptAttrible.GetData();            
        }
        /// <summary>
        /// 更新科室属性设置
        /// </summary>
        /// <param name="dt">科室属性设置表</param>
        /// <returns>影响的行数</returns>
        public override int UpdateDeptIoAttrTable(DataTable dt)
        {
            DeptAttribleDict deptAttrible = new DeptAttribleDict(dbType);
            // Writes the attribute table back through the same helper type that loaded it.
            return deptAttrible.UpdateAll(dt);     
        }
        #endregion
        #region 数据同步》》字典删除冲突判断
        /// <summary>
        /// 科室主表的科室编码是否出现在比较重要的表里
        /// </summary>
        /// <param name="deptCode">科室编码</param>
        /// <returns>是否出现在某些表里</returns>
        public override bool IsReservedInDept(string deptCode)
        {
            DeptDict DeptObject = new DeptDict(dbType);
            // The reference check runs inside DeptDict; true means the code appears in the tables
            // that helper checks.
            return DeptObject.IsReservedInDept(deptCode);
        }
        /// <summary>
        /// 检查项目表的项目编码是否出现在比较重要的表里
        /// </summary>
        /// <param name="examItemCode">检查项目编码</param>
        /// <returns>是否出现在某些表里</returns>
        public override bool IsReservedInExamItem(string examItemCode)
        {
            ExamClassItemDict ExamItemObject = new ExamClassItemDict(dbType);
            // Exam item references are checked through ExamClassItemDict, the helper that also
            // reads and updates the exam item table.
            return ExamItemObject.IsReservedInExamItem(examItemCode);
        }
        /// <summary>
        /// 检查子类表的项目编码是否出现在比较重要的表里
        /// </summary>
        /// <param name="examClassCode">检查子类编码</param>
        /// <returns>是否出现在某些表里</returns>
        public override bool IsReservedInExamClass(string examClassCode)
        {

            ExamClassDict ExamClassObject = new ExamClassDict(dbType);
            // Exam class references are checked through ExamClassDict, the helper used by the exam
            // class reads and updates.
            return ExamClassObject.IsReservedInExamClass(examClassCode);
        }
        /// <summary>
        /// 设备主表的设备编码是否出现在比较重要的表里
        /// </summary>
        /// <param name="DevicesCode">设备编码</param>
        /// <returns>是否出现在某些表里</returns>
        public override bool IsReservedInDevices(string DevicesCode)
        {

            EcgDevicesDict EcgDevicesObject = new EcgDevicesDict(dbType);
            // Device code references are checked through EcgDevicesDict, and its boolean result is
            // passed straight back.
            return EcgDevicesObject.IsReservedInDevices(DevicesCode);
        }
        #endregion
    }
}
