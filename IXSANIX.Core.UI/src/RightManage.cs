namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 权限管理, 通过权限检查, 实现对相应的模块的访问和允许执行的操作
    /// Each field holds the user's RIGHT state: 0 until the right is looked up, as a new login sets it.
    /// </summary>
    public class RightManage
    {
        /// <summary>
        /// 中医心电分析
        /// </summary>
        public static int MidDiagnose = 0;
        /// <summary>
        /// 查看
        /// </summary>
        public static int View = 0;
        /// <summary>
        /// 检查
        /// </summary>
        public static int Exam = 0;
        /// <summary>
        /// 登记
        /// </summary>
        public static int Regist = 0;
        /// <summary>
        /// 检查类型项目定义
        /// </summary>
        public static int ExamClassAndExamItem = 0;
        /// <summary>
        /// 综合设定
        /// </summary>
        public static int IntegrationSetting = 0;
        /// <summary>
        /// 数据维护(已自定义)
        /// </summary>
        public static int DataMaintenance = 0;
        /// <summary>
        /// 商品设定
        /// </summary>
        public static int ProductSetting = 0;
        /// <summary>
        /// 设备信息
        /// </summary>
        public static int ClientInfo = 0;
        /// <summary>
        /// 权限管理
        /// </summary>
        public static int ManageRole = 0;
        /// <summary>
        /// 用户管理
        /// </summary>
        public static int ManageUser = 0;
        /// <summary>
        /// 检索已登记数据
        /// </summary>
        public static int SearchRegisted = 0;
        /// <summary>
        /// 检索已读取数据
        /// </summary>
        public static int SearchRetrieved = 0;
        /// <summary>
        /// 打印收费单
        /// </summary>
        public static int PrintReceipt = 0;
        /// <summary>
        /// 打印报告
        /// </summary>
        public static int PrintReport = 0;
        /// <summary>
        /// 上传到FTP服务器
        /// </summary>
        public static int UploadToFtp = 0;
        /// <summary>
        /// 删除检查数据
        /// </summary>
        public static int DelExamData = 0;
        /// <summary>
        /// 输出
        /// </summary>
        public static int Export = 0;
        /// <summary>
        /// 读入
        /// </summary>
        public static int Import = 0;
        /// <summary>
        /// 删除登记数据
        /// </summary>
        public static int DelRegistData = 0;
        /// <summary>
        /// 检索徵集数据
        /// </summary>
        public static int SearchCollectionData = 0;
        /// <summary>
        /// 共通统计（已自定义）
        /// </summary>
        public static int Statistics = 0;
        /// <summary>
        /// 科室统计（已自定义）
        /// </summary>
        public static int ScientTotal = 0;
        /// <summary>
        /// 实时监护
        /// </summary>
        public static int Monitor = 0;
        /// <summary>
        /// 系统设定
        /// </summary>
        public static int SystemSetting = 0;
        /// <summary>
        /// 匹配
        /// </summary>
        public static int Match = 0;
        /// <summary>
        /// 编辑登记
        /// </summary>
        public static int ModifyRegist = 0;

        /// <summary>
        /// 初级诊断, 高级诊断, 会诊列表: 0 until the user's right is looked up
        /// </summary>
        public static int JuniorDiagnose = 0;
        public static int SeniorDiagnose = 0;
        public static int ConsultationList = 0;

        /// <summary>
        /// The states the right fields take once looked up.
        /// </summary>
        public enum RIGHT
        {
            RightNotInitialized = 0,
            NoRight = 1,
            HasRight = 2
        }
    }
}
