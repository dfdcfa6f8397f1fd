/*
 * Implements the server configuration operations for the "Local" database type by handing each
 * call to a helper object built for that call. Users and AddedRightOfUser handle user writes, and
 * RoleClass, RightOfRole and RoleOfUser handle role data. DeptDict, RightClass and
 * ReportFormatInfo cover departments, right classes and report format. ServerConfig serves most
 * lookups, along with backup, restore and connection tests. Every helper gets the same dbType
 * field, and no helper is kept between calls.
 */
using System;
using System.Data;
using IXSANIX.Core.DbSql.Dictionary;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.AccessData
{
	public class AcUcServerConfigByPostgreSQl: AcUcServerConfig
	{
		/// <summary>
		/// This is read once, when the object is built, and passed to every helper below. An
		/// instance already created keeps this value even if the configured type later changes.
		/// </summary>
		string dbType= IXSANIX.Core.Data.DbType.GetDbType();
		//UC 用户
        public override System.Data.DataTable GetUserTable(int itemNumber, int pageNumber, string userid, string username)
        {
            // Only userid and username reach the helper, through its local user lookup.
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetUserTableByLoacal(userid, username);
        }
		public override int GetUserTableCount()
		{
			return  0;
		}

        public override int GetUserTableByUserName(string userName)
		{
            // This returns the helper's int result for the given name, not a table of rows.
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetUserTableByUserName(userName);
		}

        public override System.Data.DataTable GetUserTableByUserID(string userID)
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetUserTableByUserID(userID);
		}


        public override int InsertUser(string userID, string password, string userName, string department, string status, DateTime? createDate, byte[] ELECTRONIC_SIGNATURE)
        {
            // This creates a new Users helper for this call alone. The three update methods below
            // do the same, so no state carries from one write to the next.
            Users users = new Users(this.dbType);
            return users.InsertUser(userID, password, userName, department, status, createDate, ELECTRONIC_SIGNATURE);
        }
        public override int UpdateUserByUserID(string userID, string publicKey, string privateKey)
        {
            Users users = new Users(this.dbType);
            return users.UpdateUserByUserID(userID, publicKey, privateKey);
        }

        public override int UpdateUser(string userID, string userName, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            Users users = new Users(this.dbType);
            return users.UpdateUser(userID, userName, department, status, ELECTRONIC_SIGNATURE);
        }
        public override int UpdateUserAll(string userID, string userName, string password, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            Users users = new Users(this.dbType);
            return users.UpdateUserAll(userID, userName, password, department, status, ELECTRONIC_SIGNATURE);
        }
        public override System.Data.DataTable GetAddedRightByUserID(string userID)
        {
            // Reads of user-added rights go through ServerConfig, while inserts and deletes of
            // them go through AddedRightOfUser.
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetAddedRightByUserID(userID);
        }

		public override System.Data.DataTable GetAddedRightByUserIdAndRightId(string userID,int rightID)
		{
			ServerConfig  serverConfig=new ServerConfig (this.dbType);
			return  serverConfig.GetAddedRightByUserIdAndRightId(userID,rightID);
		}
		public override System.Data.DataTable GetAddedRightTable()
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetAddedRightTable();
		}
		public override int InsertAddedRightOfUserTable(string userID,int rightID,int isAllow)
		{
            // The isAllow flag is handed on unchanged, with userID and rightID identifying the
            // row.
            AddedRightOfUser addedRightOfUser = new AddedRightOfUser(this.dbType);
            return addedRightOfUser.InsertAddedRightOfUserTable(userID, rightID, isAllow);
		}
		public override int DeleteAddedRightOfUserTable(string userID,int rightID)
		{
            AddedRightOfUser addedRightOfUser = new AddedRightOfUser(this.dbType);
            return addedRightOfUser.DeleteAddedRightOfUserTable(userID, rightID);
		}


        //UC 角色
		public override System.Data.DataTable GetRoleClassTable()
		{
			// All role class reads and writes in this group build their own RoleClass helper from
			// dbType.
			RoleClass  roleClass=new RoleClass(this.dbType);
			return  roleClass.GetRoleClassTable();			
		}

		public override System.Data.DataTable GetRoleClassTableDesc()
		{
			RoleClass  roleClass=new RoleClass(this.dbType);
			return  roleClass.GetRoleClassTable();	
		}

		public override System.Data.DataTable GetRoleClassTableByClassID(int classID)
		{
			RoleClass  roleClass=new RoleClass(this.dbType);
			return  roleClass.GetRoleClassTableByClassID(classID);	
		}
		public override System.Data.DataTable GetRoleNameForDiagoseRight()
		{
			RoleClass  roleClass=new RoleClass(this.dbType);
			return  roleClass.GetRoleNameForDiagoseRight();	
		}
		public override  System.Data.DataTable GetRoleClassTableByClassName(string className)
		{
			RoleClass  roleClass=new RoleClass(this.dbType);
			return  roleClass.GetRoleClassTableByClassName(className);	
		}

		public override int UpdateRoleClassTable(int classID,string className,int isValid,string description)
		{
            RoleClass roleClass = new RoleClass(this.dbType);
            return roleClass.UpdateRoleClassTable(classID, className, isValid, description);
		}

		public override int InsertRoleClassTable(string className,int isValid,string description)
		{
			RoleClass  roleClass=new RoleClass(this.dbType);
			return roleClass.InsertRoleClassTable(className,isValid,description);
		}
		public override int DeleteRoleClassTable(int classID)
		{
            RoleClass roleClass = new RoleClass(this.dbType);
            return roleClass.DeleteRoleClassTable(classID);
		}				             
	
		public override System.Data.DataTable GetRightDetial()
		{
            // The full right detail list comes from ServerConfig, while changes to a role's rights
            // go through RightOfRole below.
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetRightDetial();
           
		}

		public override int DeleteAllRightOfRole(int classID)
		{
            // This takes only classID and clears that role's rights through RightOfRole.
            // DeleteRightOfRole removes a single classID and rightID pair.
            RightOfRole rightOfRole = new RightOfRole(this.dbType);
            return rightOfRole.DeleteAllRightOfRole(classID);
		}

        public override int DeleteRightOfRole(int classID, int rightID)
        {
            RightOfRole rightOfRole = new RightOfRole(this.dbType);
            return rightOfRole.DeleteRightOfRole(classID, rightID);
        }
        public override int InsertRightOfRole(int classID, int rightID)
        {
            RightOfRole rightOfRole = new RightOfRole(this.dbType);
            return rightOfRole.InsertRightOfRole(classID, rightID);
        }
		public override System.Data.DataTable GetRightIDByClassID(int classID)
		{
            RightOfRole rightOfRole = new RightOfRole(this.dbType);
            return rightOfRole.GetRightIDByClassID(classID);
		}	
		public override int InsertRoleOfUser(string userID,int classID)
		{
            // User-to-role writes go through RoleOfUser, while the existence check and lookups by
            // user or by role below read through ServerConfig.
            RoleOfUser roleOfUser = new RoleOfUser(this.dbType);
            return roleOfUser.InsertRoleOfUser(userID, classID);
		}
		public override int DeleteRoleOfUser(string userID,int classID)
		{
            RoleOfUser roleOfUser = new RoleOfUser(this.dbType);
            return roleOfUser.DeleteRoleOfUser(userID, classID);
		}

		public override int DeleteRoleOfUserByClassID(int classID)
		{
            RoleOfUser roleOfUser = new RoleOfUser(this.dbType);
            return roleOfUser.DeleteRoleOfUserByClassID(classID);
		}

		public override bool IsRoleOfUserExist(string userID,int classID)
		{
            // The helper's bool result is returned as is for the userID and classID pair.
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.IsRoleOfUserExist(userID, classID);
		}

		public override System.Data.DataTable GetRoleByUser(string userID)
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetRoleByUser(userID);
		}
		
		public override System.Data.DataTable GetUserByRole(int classID)
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetUserByRole(classID);
		}	


		public override System.Data.DataTable GetDeptTable()
		{
            // The department table comes from DeptDict, a separate helper from the role and user
            // classes.
            DeptDict deptDict = new DeptDict(this.dbType);
            return deptDict.GetDeptTable();
		}
		public override System.Data.DataTable GetRightClassValid()
		{
            // Valid right classes come from RightClass, and per-class right detail comes from
            // ServerConfig below.
            RightClass rightClass = new RightClass(this.dbType);
            return rightClass.GetRightClassValid();
		}
		public override System.Data.DataTable GetRightDetialByClassID(int classID)
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetRightDetialByClassID(classID);
		}

		public override System.Data.DataTable GetUserRightDetailByUserID(string userID)
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            // Rights for a single user are read through ServerConfig, either for all of that
            // user's rights or for one userID and rightID pair below.
            return serverConfig.GetUserRightDetailByUserID(userID);
		}
		public override System.Data.DataTable GetUserRightDetailByUserAndRightID(string userID,int rightID)
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.GetUserRightDetailByUserAndRightID(userID, rightID);
		}
        public override int UpdateReportFormat_InfoTable(int ReportFormat)
        {
            // Report format updates and reads both build a new ReportFormatInfo with the same
            // dbType.
            ReportFormatInfo reportFormatInfo = new ReportFormatInfo(this.dbType);
            return reportFormatInfo.UpdateReportFormat_InfoTable(ReportFormat);
        }
        public override int GetDataByReportFormatValue()
        {
            ReportFormatInfo reportFormatInfo = new ReportFormatInfo(this.dbType);
            return reportFormatInfo.GetDataByReportFormatValue();
        }
		//主页面
		public override bool BackDataBase(string strDataBase,string strFilePath,string hint)
		{
            // The database name, file path and hint go to ServerConfig unchanged, and its bool
            // result is returned. Restore below follows the same path.
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.BackDataBase(strDataBase, strFilePath, hint);			
		}

		public override bool RestoreDataBase(string strDataBase,string strFilePath,string hint)
		{
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.RestoreDataBase(strDataBase, strFilePath, hint);					
		}

        //服务端测试连接
		public override int TestConnection(string strConnection)
		{
            // This tests the given connection string through ServerConfig, built with this.dbType,
            // and returns its int result.
            ServerConfig serverConfig = new ServerConfig(this.dbType);
            return serverConfig.TestConnection(strConnection);	
        }

        public override int UpdateCURRENCY_UNIT_DICT(string uNitCode)
		{
            return 0;
        }
        
	}
}
