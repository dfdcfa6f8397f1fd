/*
 * Defines the user, role, right, department, report-format, backup and connection operations the
 * server configuration needs, with one subclass per database kind. GetInstance reads the
 * configured database type on every call and builds a new implementation: "Network" gives the SQL
 * Server class and "Local" gives the PostgreSQL class. Any other value gives null, so a caller
 * must check the result before calling any member.
 */
using System;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.AccessData
{
	public abstract class AcUcServerConfig
	{
        /// <summary>
        /// Nothing is cached here. Each call creates a new object, so a change in the configured
        /// type shows up on the next call.
        /// </summary>
        public static AcUcServerConfig GetInstance()
		{
			AcUcServerConfig auc=null;
            string databaseType = DbType.GetDbType();
            if (databaseType == "Network")
            {
                //SQLSERVER
                auc = new AcUcServerConfigBySQLServer();
            }
            else if (databaseType == "Local")
            {
                //POSTGRESQL
                auc = new AcUcServerConfigByPostgreSQl();
            }
            else
            {
                // An unknown type returns null instead of throwing, which leaves that case to the
                // caller.
                return null;
            }
            
			return auc;
		}
		//UC 用户
		public abstract System.Data.DataTable GetUserTable(int itemNumber,int pageNumber,string userid,string username);
		public abstract int GetUserTableCount();
		public abstract System.Data.DataTable GetUserTableByUserID(string userID);
		public abstract int GetUserTableByUserName(string userName);
		

		/// <summary>
		/// createDate is nullable, so an insert can leave it out. The signature travels as raw
		/// bytes in this call and in both update calls below.
		/// </summary>
		public abstract int InsertUser(string userID,string password,string userName,string department,string status,System.Nullable<System.DateTime> createDate,byte[] ELECTRONIC_SIGNATURE);
		public abstract int UpdateUserByUserID(string userID,string publicKey,string privateKey);
		public abstract int UpdateUser(string userID,string userName,string department,string status,byte[] ELECTRONIC_SIGNATURE);
		public abstract int UpdateUserAll(string userID,string userName,string password,string department,string status,byte[] ELECTRONIC_SIGNATURE);
		public abstract System.Data.DataTable GetAddedRightByUserID(string userID);
		public abstract System.Data.DataTable GetAddedRightByUserIdAndRightId(string userID,int rightID);
		public abstract System.Data.DataTable GetAddedRightTable();
 
		/// <summary>
		/// isAllow and rightID are ints, and a user-level right is identified by the userID and
		/// rightID pair, as the matching delete shows.
		/// </summary>
		public abstract int InsertAddedRightOfUserTable(string userID,int rightID,int isAllow);
		public abstract int DeleteAddedRightOfUserTable(string userID,int rightID);


		//UC 角色
		public abstract System.Data.DataTable GetRoleClassTable();
		public abstract System.Data.DataTable GetRoleClassTableDesc();
		public abstract System.Data.DataTable GetRoleClassTableByClassID(int classID);
		public abstract System.Data.DataTable GetRoleNameForDiagoseRight();
		public abstract System.Data.DataTable GetRoleClassTableByClassName(string className);
		public abstract int UpdateRoleClassTable(int classID,string className,int isValid,string description);
		public abstract int InsertRoleClassTable(string className,int isValid,string description);
		public abstract int DeleteRoleClassTable(int classID);

		public abstract System.Data.DataTable GetRightDetial();
		/// <summary>
		/// This takes only the classID, while DeleteRightOfRole takes a classID and rightID pair to
		/// remove a single right.
		/// </summary>
		public abstract int DeleteAllRightOfRole(int classID);
		public abstract int DeleteRightOfRole(int classID,int rightID);
		public abstract int InsertRightOfRole(int classID,int rightID);	
		public abstract System.Data.DataTable GetRightIDByClassID(int classID);	
		/// <summary>
		/// User-to-role links are keyed by the userID and classID pair. DeleteRoleOfUserByClassID
		/// takes only the classID.
		/// </summary>
		public abstract int InsertRoleOfUser(string userID,int classID);	
		public abstract int DeleteRoleOfUser(string userID,int classID);
		public abstract int DeleteRoleOfUserByClassID(int classID);
		public abstract bool IsRoleOfUserExist(string userID,int classID);
		public abstract System.Data.DataTable GetRoleByUser(string userID);
		public abstract System.Data.DataTable GetUserByRole(int classID);	
		public abstract System.Data.DataTable GetDeptTable();
		public abstract System.Data.DataTable GetRightClassValid();
		public abstract System.Data.DataTable GetRightDetialByClassID(int classID);	
		public abstract System.Data.DataTable GetUserRightDetailByUserID(string userID);
		public abstract System.Data.DataTable GetUserRightDetailByUserAndRightID(string userID,int rightID);
		public abstract int UpdateReportFormat_InfoTable(int ReportFormat);
        public abstract int GetDataByReportFormatValue();
		//主页面
		public abstract bool BackDataBase(string strDataBase,string strFilePath,string hint);
		/// <summary>
		/// For backup and restore alike, strDataBase, strFilePath and hint are passed through and
		/// the outcome is a bool.
		/// </summary>
		public abstract bool RestoreDataBase(string strDataBase,string strFilePath,string hint);
		public abstract int TestConnection(string strConnection);

		//更新货币单位字典表的数据
		public abstract int UpdateCURRENCY_UNIT_DICT(string uNitCode);


	}
}
