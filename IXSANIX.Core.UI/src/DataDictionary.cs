using System.Collections;
using System.Data;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 各种资料表数据字典
    /// </summary>
    public class DataDictionary
    {
        /// <summary>
        /// All members are static, so every instance shares the same tables; they stay null or
        /// empty until loaded elsewhere.
        /// </summary>
        public DataDictionary()
        {
        }

        #region 资料表数据字典
        /// <summary>
        /// 登记界面使用的字典
        /// </summary>
        public static string[] RegisterInfo = null;
        /// <summary>
        /// 性别字典
        /// </summary>
        public static DataTable SexDict = null;
        /// <summary>
        /// 检查类型
        /// </summary>
        public static DataTable ExamClass = null;
        /// <summary>
        /// Kept alongside ExamClass as a keyed lookup; nothing here fills it, so it is empty until
        /// other code adds entries.
        /// </summary>
        public static Hashtable ExamClassHs = new Hashtable();
        /// <summary>
        /// 检查项目
        /// </summary>
        public static DataTable ExamItem = null;
        /// <summary>
        /// 检查科室列表
        /// </summary>
        public static System.Collections.ArrayList deptCode = new System.Collections.ArrayList();
        /// <summary>
        /// Parallel to deptCode: the same index in both lists is meant to describe one department,
        /// so add and remove entries in both together.
        /// </summary>
        public static System.Collections.ArrayList deptName = new System.Collections.ArrayList();
        /// <summary>
        /// 设备信息
        /// </summary>
        public static DataTable Device = null;
        /// <summary>
        /// 申请科室
        /// </summary>
        public static DataTable ReqDeptData = null;
        /// <summary>
        /// 以钱计费的币种单位
        /// </summary>
        public static DataTable RegisterPageCurrencyUnit = null;
        /// <summary>
        /// 患者来源
        /// </summary>
        public static DataTable PatientSourceData = null;
        /// <summary>
        /// 年龄单位
        /// </summary>
        public static DataTable AgeUnitData = null;
        /// <summary>
        /// 默认年龄单位
        /// </summary>
        public static string DefaultAgeUnit = "";
        /// <summary>
        /// 种族
        /// </summary>
        public static DataTable RaceListTable = null;
        /// <summary>
        /// 身高单位表
        /// </summary>
        public static DataTable HeightUnitTable = null;
        /// <summary>
        /// 默认身高单位
        /// </summary>
        public static string DefaultHeightUnit = "";
        /// <summary>
        /// 体重单位表
        /// </summary>
        public static DataTable WeightUnitTable = null;
        /// <summary>
        /// 默认体重单位
        /// </summary>
        public static string DefaultWeightUnit = "";
        /// <summary>
        /// 血压计单位表
        /// </summary>
        public static DataTable PressureUnitTable = null;
        /// <summary>
        /// 默认血压计单位
        /// </summary>
        public static string DefaultPressureUnit = "";
        /// <summary>
        /// 医师  记录上次检查界面选择的医师信息
        /// </summary>
        public static string SelectExamDoctor = "";
        /// <summary>
        /// 医生列表
        /// </summary>
        public static DataTable SelectExamDoctorDt = null;
        #endregion
    }
}
