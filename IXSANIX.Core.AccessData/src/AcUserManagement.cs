using System;
using System.Collections.Generic;
using System.Data;

using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql.Dictionary;
using IXSANIX.Core.DbSql.FunctionModule;
namespace IXSANIX.Core.AccessData
{
    #region 获取用户权限管理数据库访问类

    /// <summary>
    /// 功能：获取用户权限管理数据库访问类(抽象Factory)
    /// 日期：2011-3-16
    /// </summary>
    public abstract class AcUserManagement
    {
        #region 抽象方法


        /// <summary>
        /// 获取用户DataTable
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetUsers();

        /// <summary>
        /// 获取角色分类DataTable
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetRoleClass();

        /// <summary>
        /// 删除角色分类
        /// </summary>
        /// <param name="classID"></param>
        /// <returns></returns>
        public abstract int DeleteRoleClassByClassId(int classID);

        /// <summary>
        /// 更新角色分类表
        /// </summary>
        /// <param name="tableRoleClass"></param>
        /// <returns></returns>
        public abstract int UpdateRoleClass(DataTable tableRoleClass);

        /// <summary>
        /// 获取权限分类表DataTable
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetRightClass();

        /// <summary>
        /// 获取权限详细表DataTable
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetRightDetail();

        /// <summary>
        /// 获取角色权限表DataTable
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetRightOfRole();

        /// <summary>
        /// 查询某个角色赋于满足条件的权限分类和权限
        /// </summary>
        /// <param name="classID"></param>
        /// <param name="rightID"></param>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public abstract DataTable GetRightOfRoleBy(int classID, int rightID, string deptCode);

        /// <summary>
        /// 向角色权限表中插入满足条件的权限分类和权限;
        /// </summary>
        /// <param name="classID">权限分类编号</param>
        /// <param name="rightID">权限编号</param>
        /// <param name="deptCode">科室编号,如果是检查科,则不包括左下角的""名字</param>
        /// <returns></returns>
        public abstract int InsertRightOfRoleBy(int classID, int rightID, string deptCode);

        /// <summary>
        /// 删除满足条件的  角色权限表 中的一条或者多条数据
        /// </summary>
        /// <param name="classID"></param>
        /// <param name="rightID"></param>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public abstract int DeleteRightOfRoleBy(int classID, int rightID, string deptCode);

        /// <summary>
        /// 更新检查科的角色权限表
        /// </summary>
        /// <param name="tableRightOfRole"></param>
        /// <returns></returns>
        public abstract int UpdateRightOfRole(DataTable tableRightOfRole);

        /// <summary>
        /// 角色用户映射表DataTable
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetRoleOfUser();

        /// <summary>
        /// 获取获取指定用户的数字签名的（根据UserID）
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <returns>返回用户的数字签名</returns>
        public abstract byte[] GetSIGNATUREByUserID(string userID);

        /// <summary>
        /// 获取用户名；根据用户ID
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public abstract string GetUserName(string userID);

        /// <summary>
        /// 获取用户ID，根据用户名
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public abstract string GetUserID(string userName);

        /// <summary>
        /// 更新（设置）数字签名
        /// </summary>
        /// <param name="IMAGE">图片</param>
        /// <param name="UserID">编号</param>
        /// <returns></returns>
        public abstract int UpdateSignatureByUserId(Byte[] IMAGE, string UserID);

        /// <summary>
        /// 获取检查医师，根据user_name
        /// </summary>
        /// <param name="deptCode"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public abstract DataTable GetExamRoleUserName(string deptCode, string user);

        /// <summary>
        /// 获取诊断医师，根据user_name
        /// </summary>
        /// <param name="deptCode"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public abstract DataTable GetDiagRoleUserName(string deptCode, string user);

        /// <summary>
        /// 获取检查医师DataTable根据权限表(EnumRightDetail)的详细ID和科室Code
        /// </summary>
        /// <param name="rightDetail"></param>
        /// <param name="examDept"></param>
        /// <returns></returns>
        public abstract DataTable GetUserDataByDeptAndRight(IXSANIX.Core.Data.IXSANIXDataCenter.RightDetail rightDetail, string examDept);

        #endregion

        #region 实例化抽像类(静态方法)，必须要实现的方法

        /// <summary>
        /// 功能：获取用户权限管理数据库访问类的实例；根据系统默认的DbType
        /// 日期：2011-3-16
        /// </summary>
        /// <returns></returns>
        public static AcUserManagement GetInstance()
        {
            AcUserManagement objAcUserManagement = null;
            // The configured type is read again on every call, so a changed setting affects only
            // instances created after the change.
            string type = IXSANIX.Core.Data.DbType.GetDbType();
            // "Network" maps to the SQL Server class and "Local" to the PostgreSQL class. Adding a
            // backend means a new branch here and in GetInstance(string).
            if (type == "Network")//说明程序连接的是sql server数据库
            {
                objAcUserManagement = new AcUserManagementBySQLServer();
            }
            else if (type == "Local")//说明程序连接的是postgresql数据库
            {
                objAcUserManagement = new AcUserManagementByPostgreSQl();
            }
            else
            {
                // Any value other than "Network" or "Local" gives null instead of throwing, so
                // callers must null-check before use. The comparison is exact and case-sensitive,
                // so "network" also lands here.
                return null;
            }

            return objAcUserManagement;
        }

        /// <summary>
        /// 功能：获取用户权限管理数据库访问类的实例；根据dbType指定的DbClass
        /// 日期：2011-3-16
        /// </summary>
        /// <returns></returns>
        public static AcUserManagement GetInstance(string dbType)
        {
            AcUserManagement objAcUserManagement = null;
            if (dbType == "Network")//说明程序连接的是sql server数据库
            {
                objAcUserManagement = new AcUserManagementBySQLServer();
            }
            else if (dbType == "Local")//说明程序连接的是postgresql数据库
            {
                objAcUserManagement = new AcUserManagementByPostgreSQl();
            }
            else
            {
                // Same rule as the parameterless overload: an unrecognised or null dbType gives
                // null. Keep both overloads' mapping strings in step.
                return null;
            }

            return objAcUserManagement;
        }

        #endregion
    }

    #endregion

    #region 使用PostgreSQL的，获取用户权限管理数据库访问类

    /// <summary>
    /// 功能：使用PostgreSQL的，获取用户权限管理数据库访问类
    /// 日期：2011-3-16
    /// </summary>
    public class AcUserManagementByPostgreSQl : AcUserManagement
    {
        /// <summary>
        /// 获取用户DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUsers()
        {
            // A fresh helper is created per call and no state is kept between calls. Each method
            // of this class follows the same pattern, so instances can be reused freely.
            Users objUsers = new Users(this.dbType);
            return objUsers.GetUserData();
        }

        /// <summary>
        /// 获取角色分类DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRoleClass()
        {
            RoleClass objRoleClass = new RoleClass(this.dbType);
            return objRoleClass.GetRoleClassData();
        }

        /// <summary>
        /// 删除角色分类
        /// </summary>
        /// <param name="classID"></param>
        /// <returns></returns>
        public override int DeleteRoleClassByClassId(int classID)
        {
            RoleClass objRoleClass = new RoleClass(this.dbType);
            // The return value is whatever count the helper reports. Zero is how a missing classID
            // shows up to the caller.
            return objRoleClass.DeleteRoleClassByClassId(classID);
        }

        /// <summary>
        ///更新角色分类表
        /// </summary>
        /// <param name="tableRoleClass"></param>
        /// <returns></returns>
        public override int UpdateRoleClass(DataTable tableRoleClass)
        {
            RoleClass objRoleClass = new RoleClass(this.dbType);
            // The table's row states decide what gets inserted, updated or deleted. Rows whose
            // changes have already been accepted are not written again.
            return objRoleClass.UpdateRoleClass(tableRoleClass);
        }


        /// <summary>
        /// 获取权限分类表DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRightClass()
        {
            RightClass objRightClass = new RightClass(this.dbType);
            return objRightClass.GetRightClassData();
        }
        /// <summary>
        /// 获取权限详细表DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRightDetail()
        {
            // Fully qualified because two types named RightDetail are imported: this dictionary
            // helper and the IXSANIXDataCenter type used as a parameter in
            // GetUserDataByDeptAndRight.
            IXSANIX.Core.DbSql.Dictionary.RightDetail objRightDetail = new IXSANIX.Core.DbSql.Dictionary.RightDetail(this.dbType);
            return objRightDetail.GetRightDetailData();
        }

        /// <summary>
        /// 获取角色权限表DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRightOfRole()
        {
            RightOfRole objRightOfRole = new RightOfRole(this.dbType);
            return objRightOfRole.GetRightOfRoleData();
        }

        /// <summary>
        /// 查询某个角色赋于满足条件的权限分类和权限
        /// </summary>
        /// <param name="classID"></param>
        /// <param name="rightID"></param>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public override DataTable GetRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            RightOfRole objRightOfRole = new RightOfRole(this.dbType);
            return objRightOfRole.GetRightOfRoleBy(classID, rightID, deptCode);
        }

        /// <summary>
        /// 向角色权限表中插入满足条件的权限分类和权限;
        /// </summary>
        /// <param name="classID">权限分类编号</param>
        /// <param name="rightID">权限编号</param>
        /// <param name="deptCode">科室编号,如果是检查科,则不包括左下角的""名字</param>
        /// <returns></returns>
        public override int InsertRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            RightOfRole objRightOfRole = new RightOfRole(this.dbType);
            // The class, right and department triple is passed straight through. Nothing here
            // checks whether the same triple already exists before inserting.
            return objRightOfRole.InsertRightOfRoleBy(classID, rightID, deptCode);
        }

        /// <summary>
        /// 删除满足条件的  角色权限表 中的一条或者多条数据
        /// </summary>
        /// <param name="classID"></param>
        /// <param name="rightID"></param>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public override int DeleteRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            RightOfRole objRightOfRole = new RightOfRole(this.dbType);
            // May remove several rows at once. The return value is the helper's count, and zero
            // means nothing matched.
            return objRightOfRole.DeleteRightOfRoleBy(classID, rightID, deptCode);
        }

        /// <summary>
        /// 更新检查科的角色权限表
        /// </summary>
        /// <param name="tableRightOfRole"></param>
        /// <returns></returns>
        public override int UpdateRightOfRole(DataTable tableRightOfRole)
        {
            RightOfRole objRightOfRole = new RightOfRole(this.dbType);
            // As with UpdateRoleClass, only rows whose changes are still pending are written.
            return objRightOfRole.UpdateRightOfRole(tableRightOfRole);
        }

        /// <summary>
        /// 角色用户映射表DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRoleOfUser()
        {
            RoleOfUser objRoleOfUser = new RoleOfUser(this.dbType);
            return objRoleOfUser.GetRoleOfUserlData();
        }

       

        /// <summary>
        /// 获取获取指定用户的数字签名的（根据UserID）
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <returns>返回用户的数字签名</returns>
        public override Byte[] GetSIGNATUREByUserID(string userID)
        {
            DsUserManagement objDsUserManagement = new DsUserManagement(this.dbType);
            // Returns the helper's byte array unchanged. When a user has no stored signature, the
            // result depends on that helper.
            return objDsUserManagement.GetSIGNATUREByUserID(userID);
        }


        /// <summary>
        /// 获取用户名；根据用户ID
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public override string GetUserName(string userID)
        {
            Users objUsers = new Users(this.dbType);
            DataTable dtUser = objUsers.GetUserById(userID);
            if (dtUser != null && dtUser.Rows != null && dtUser.Rows.Count > 0)
            {
                // Only the first row is used. If several users share the ID, the rest are ignored.
                // ToString on a DBNull value gives "", so a null user_name looks the same as "not
                // found".
                return dtUser.Rows[0]["user_name"].ToString();
            }

            // An empty string, not null, means no matching user or no table returned. Callers
            // should test for "" rather than null.
            return "";
        }
        
        /// <summary>
        /// 获取用户ID，根据用户名
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public override string GetUserID(string userName)
        {
            Users objUsers = new Users(this.dbType);
            DataTable dtUser = objUsers.GetUserByName(userName);
            if (dtUser != null && dtUser.Rows != null && dtUser.Rows.Count > 0)
            {
                // As in GetUserName, only the first match counts. A user name shared by several
                // rows returns whichever row the query yields first.
                string id = dtUser.Rows[0]["user_id"].ToString();
                return id;
            }

            // An empty string means the name was not found. It also results when the returned
            // table is null.
            return "";
        }

        /// <summary>
        /// 更新（设置）数字签名
        /// </summary>
        /// <param name="IMAGE">图片</param>
        /// <param name="UserID">编号</param>
        /// <returns></returns>

        public override int UpdateSignatureByUserId(Byte[] IMAGE, string UserID)
        {
            Users objUsers = new Users(this.dbType);
            // The image bytes and user ID are passed through as given. The return value is the
            // helper's affected-row count.
            return objUsers.UpdateSignatureByUserId(IMAGE, UserID);
        }

        /// <summary>
        /// 获取检查医师DataTable，根据user_name
        /// </summary>
        /// <param name="deptCode"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public override DataTable GetExamRoleUserName(string deptCode, string user)
        {
            Users objUsers = new Users(this.dbType);
            // The department and user filters go to the helper unchanged. How an empty value is
            // matched is decided there.
            return objUsers.GetExamRoleUserName(deptCode, user);
        }


        /// <summary>
        /// 获取诊断医师DataTable，根据user_name
        /// </summary>
        /// <param name="deptCode"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public override DataTable GetDiagRoleUserName(string deptCode, string user)
        {
            Users objUsers = new Users(this.dbType);
            // Mirrors GetExamRoleUserName but asks the helper for diagnosis doctors instead.
            return objUsers.GetDiagRoleUserName(deptCode, user);
        }


        /// <summary>
        /// 获取检查医师DataTable，根据权限表(EnumRightDetail)的详细ID和科室Code
        /// </summary>
        /// <param name="rightDetail"></param>
        /// <param name="examDept"></param>
        /// <returns></returns>
        public override DataTable GetUserDataByDeptAndRight(IXSANIX.Core.Data.IXSANIXDataCenter.RightDetail rightDetail, string examDept)
        {
            Users objUsers = new Users(this.dbType);
            // Convert.ToInt32 passes the enum's underlying numeric value, not its name. A member
            // declared as 5 reaches GetUserData as 5. Renumbering the enum therefore changes which
            // right is queried.
            return objUsers.GetUserData(Convert.ToInt32(rightDetail), examDept);
        }

        #region 私有字段
        /// <summary>
        /// Always "Local", the PostgreSQL type, whatever the configured type is. Every helper
        /// created below gets this value, so the helpers use the same backend as this class.
        /// </summary>
        string dbType = "Local";
        #endregion
    }

    #endregion
}
