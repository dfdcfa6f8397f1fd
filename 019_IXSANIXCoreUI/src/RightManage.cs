namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 权限管理, 通过权限检查, 实现对相应的模块的访问和允许执行的操作
    /// </summary>
    public class RightManage
    {
        /// <summary>
        /// 中医心电分析
        /// </summary>
        public static int MidDiagnose = 59;
        /// <summary>
        /// 查看
        /// </summary>
        public static int View = 3;
        /// <summary>
        /// 检查
        /// </summary>
        public static int Exam = 1;
        /// <summary>
        /// 登记
        /// </summary>
        public static int Regist = 2;
        /// <summary>
        /// 检查类型项目定义
        /// </summary>
        public static int ExamClassAndExamItem = 4;
        /// <summary>
        /// 综合设定
        /// </summary>
        public static int IntegrationSetting = 5;
        /// <summary>
        /// 数据维护(已自定义)
        /// </summary>
        public static int DataMaintenance = 6;
        /// <summary>
        /// 商品设定
        /// </summary>
        public static int ProductSetting = 7;
        /// <summary>
        /// 设备信息
        /// </summary>
        public static int ClientInfo = 34;
        /// <summary>
        /// 权限管理
        /// </summary>
        public static int ManageRole = 35;
        /// <summary>
        /// 用户管理
        /// </summary>
        public static int ManageUser = 36;
        /// <summary>
        /// 检索已登记数据
        /// </summary>
        public static int SearchRegisted = 19;
        /// <summary>
        /// 检索已读取数据
        /// </summary>
        public static int SearchRetrieved = 20;
        /// <summary>
        /// 打印收费单
        /// </summary>
        public static int PrintReceipt = 21;
        /// <summary>
        /// 打印报告
        /// </summary>
        public static int PrintReport = 23;
        /// <summary>
        /// 上传到FTP服务器
        /// </summary>
        public static int UploadToFtp = 24;
        /// <summary>
        /// 删除检查数据
        /// </summary>
        public static int DelExamData = 25;
        /// <summary>
        /// 输出
        /// </summary>
        public static int Export = 26;
        /// <summary>
        /// 读入
        /// </summary>
        public static int Import = 27;
        /// <summary>
        /// 删除登记数据
        /// </summary>
        public static int DelRegistData = 28;
        /// <summary>
        /// 检索徵集数据
        /// </summary>
        public static int SearchCollectionData = 30;
        /// <summary>
        /// 共通统计（已自定义）
        /// </summary>
        public static int Statistics = 32;
        /// <summary>
        /// 科室统计（已自定义）
        /// </summary>
        public static int ScientTotal = 33;
        /// <summary>
        /// 实时监护
        /// </summary>
        public static int Monitor = 31;
        /// <summary>
        /// 系统设定
        /// </summary>
        public static int SystemSetting = 75;
        /// <summary>
        /// 匹配
        /// </summary>
        public static int Match = 51;
        /// <summary>
        /// 编辑登记
        /// </summary>
        public static int ModifyRegist = 50;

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
