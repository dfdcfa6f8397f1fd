/*
 * Backs the exam-matching screen with list reads, single-statement updates and deletes, and a full
 * match of one pending record. Every method pairs a SqlContext statement with a parameter table
 * from CustomerDataTable and runs it through the helper created once in the constructor.
 * MatchOneRow first checks with a scalar count that the target exam ID exists. It then sends five
 * statements to ExecuteSqlTran together: link the item data, set exam time, technician and status,
 * update the patient, copy the record's detail fields onto the exam, and delete the match row. It
 * returns 1 for a non-negative batch result and -1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class UcMatch
    {
        /// <summary>
        /// Created from DbType in the constructor and shared by every query, update and batch in
        /// this class.
        /// </summary>
        private IXSANIX.Core.SQLHelper.SQLHelperBase helper;
        /// <summary>
        /// Kept so MatchOneRow can open the department dictionary against the same database type.
        /// </summary>
        private string DbType = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbType">连接数据库类型</param>
        public UcMatch(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        #region ExamMatchQuery界面查询方法

        /// <summary>
        /// 获取符合条件的病人列表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetExamStatusListTableByName(string statusName)
        {
            //查询语句
            string sqlContext = SqlContext.GetExamStatusListTableByName;
            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            // The status name is the only filter bound for this list.
            _customerTable.Rows.Add("@exam_result_status_name", statusName);
            //查询并返回结果
            return helper.Query(sqlContext, _customerTable);
        }

        /// <summary>
        /// 获取手动匹配列表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetManuallyMatchListTable()
        {
            //查询语句
            string sqlContext = SqlContext.GetManuallyMatchListTable;
            //无参数集合
            //查询并返回结果
            return helper.Query(sqlContext, null);
        }  

        /// <summary>
        /// 获取检查流程状态
        /// </summary>
        /// <returns></returns>
        public DataTable GetExamMasterListTable()
        {
            //查询语句
            string sqlContext = SqlContext.GetExamMasterListTable;
            //无参数集合
            //查询并返回结果
            return helper.Query(sqlContext, null);
        }

        #endregion ExamMatchQuery界面查询方法

        #region 数据修改

        /// <summary>
        /// 修改检查主表
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="examDateTime"></param>
        /// <param name="technician"></param>
        /// <param name="examStatus"></param>
        /// <returns></returns>
        public int UpdateExamMasterRow(string examID,
            DateTime? examDateTime,
            string technician,
            string examStatus)
        {
            //修改语句
            string sqlContext = SqlContext.UpdateExamMasterRow;
            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();            
            // The nullable DateTime is bound as is here, while MatchOneRow formats its times into
            // strings before binding.
            _customerTable.Rows.Add("@exam_date_time", examDateTime);
            _customerTable.Rows.Add("@technician", technician);
            _customerTable.Rows.Add("@result_status", examStatus);
            // The row to change is picked by the original exam ID, added after the three values it
            // sets.
            _customerTable.Rows.Add("@original_exam_id", examID);

            //修改并返回修改结果
            return helper.ExecuteSql(sqlContext, _customerTable);
        }

       /// <summary>
       /// 修改检查记录表中的examid和patientid
       /// </summary>
       /// <param name="examID"></param>
       /// <param name="GUID"></param>
       /// <returns></returns>
        public int UpdateExamItemDataRow(string examID, string GUID)
        {
            //修改语句
            string sqlContext = SqlContext.UpdateExamItemDataRow;
            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@exam_id", examID);
            // The same exam ID and GUID pair is bound by the first statement of MatchOneRow's
            // batch.
            _customerTable.Rows.Add("@original_guid", GUID);

            //修改并返回修改结果
            return helper.ExecuteSql(sqlContext, _customerTable);
        }

        /// <summary>
        /// 删除匹配表中当前匹配的数据
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns></returns>
        public int DeleteExamMatchRow(string GUID)
        {
            //删除语句
            string sqlContext = SqlContext.DeleteExamMatchRow;
            //参数集合
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            // Same statement and binding as the last step of MatchOneRow, but run on its own
            // rather than inside a batch.
            _customerTable.Rows.Add("@original_guid", GUID);
            //删除并返回修改结果
            return helper.ExecuteSql(sqlContext, _customerTable);
        }

        /// <summary>
        /// 进行一行匹配操作
        /// </summary>
        /// <param name="GUID">检查记录唯一ID</param>
        /// <param name="examID">检查ID</param>
        /// <param name="examDateTimeOther">检查时间</param>
        /// <param name="technician">技师</param>
        /// <param name="examStatus">检查状态</param>
        /// <param name="appointId">预约ID</param>
        /// <param name="patientId">病人ID</param>
        /// <param name="visitId">诊间ID</param>
        /// <param name="patientName">病人姓名</param>
        /// <param name="deviceId">设备ID</param>
        /// <param name="examDateTime">检查时间</param>
        /// <param name="age">年龄</param>
        /// <param name="ageUnit">年龄单位</param>
        /// <param name="bodyHeight">身高</param>
        /// <param name="bodyHeightUnit">身高单位</param>
        /// <param name="bodyWeight">体重</param>
        /// <param name="bodyWeightUnit">体重单位</param>
        /// <param name="systolicPressure">收缩压</param>
        /// <param name="diastolicPressure">舒张压</param>
        /// <param name="pressurUnit">血压单位</param>
        /// <param name="dateOfBirth">生日</param>
        /// <param name="medicineHistory">药物史</param>
        /// <param name="patientStatement">病人陈述</param>
        /// <param name="diseaseHistory">病史</param>
        /// <param name="performedBy">住院医生</param>
        /// <param name="examClass">检查类型</param>
        /// <param name="examItem">检查项目</param>
        /// <param name="sex">性别</param>
        /// <param name="race">民族</param>
        /// <param name="patientSource">病人类型</param>
        /// <param name="wardNo">病区</param>
        /// <param name="sickbedNo">床号</param>
        /// <param name="reqDateTime">开单时间</param>
        /// <param name="reqDeptName">开单科室</param>
        /// <param name="reqPhysician">开单医生</param>
        /// <param name="technicianOther">技师</param>
        /// <param name="reportDateTime">报告时间</param>
        /// <param name="reporter">报告医生</param>
        /// <param name="severity">严重程度</param>
        /// <param name="diagResult">诊断结果</param>
        /// <param name="originalExamId">临时检查ID</param>
        /// <param name="pacemake">心脏起搏器</param>
        /// <param name="originalpatientId">原病人ID</param>
        /// <returns></returns>
        public int MatchOneRow(string GUID,
            string examID,            
            DateTime? examDateTimeOther,
            string technician,
            string examStatus,
            string appointId,
            string patientId,
            string visitId,
            string patientName,
            string deviceId,
            DateTime? examDateTime,
            int? age,
            string ageUnit,
            int? bodyHeight,
            string bodyHeightUnit,
            int? bodyWeight,
            string bodyWeightUnit,
            int? systolicPressure,
            int? diastolicPressure,
            string pressurUnit,
            DateTime? dateOfBirth,
            string medicineHistory,
            string patientStatement,
            string diseaseHistory,
            string performedBy,
            string examClass,
            string examItem,
            string sex,
            string race,
            string patientSource,
            string wardNo,
            string sickbedNo,
            DateTime? reqDateTime,
            string reqDeptName,
            string reqPhysician,
            string technicianOther,
            DateTime? reportDateTime,
            string reporter,
            string severity,
            string diagResult,
            string originalExamId,
            string pacemake,
            string originalpatientId)
        {
            //先查询examid是否存在于检查主表中
            string sqlContext = SqlContext.GetExamCountByExamId;
            DataTable _customerTable = CustomerDataTable.GetDataTable();
            _customerTable.Rows.Add("@original_exam_id", examID);
            // This count is its own round trip and runs before, and separately from, the batch
            // below.
            object obj = helper.GetSingle(sqlContext, _customerTable);
            // The empty-string test screens out results whose ToString is empty, such as DBNull,
            // before Convert.ToInt64; a count of 0 skips every update and falls through to return
            // -1.
            if (obj != null && obj.ToString() != "" && Convert.ToInt64(obj) > 0)
            {
                // Statements and parameter tables are paired by index, so each Add to one list
                // needs a matching Add to the other.
                List<string> sqlContextList = new List<string>();
                List<DataTable> dataTableList = new List<DataTable>();
                #region 更新检查记录

                // Step one writes the exam ID onto the item data identified with the GUID.
                sqlContext = SqlContext.UpdateExamItemDataQuery;
                sqlContextList.Add(sqlContext);
                _customerTable = CustomerDataTable.GetDataTable();
                _customerTable.Rows.Add("@exam_id", examID);
                _customerTable.Rows.Add("@original_guid", GUID);
                dataTableList.Add(_customerTable);
                #endregion 更新检查记录
                #region 更新检查表

                // Step two uses examDateTimeOther and technician, which are separate from the
                // examDateTime and technicianOther bound in step four.
                sqlContext = SqlContext.UpdateExamMaster;
                sqlContextList.Add(sqlContext);
                _customerTable = CustomerDataTable.GetDataTable();
                // Times are sent as text; in a custom format the ':' becomes the culture's time
                // separator, so Replace turns a '.' separator back into ':', e.g. 14.05.09 becomes
                // 14:05:09, and a null time stays null.
                _customerTable.Rows.Add("@exam_date_time", examDateTimeOther == null ? null : examDateTimeOther.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                _customerTable.Rows.Add("@technician", technician);
                _customerTable.Rows.Add("@result_status", examStatus);
                _customerTable.Rows.Add("@original_exam_id", examID);
                dataTableList.Add(_customerTable);

                #endregion 更新检查表
                #region 更新病人表

                // Step three updates name, birth date, sex and race on the patient row keyed by
                // originalpatientId.
                sqlContext = SqlContext.UpdatePatientInfo;
                sqlContextList.Add(sqlContext);
                _customerTable = CustomerDataTable.GetDataTable();
                _customerTable.Rows.Add("@patient_name", patientName);
                _customerTable.Rows.Add("@date_of_birth", dateOfBirth == null ? null : dateOfBirth.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                _customerTable.Rows.Add("@sex", sex);
                _customerTable.Rows.Add("@race", race);
                _customerTable.Rows.Add("@patientId", originalpatientId);
                dataTableList.Add(_customerTable);

                #endregion 更新病人表
                #region 更新Exam_Master表

                // Step four writes the record's detail fields onto the exam row selected by
                // originalExamId, which can differ from the examID checked above.
                sqlContext = SqlContext.UpdateExamMasterByExamId; 
                sqlContextList.Add(sqlContext);
                _customerTable = CustomerDataTable.GetDataTable();
                _customerTable.Rows.Add("@appoint_id", appointId);
                _customerTable.Rows.Add("@visit_id", visitId);
                _customerTable.Rows.Add("@device_id", deviceId);
                _customerTable.Rows.Add("@exam_date_time", examDateTime == null ? null : examDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                _customerTable.Rows.Add("@age", age);
                _customerTable.Rows.Add("@age_unit", ageUnit);
                _customerTable.Rows.Add("@body_height", bodyHeight);
                _customerTable.Rows.Add("@body_height_unit", bodyHeightUnit);
                _customerTable.Rows.Add("@body_weight", bodyWeight);
                _customerTable.Rows.Add("@body_weight_unit", bodyWeightUnit);
                _customerTable.Rows.Add("@systolic_pressure", systolicPressure);
                _customerTable.Rows.Add("@diastolic_pressure", diastolicPressure);
                _customerTable.Rows.Add("@pressure_unit", pressurUnit);
                _customerTable.Rows.Add("@medicine_history", medicineHistory);
                _customerTable.Rows.Add("@patient_statement", patientStatement);
                _customerTable.Rows.Add("@disease_history", diseaseHistory);
                _customerTable.Rows.Add("@performed_by", performedBy);
                _customerTable.Rows.Add("@exam_class", examClass);
                _customerTable.Rows.Add("@exam_item", examItem);                
                _customerTable.Rows.Add("@patient_source", patientSource);
                _customerTable.Rows.Add("@ward_no", wardNo);
                _customerTable.Rows.Add("@sickbed_no", sickbedNo);
                _customerTable.Rows.Add("@req_date_time", reqDateTime == null ? null : reqDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));

                #region 科室名称转科室代码

                // The department name is turned into a code by a separate dictionary query on the
                // same database type, issued now, before the batch is sent.
                string reqDeptCode = new IXSANIX.Core.DbSql.Dictionary.ReqDeptDict(DbType).GetDeptCodeByName(reqDeptName);
                _customerTable.Rows.Add("@req_dept", reqDeptCode);                
                
                #endregion 科室名称转科室代码

                _customerTable.Rows.Add("@req_physician", reqPhysician);
                _customerTable.Rows.Add("@technician", technicianOther);
                _customerTable.Rows.Add("@report_date_time", reportDateTime == null ? null : reportDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                _customerTable.Rows.Add("@reporter", reporter);
                _customerTable.Rows.Add("@severity", severity);
                _customerTable.Rows.Add("@diag_result", diagResult);
                _customerTable.Rows.Add("@pacemake", pacemake);
                // The match time comes from the local clock when the batch is built, formatted the
                // same way as the other times.
                _customerTable.Rows.Add("@match_upload_datetime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                _customerTable.Rows.Add("@original_exam_id", originalExamId);
                dataTableList.Add(_customerTable);

                #endregion 更新Exam_Master
                #region 删除匹配表

                // Step five removes the match row by GUID, queued last so it travels in the same
                // batch as the updates.
                sqlContext = SqlContext.DeleteExamMatchRow;
                sqlContextList.Add(sqlContext);
                _customerTable = CustomerDataTable.GetDataTable();
                _customerTable.Rows.Add("@original_guid", GUID);
                dataTableList.Add(_customerTable);

                #endregion 删除匹配表


                // All five statements and their tables go to ExecuteSqlTran in the order they were
                // queued.
                int result = helper.ExecuteSqlTran(sqlContextList, dataTableList);

                // Any non-negative result, including 0, is reported as 1; a negative result
                // becomes -1.
                if (result >= 0)
                {
                    return 1;
                }
                else
                {
                    return -1; 
                }
            }
            // Reached when the count is null, empty or not above zero; nothing after the count
            // query is run.
            return -1;
        }
        #endregion 数据修改
    }
}
