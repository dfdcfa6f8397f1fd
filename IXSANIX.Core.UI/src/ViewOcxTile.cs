/*
 * Builds the viewer title-bar data from the first row of a query result. GetObject copies that
 * row's columns into a new instance as strings, turning the age unit and sex codes into display
 * names through Common. The rest of the type is plain get/set properties over private fields.
 */
using IXSANIX.Core.Data;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// view.ocx的标题栏数据读取
    /// </summary>
    public class ViewOcxTile
    {
        private string patientID;
        /// <summary>
        /// 患者ID
        /// </summary>
        public string PatientID
        {
            get { return patientID; }
            set { patientID = value; }
        }

        private string examID;
        /// <summary>
        /// 检查号
        /// </summary>
        public string ExamID
        {
            get { return examID; }
            set { examID = value; }
        }

        private string visitID;
        /// <summary>
        /// 病历号
        /// </summary>
        public string VisitID
        {
            get { return visitID; }
            set { visitID = value; }
        }

        private string appointID;
        /// <summary>
        /// 门诊号
        /// </summary>
        public string AppointID
        {
            get { return appointID; }
            set { appointID = value; }
        }

        private string patientName;
        /// <summary>
        /// 名字
        /// </summary>
        public string PatientName
        {
            get { return patientName; }
            set { patientName = value; }
        }

        private string patientSex;
        /// <summary>
        /// 性别
        /// </summary>
        public string PatientSex
        {
            get { return patientSex; }
            set { patientSex = value; }
        }

        private string age;
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age
        {
            get { return age; }
            set { age = value; }
        }

        private string ageUnit;
        /// <summary>
        /// 单位
        /// </summary>
        public string AgeUnit
        {
            get { return ageUnit; }
            set { ageUnit = value; }
        }

        private string performedby;
        /// <summary>
        /// 操作医生
        /// </summary>
        public string Performedby
        {
            get { return performedby; }
            set { performedby = value; }
        }


        /// <summary>
        /// A null or empty table yields an instance whose fields are all null, and rows after the
        /// first are ignored. Each named column must exist, because the DataRow indexer throws
        /// ArgumentException for an unknown name. A DBNull cell becomes an empty string through
        /// ToString, so a null visit_id gives VisitID "".
        /// </summary>
        public static ViewOcxTile GetObject(System.Data.DataTable dtData)
        {
            ViewOcxTile vt = new ViewOcxTile();
            if (dtData != null && dtData.Rows.Count > 0)
            {
                // Some values go straight to backing fields and others through properties; the
                // properties do no extra work, so both store the same value.
                vt.performedby = dtData.Rows[0]["performed_by"].ToString();
                vt.appointID = dtData.Rows[0]["appoint_id"].ToString();
                vt.AgeUnit = Common.GetAgeUnitName(dtData.Rows[0]["age_unit"].ToString());
                vt.age = dtData.Rows[0]["age"].ToString();
                vt.ExamID = dtData.Rows[0]["exam_id"].ToString();
                vt.patientID= dtData.Rows[0]["patient_id"].ToString();
                vt.patientName = dtData.Rows[0]["patient_name"].ToString();
                vt.patientSex = Common.GetSexName(dtData.Rows[0]["sex_name"].ToString());
                vt.visitID = dtData.Rows[0]["visit_id"].ToString();
            }
            return vt;
        }
    }
}
