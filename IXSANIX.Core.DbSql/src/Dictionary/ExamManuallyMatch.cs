/*
 * Records exams that need manual matching and reads them back, through a SQL helper chosen from
 * the database type given to the constructor. InsertToMatch binds seventeen named parameters in
 * one parameter table and runs the insert statement from SqlContext, returning the helper's
 * execute count. GetData runs the match-failure query with no parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 手工匹配检查
    /// </summary>
    public class ExamManuallyMatch
    {
        /// <summary>
        /// Set once in the constructor and shared by both methods.
        /// </summary>
        SQLHelperBase helper = null;
        string DbType = "";
        public ExamManuallyMatch(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            return helper.Query(SqlContext.GetMatchFailData, null);
        }

        /// <summary>
        /// 加入到检查匹配失败表
        /// </summary>
        /// <returns></returns>
        public int InsertToMatch(string appointID, int examID, string performedBy, string examClass, string examItem, string patientID, string name
            , string sex, DateTime? dateOfBirth, int? age, string ageUnit, string visitID, string deviceID, DateTime? examDateTime
            , string cause, string guid, string resultStatus)
        {
            // Parameter names must match the placeholders in SqlContext.InsertToMatch. The rows
            // are added in the same order as the argument list.
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@appoint_id", appointID });
            paraTable.Rows.Add(new object[] { "@exam_id", examID });
            paraTable.Rows.Add(new object[] { "@performed_by", performedBy });
            paraTable.Rows.Add(new object[] { "@exam_class", examClass });
            paraTable.Rows.Add(new object[] { "@exam_item", examItem });
            paraTable.Rows.Add(new object[] { "@patient_id", patientID });
            paraTable.Rows.Add(new object[] { "@name", name });
            paraTable.Rows.Add(new object[] { "@sex", sex });
            // Date of birth, age and exam time are nullable and are added as they are. A null
            // argument goes into the table as null, and the helper decides how it is sent to the
            // database.
            paraTable.Rows.Add(new object[] { "@date_of_birth", dateOfBirth });
            paraTable.Rows.Add(new object[] { "@age", age });
            paraTable.Rows.Add(new object[] { "@age_unit", ageUnit });
            paraTable.Rows.Add(new object[] { "@visit_id", visitID });
            paraTable.Rows.Add(new object[] { "@device_id", deviceID });
            paraTable.Rows.Add(new object[] { "@exam_date_time", examDateTime });
            paraTable.Rows.Add(new object[] { "@cause", cause });
            paraTable.Rows.Add(new object[] { "@guid", guid });
            paraTable.Rows.Add(new object[] { "@result_status", resultStatus });
            return helper.ExecuteSql(SqlContext.InsertToMatch, paraTable);
        }
    }
}
