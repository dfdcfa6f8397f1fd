using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

namespace Braletia.ECG.Extract
{
    /// <summary>
    /// Queries and commands on the HIS's SQL Server database. The connection string and the
    /// service addresses are appSettings of Braletia.ECG.Extract.dll.config beside the program.
    /// </summary>
    public static class DBHelper
    {
        private static SqlConnection connection;

        /// <summary>The shared connection; callers close it after each query.</summary>
        public static SqlConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new SqlConnection(GetSetting("ConnectionString"));
                }
                return connection;
            }
        }

        /// <summary>The appSettings value of the key, or null.</summary>
        public static string GetSetting(string key)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Braletia.ECG.Extract.dll.config"));
            foreach (XmlNode node in xmlDoc.SelectNodes("/configuration/appSettings/add"))
            {
                if (node.Attributes["key"].Value == key)
                {
                    return node.Attributes["value"].Value;
                }
            }
            return null;
        }

        public static DataTable GetDataTable(string sql, params SqlParameter[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, Connection))
            {
                if (values != null)
                {
                    cmd.Parameters.AddRange(values);
                }
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static DataTable GetDataSet(string sql)
        {
            return GetDataTable(sql);
        }

        /// <summary>Runs the command; returns the number of rows it changed.</summary>
        public static int ExecuteCommand(string sql)
        {
            using (SqlCommand cmd = new SqlCommand(sql, Connection))
            {
                Connection.Open();
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                finally
                {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// Runs the statements in one transaction; returns the rows changed, or 0 when any
        /// statement failed and all were rolled back.
        /// </summary>
        public static int ExecuteCommandTran(string sql, params SqlParameter[] values)
        {
            Connection.Open();
            SqlTransaction tran = Connection.BeginTransaction();
            try
            {
                int rows;
                using (SqlCommand cmd = new SqlCommand(sql, Connection, tran))
                {
                    if (values != null)
                    {
                        cmd.Parameters.AddRange(values);
                    }
                    rows = cmd.ExecuteNonQuery();
                }
                tran.Commit();
                return rows;
            }
            catch (SqlException)
            {
                tran.Rollback();
                return 0;
            }
            finally
            {
                Connection.Close();
            }
        }
    }
}
