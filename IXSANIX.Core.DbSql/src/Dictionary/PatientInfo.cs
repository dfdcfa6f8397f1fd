/*
 * Reads and writes patient records through a SQL helper chosen by the database type given to the
 * constructor. Each method fills a fresh name/value parameter table and passes it, with a
 * statement from SqlContext, to the helper. Insert, update and delete go through ExecuteSql and
 * return its integer result. The lookup goes through Query and returns a DataTable. Apart from the
 * helper, no state is kept between calls.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class PatientInfo
    {
        SQLHelperBase helper;
        private string DbType = "";

        public PatientInfo(string dbType)
        {
            DbType = dbType;
            // The helper is picked once here, so every method of this instance works against the
            // same database type.
            helper = SQLHelperBase.GetHelper(DbType);
        }

        /// <summary>
        /// 插入新的病患ID信息
        /// </summary>
        public int InsertPatientInfo(string patientid, string patientName, string sex, string dateOfBirth, string race, string unit, string mailingAddress, string zipCode, string phoneNumber)
        {
            // Each row is one parameter: its name and then its value. The update method below
            // builds the same nine pairs, so both statements receive identical parameter names.
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@patient_id", patientid);
            dtPara.Rows.Add("@patient_name", patientName);
            dtPara.Rows.Add("@sex", sex);
            dtPara.Rows.Add("@date_of_birth", dateOfBirth);
            dtPara.Rows.Add("@race", race);
            dtPara.Rows.Add("@unit", unit);
            dtPara.Rows.Add("@mailing_address", mailingAddress);
            dtPara.Rows.Add("@zip_code", zipCode);
            dtPara.Rows.Add("@phone_number", phoneNumber);

            return helper.ExecuteSql(SqlContext.InsertPatientInfo, dtPara);
        }

        /// <summary>
        /// 根据病患ID更新对应的病患信息
        /// </summary>
        public int UpdatePatientInfoById(string patientid, string patientName, string sex, string dateOfBirth, string race, string unit, string mailingAddress, string zipCode, string phoneNumber)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@patient_id", patientid);
            dtPara.Rows.Add("@patient_name", patientName);
            dtPara.Rows.Add("@sex", sex);
            dtPara.Rows.Add("@date_of_birth", dateOfBirth);
            dtPara.Rows.Add("@race", race);
            dtPara.Rows.Add("@unit", unit);
            dtPara.Rows.Add("@mailing_address", mailingAddress);
            dtPara.Rows.Add("@zip_code", zipCode);
            dtPara.Rows.Add("@phone_number", phoneNumber);

            return helper.ExecuteSql(SqlContext.UpdatePatientInfoById, dtPara);
        }

        /// <summary>
        /// 根据病患ID删除对应病患信息
        /// </summary>
        public int DeletePatientInfo(string patientId)
        {
            // Only the patient ID is sent, and the returned count is whatever the helper reports
            // for the delete statement.
            DataTable dtPara = CustomerDataTable.GetDataTable();
            dtPara.Rows.Add("@patient_id", patientId);

            return helper.ExecuteSql(SqlContext.DeletePatientInfo, dtPara);
        }

        /// <summary>
        /// 根据病患ID查询病患信息
        /// </summary>
        /// <returns>病患信息</returns>
        public DataTable GetPatientInfoByPatientID(string patientID)
        {
            DataTable dtPara = CustomerDataTable.GetDataTable();
            // The returned table holds whatever rows the query yields for this ID, so callers must
            // handle an empty table when no patient matches.
            dtPara.Rows.Add("@patient_id", patientID);

            return helper.Query(SqlContext.GetPatientInfoByPatientID, dtPara);
        }

    }
}
