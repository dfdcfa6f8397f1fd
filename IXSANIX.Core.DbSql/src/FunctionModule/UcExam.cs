/*
 * Wraps exam reads and one two-step delete against the database chosen by the type string given at
 * construction. Each method takes a statement from SqlContext and builds a parameter table from
 * CustomerDataTable, one name/value row per parameter. It hands both to the shared helper, which
 * returns a DataTable, a single scalar or an affected count. The helper is obtained once in the
 * constructor and reused by every call. DeleteRecordByExamID runs its two statements through
 * ExecuteSqlTran. GetExamedTotalityExamed splices caller text into its statement instead of
 * binding a parameter.
 */
using System.Data;
using IXSANIX.Core.SQLHelper;
using System.Collections.Generic;

namespace  IXSANIX.Core.DbSql.FunctionModule
{
    public class UcExam
    {
        /// <summary>
        /// Chosen by SQLHelperBase.GetHelper from the database type in the constructor; every
        /// method below sends its statement through this one instance.
        /// </summary>
        private IXSANIX.Core.SQLHelper.SQLHelperBase helper;
        private string DbType = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbType">连接数据库类型</param>
        public UcExam(string dbType)
        {
            DbType = dbType;
            // Must be set before any query method runs, since each of them dereferences helper
            // without a null check.
            helper = SQLHelperBase.GetHelper(DbType);
        }

        #region 查询

        /// <summary>
        /// 根据检查流水号获得该检查的各项数据
        /// </summary>
        /// <param name="examID">检查Id</param>
        /// <returns></returns>
        public DataTable GetExamMasterTableByExamID(string examId)
        {
            //查询语句
            string sql = SqlContext.GetExamMasterTableByExamID;
            
            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@ExamID", examId);
            //查询并返回结果
            return helper.Query(sql, _customerTable);
        }

        /// <summary>
        /// 根据检查流水号获得该检查的各项数据
        /// </summary>
        /// <param name="examID">检查Id</param>
        /// <returns></returns>
        public DataTable GetMessageInforByExamID(string examId)
        {
            //查询语句
            string sql = SqlContext.GetMessageInforByExamID;

            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@ExamID", examId);
            //查询并返回结果
            return helper.Query(sql, _customerTable);
        }


        /// <summary>
        /// 根PatientID获得相应的检查记录
        /// </summary>
        /// <param name="patientID">患者PatientID</param>
        /// <returns></returns>
        public DataTable GetExamMasterTableByPatientID(string patientID)
        {
            //查询语句
            string sql = SqlContext.GetExamMasterTableByPatientID;
            
            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@PatientID", patientID);
            //查询并返回结果
            return helper.Query(sql, _customerTable);
        }
        /// <summary>
        /// 根APPOINT_ID获得相应的检查记录
        /// </summary>
        /// <param name="appointID">患者appointID</param>
        /// <returns></returns>
        public DataTable GetExamMasterTableByAppointID(string appointID)
        {
            //查询语句
            string sql = SqlContext.GetExamMasterTableByAppointID;

            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@APPOINT_ID", appointID);
            //查询并返回结果
            return helper.Query(sql, _customerTable);
        }
        /// <summary>
        /// 根VISIT_ID获得相应的检查记录
        /// </summary>
        /// <param name="visitID">患者visitID</param>
        /// <returns></returns>
        public DataTable GetExamMasterTableByVisitID(string visitID, string patientSource)
        {
            //查询语句
            string sql = SqlContext.GetExamMasterTableByVisitID;

            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@VISIT_ID", visitID);
            // Two parameter rows, so the lookup is narrowed by both the visit ID and the patient
            // source.
            _customerTable.Rows.Add("@PATIENT_SOURCE", patientSource);
            //查询并返回结果
            return helper.Query(sql, _customerTable);

        }



        /// <summary>
        /// 根sexFlag获得性别名称
        /// </summary>
        /// <param name="sexFlag"></param>
        /// <returns></returns>
        public string GetSexName(string sexFlag)
        {
            //查询语句
            string sql = SqlContext.GetSexByCode;

            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            // The scalar is cast straight to string: a null result comes back as null, while a
            // non-string value such as DBNull makes the cast throw InvalidCastException.
            _customerTable.Rows.Add("@sexFlag", sexFlag);
            //查询并返回结果
            return (string)helper.GetSingle(sql, _customerTable);
        }

        /// <summary>
        /// 获取就诊方式
        /// </summary>
        /// <returns></returns>
        public DataTable GetPatientSource()
        {
            //查询语句
            string sql = SqlContext.GetPatientSource;
            //无参数集合
            //查询并返回结果
            return helper.Query(sql, null);
        }

        /// <summary>
        /// 根据就诊方式代码获得就诊方式名称
        /// </summary>
        /// <returns></returns>
        public string GetPatientSourceNameByCode(string patientSourceCode)
        {
            //查询语句
            string sql = SqlContext.GetpatientSourceName;

            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            // Same direct string cast as GetSexName, with the same null and non-string outcomes.
            _customerTable.Rows.Add("@patientsourcecode", patientSourceCode);
            //查询并返回结果
            return (string)helper.GetSingle(sql, _customerTable);
        }

        /// <summary>
        /// 根据examid 删除相关记录
        /// </summary>
        /// <returns></returns>
        public int DeleteRecordByExamID(string examID)
        {

            // This parameter table is used only by the second statement in the batch below.
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@examid", examID);

            #region 删除上次规则匹配的数据
            List<string> sqlContextList = new List<string>();
            List<DataTable> dataTableList = new List<DataTable>();
            // Null stays null; otherwise each single quote is doubled, since this value is
            // formatted into the statement text rather than bound as a parameter.
            string safeExamID = examID == null ? null : examID.Replace("'", "''");
            sqlContextList.Add( string.Format( SqlContext.DeleteExam_patient_history,safeExamID));
            // A null entry keeps the two lists aligned by index, pairing the formatted history
            // delete with no parameter table.
            dataTableList.Add(null);

            sqlContextList.Add(SqlContext.DeleteRecordByExamID);
            dataTableList.Add(_customerTable);


            // The history delete is queued first and the record delete second; the return value is
            // whatever ExecuteSqlTran reports for the pair.
            return helper.ExecuteSqlTran( sqlContextList, dataTableList);
            #endregion


        }

        /// <summary>
        /// 获取多个报告数据并返回医师已审核的报告数
        /// </summary>
        /// <returns></returns>
        public int GetExamedTotalityExamed(string sqlContext)
        {
            //检索语句
            string sqlQuery = SqlContext.GetExamedTotalityExamed;
            // The caller's text replaces the {0} slot of the template and becomes part of the SQL
            // itself, so no parameter table is passed; a null scalar then converts to 0 through
            // Convert.ToInt32.
            sqlQuery = string.Format(sqlQuery, sqlContext);
    
            //检索并返回已审核报告数
            return System.Convert.ToInt32(helper.GetSingle(sqlQuery,null));
        }

        /// <summary>
        /// 获得检查科室
        /// </summary> 
        /// <returns></returns>
        public string GetExamDeptByExamID(string examID)
        {
            //查询语句
            string sql = SqlContext.GetExamDeptByExamID;

            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            // Convert.ToString turns a null scalar into an empty string rather than null, unlike
            // the direct casts in GetSexName and GetPatientSourceNameByCode.
            _customerTable.Rows.Add("@examid", examID);
            //查询并返回结果
            return System.Convert.ToString(helper.GetSingle(sql, _customerTable));
        }

        #endregion 查询


    }
}
