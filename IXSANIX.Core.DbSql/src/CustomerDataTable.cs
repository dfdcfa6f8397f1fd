/*
 * Builds the DataTables that the dictionary classes use to hand SQL parameters to the SQL helper,
 * and builds a patient-name filter as raw SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXSANIX.Core.DbSql
{
    public class CustomerDataTable
    {
        /// <summary>
        /// 为了方便SQL语句的参数化 这里封装了一个DataTable对象用于在参数值中封装参数
        /// </summary>
        public static DataTable GetDataTable()
        {
            // Each row is one parameter: a required name such as @unit_code and a value that may
            // be null, added positionally in that order.
            DataTable dt = new DataTable("Customers");
            DataColumn id = dt.Columns.Add("param", typeof(string));
            id.AllowDBNull = false;
            DataColumn name = dt.Columns.Add("value", typeof(object));
            name.AllowDBNull = true;
            return dt;
        }

        /// <summary>
        /// 为了实现先新增后修改的顺序设置而封装的一个类
        /// </summary>
        public static DataTable GetParamTable()
        {
            // Each row maps a parameter name to a source column, with isOriginal marking which
            // kind of mapping it is; none of the three columns accepts null.
            DataTable dt = new DataTable("Customers");
            DataColumn id = dt.Columns.Add("param", typeof(string));
            id.AllowDBNull = false;
            DataColumn name = dt.Columns.Add("source", typeof(string));
            name.AllowDBNull = false;
            DataColumn bOriginal = dt.Columns.Add("isOriginal", typeof(bool));
            bOriginal.AllowDBNull = false;
            return dt;
        }

        /// <summary>
        /// 将输入的姓名后续的SQL语句
        /// 与此匹配相关的任何姓名将被查找出来。
        /// </summary>
        public static string GetPatientNameSql(string name)
        {
            string text = "";
            if (!string.IsNullOrEmpty(name))
            {
                // Each character becomes its own prefix-or-suffix match with single quotes
                // doubled, so "ab" gives "( (patient_name like '%a' or  patient_name like 'a%') or
                // (... 'b%') ) and 1=1 "; null or empty input returns an empty string.
                char[] arrChar = name.ToCharArray();
                string strTmp = "";
                for (int i = 0; i < arrChar.Length; i++)
                {
                    string singleName = arrChar[i].ToString().Replace("'", "''");
                    strTmp = " (patient_name like '%" + singleName + "' or  patient_name like '" + singleName + "%')";
                    if (strTmp != "")
                    {
                        text = text + strTmp + " or";
                    }
                }
                if (text != "")
                {
                    if (text.EndsWith("or"))
                    {
                        text = text.Remove(text.Length - 2);
                    }
                    text = "(" + text + ") and 1=1 ";
                }
            }
            return text;
        }
    }
}
