/*
 * Works out which departments a user can reach by filtering cached tables in memory: user to role
 * IDs, then role to department codes, then code to department name. GetDeptCodeList produces the
 * codes and GetDeptNameList turns them into names. The class also passes connection tests,
 * transactional SQL and version queries to a DbCommon built for the given database type, and draws
 * GUIDs until one is unused.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Services;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.AccessData
{
	public class AcCommon
	{
		/// <summary>
		/// Names come out in the order of the input codes. A code with no matching row adds
		/// nothing, and a code repeated in the input adds its name again.
		/// </summary>
		public static ArrayList GetDeptNameList(ArrayList DeptCodeList)
		{
			ArrayList DeptNameArray = new ArrayList();

			DataTable dtUcDept = AcUcSearch.GetacUcSearchInstance().GetDeptListTable();
			
			string strFilter;
			DataRow[] drs;

			foreach (string deptcode in DeptCodeList)
			{
			
				// Every code is matched with its own Select against the one department table
				// fetched above, so the table is read once per call, not once per code.
				strFilter = "dept_code = '" + deptcode + "'";
				drs = dtUcDept.Select(strFilter); 
				for(int i=0;i<drs.Length;i++)
				{
					DeptNameArray.Add(drs[i]["dept_name"].ToString());
				}
			}

			return DeptNameArray;
		}

		/// <summary>
		/// Every role appends its codes to one shared list, so a code is kept only once. For
		/// example, roles holding 01,02 and 02,03 give 01,02,03, with the roles taken in the order
		/// GetRoleIDList returns them.
		/// </summary>
		public static ArrayList GetDeptCodeList(string strUser)
		{
			ArrayList RoleIDList = AcCommon.GetRoleIDList(strUser);

			ArrayList DeptCodeList = new ArrayList();

			foreach (string roleid in RoleIDList)
			{
				AcCommon.GetDeptIDList(roleid, ref DeptCodeList);
			}

			return DeptCodeList;
		}
		

		private static ArrayList GetRoleIDList(string strUserID)
		{
			ArrayList RoleIDList = new ArrayList();

			DataTable dtUcRoleOfUser = AcUserManagement.GetInstance().GetRoleOfUser();
		
			string strFilter = "user_id = '" + strUserID + "'";
			DataRow[] drs = dtUcRoleOfUser.Select(strFilter); 
			for(int i=0;i<drs.Length;i++)
			{
				RoleIDList.Add(drs[i]["class_id"].ToString());
			}

			return RoleIDList;
	
		
		}

		private static void GetDeptIDList(string strRoleID, ref ArrayList DeptIDList)
		{
			
			DataTable dtUcRoleOfRight = AcUserManagement.GetInstance().GetRightOfRole();
			string strFilter = "role_class_id = '" + strRoleID + "'";
			
			DataRow[] drs = dtUcRoleOfRight.Select(strFilter);
			for(int i=0;i<drs.Length;i++)
			{
				// The list may already hold codes added for earlier roles, so this check also
				// drops codes that repeat across roles, not just within this role.
				if(!DeptIDList.Contains(drs[i]["dept_code"].ToString()))
				{
					DeptIDList.Add(drs[i]["dept_code"].ToString());
				}
			}
		
		
		}

		public static string GenGuid()
		{
			return AcCommon.GenGuid(System.Guid.NewGuid().ToString());
		}
        
    /// <summary>
    /// 测试服务器连接
    /// </summary>
    /// <param name="strConnection">连接字符串</param>
    /// <returns></returns>
    [WebMethod]
    public int TestConnection(string strConnection)
    {
      // The database type comes from the configured setting, not from the caller, so only the
      // connection string varies between calls.
      string strDBType = IXSANIX.Core.Data.DbType.GetDbType();
      DbCommon db = new DbCommon(strDBType);
      return db.TestConnection(strConnection);
    }

    /// <summary>
    /// 设置本地数据库连接字符串
    /// </summary>
    /// <param name="strConnection">连接字符串</param>
    [WebMethod]
    public void SetLocalConnectionString(string strConnection)
    {
        //加载本地数据库连接
        IXSANIX.Core.Data.DbType dbtype = new IXSANIX.Core.Data.DbType();
        dbtype.ConnectionString = strConnection;
    }

		/// <summary>
		/// While the auto-match count for the candidate is non-zero, this draws a fresh GUID and
		/// checks again by recursing. The value returned is one whose count was zero at the moment
		/// it was checked.
		/// </summary>
		private static string GenGuid(string guid)
		{
            if (AcAutoMatch.GetAutoMatch().GetSpecificGUIDCount(guid) != 0)
			{
				guid = System.Guid.NewGuid().ToString();
				guid = AcCommon.GenGuid(guid);
			}

			return guid;
		}
		/// <summary>
		/// 执行,调用方法里面有事务控制
		/// </summary>
		/// <returns></returns>
		public bool ExecuteSqlTran(string sql,string dbType,string sqlcon)
		{
			// Per the summary above, transaction control sits inside DbCommon.ExecuteSqlTran; this
			// method only picks the database type and connection string.
			DbCommon db = new DbCommon(dbType);
			return db.ExecuteSqlTran(sql, sqlcon);
		}		
		public string GetDBversion(string dbType)
		{
			DbCommon db = new DbCommon(dbType);
			return db.GetDBversion();
		}
	}
}
