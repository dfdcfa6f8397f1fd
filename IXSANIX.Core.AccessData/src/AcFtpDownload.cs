namespace IXSANIX.Core.AccessData
{
    using System.Data;
    using IXSANIX.Core.Data;
    using IXSANIX.Core.DbSql.FunctionModule;
    using IXSANIX.Core.DbSql.Dictionary;
    using IXSANIX.Core.AccessData.WsFtpDownloadHost;

    /// <summary>
    /// 在ENS.Core.AccessData命名空間下，
    /// 定義所有訪問物理數據的抽象類，
    /// 通過DbType和繼承實現 訪問PostgreSql和SQLServer數據庫的功能
    /// </summary>
    public abstract class AcFtpDownload
    {
        /// <summary>
        /// 得到檢查圖像
        /// </summary>
        /// <param name="examID">檢查號</param>
        /// <param name="dataType">dataType</param>
        /// <param name="type">獲取圖像的類型</param>
        /// <returns>檢查圖像列表</returns>
        public abstract DataTable GetMediaInfo(string examID, string dataType ,string type);

        /// <summary>
        /// 得到檢查圖像通過GUID
        /// </summary>
        /// <param name="guid">檢查GUID</param>
        /// <param name="dataType">dataType</param>
        /// <returns>檢查圖像列表</returns>
        public abstract DataTable GetMediaInfoByGuid(string guid, string dataType);

        /// <summary>
        /// 檢查影像文件是否存在 
        /// </summary>
        /// <param name="examid">檢查號</param>
        /// <returns>true:影像文件存在，false:影像文件不存在</returns>
        public abstract bool CheckRecordInExamMasterItemData(string examid);

        /// <summary>
        /// 工廠模式創建實例
        /// 這個類對於Ens依賴性很高由於訪問的數據庫物理類型的表示不一致
        /// 所以設置此方法生成不同數據訪問類
        /// </summary>
        /// <returns>包含AcFtpDownload 的實例</returns>
        public static AcFtpDownload GetInstance()
        {
            // The selection matches AcUcExam.GetUcExamInstance: "Network" gets the web-service
            // class, "Local" the database class, and anything else null.
            AcFtpDownload accessUcExam = null;
            string dbType = IXSANIX.Core.Data.DbType.GetDbType();
            if (dbType == "Network")
            {
                accessUcExam = new AcFtpDownloadBySQLServer();
            }
            else if (dbType == "Local")
            {
                accessUcExam = new AcFtpDownloadByPostgreSQl();
            }
            else
            {
                return null;
            }
            return accessUcExam;
        }

        /// <summary>
        /// 根據庫類型初始化接口
        /// </summary>
        /// <param name="dbType">數據庫類型</param>
        /// <returns>實例</returns>
        public static AcFtpDownload GetInstance(string dbType)
        {
            // This overload differs from the parameterless one. Only "Network" yields an instance,
            // while "Local" and every other value return null.
            AcFtpDownload acFtpDownload = null;
            if (dbType == "Network")
            {
                acFtpDownload = new AcFtpDownloadBySQLServer();
            }
            else if (dbType == "Local")
            {
                return null;
            }
            return acFtpDownload;
        }
    }

    /// <summary>
    /// 實現訪問PostgreSql數據庫的功能
    /// </summary>
    public class AcFtpDownloadByPostgreSQl : AcFtpDownload
    {
        /// <summary>
        /// 庫類型
        /// </summary>
        private string dbType = IXSANIX.Core.Data.DbType.GetDbType();
 
        /// <summary>
        /// 得到檢查圖像
        /// </summary>
        /// <param name="examID">檢查號</param>
        /// <param name="dataType">dataType</param>
        /// <param name="type">獲取圖像的類型</param>
        /// <returns>檢查圖像列表</returns>
        public override DataTable GetMediaInfo(string examID, string dataType, string type)
        {
            // A new FtpDownload is built per call, using the db type this object read when it was
            // created.
            FtpDownload ftpDownload = new FtpDownload(dbType);
            // A null or empty exam ID is replaced with "0" before the query, so FtpDownload never
            // receives an empty key.
            if (string.IsNullOrEmpty(examID))
            {
                examID = "0";
            }
            // A non-empty dataType selects GetMediaByIdAndType, and type is then ignored.
            // Otherwise type is used with the exam ID; for example, dataType "" with type "x"
            // queries by exam ID and "x".
            return string.IsNullOrEmpty(dataType) ? ftpDownload.GetMediaInfoByExamID(examID, type) : ftpDownload.GetMediaByIdAndType(examID, dataType);
        }

        /// <summary>
        /// 檢查影像文件是否存在 
        /// </summary>
        /// <param name="examid">檢查號</param>
        /// <returns>true:影像文件存在，false:影像文件不存在</returns>
        public override bool CheckRecordInExamMasterItemData(string examid)
        {
            FtpDownload ftpDownload = new FtpDownload(dbType);
            return ftpDownload.CheckRecordInExamMasterItemData(examid);
        }

        /// <summary>
        /// 得到檢查圖像通過GUID
        /// </summary>
        /// <param name="guid">檢查GUID</param>
        /// <param name="dataType">dataType</param>
        /// <returns>檢查圖像列表</returns>
        public override DataTable GetMediaInfoByGuid(string guid, string dataType)
        {
            FtpDownload ftpDownload = new FtpDownload(dbType);
            return ftpDownload.GetMediaInfoByGuid(guid, dataType);
        }
    }

    /// <summary>
    /// 實現訪問SqlServer數據庫的功能
    /// </summary>
    public class AcFtpDownloadBySQLServer : AcFtpDownload
    {
        /// <summary>
        /// 圖像下載Web服務
        /// </summary>
        private WsFtpDownload ftpDownload;

        public AcFtpDownloadBySQLServer()
        {
            // The proxy is created once and stored in IXSANIXWebServiceConfig.DataFtpDownload, so
            // all instances share the same object.
            if (IXSANIXWebServiceConfig.DataFtpDownload == null)
            {
                IXSANIXWebServiceConfig.DataFtpDownload = new WsFtpDownload();
            }

            ftpDownload = IXSANIXWebServiceConfig.DataFtpDownload;
        }

        /// <summary>
        /// 檢查影像文件是否存在 
        /// </summary>
        /// <param name="examid">檢查號</param>
        /// <returns>true:影像文件存在，false:影像文件不存在</returns>
        public override bool CheckRecordInExamMasterItemData(string examid)
        {
            // Service errors are not caught here and reach the caller.
            return ftpDownload.CheckRecordInExamMasterItemData(examid);
        }

        /// <summary>
        /// 得到檢查圖像
        /// </summary>
        /// <param name="examID">檢查號</param>
        /// <param name="dataType">dataType</param>
        /// <param name="type">獲取圖像的類型</param>
        /// <returns>檢查圖像列表</returns>
        public override DataTable GetMediaInfo(string examID, string dataType, string type)
        {
            // The arguments go to the service as given. The "0" substitution and the dataType/type
            // choice made by the local variant are not done in this class.
            return ftpDownload.GetMediaInfo(examID, dataType, type);
        }

        /// <summary>
        /// 得到檢查圖像通過GUID
        /// </summary>
        /// <param name="guid">檢查GUID</param>
        /// <param name="dataType">dataType</param>
        /// <returns>檢查圖像列表</returns>
        public override DataTable GetMediaInfoByGuid(string guid, string dataType)
        {
            return ftpDownload.GetMediaInfoByGuid(guid, dataType);
        }
    }
}
